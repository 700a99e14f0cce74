/*
 * Tests the three SearchCarte lookups against groups 1 and 2 of the shared static card list.
 * Lookup by account ID or by user account is expected to find a card in either group. Lookup by
 * group and account is expected to look only in the named group.
 */
using Solredex.CC.AppStaticHelper;
using Solredex.CC.MainModel;
using System.Collections.ObjectModel;
using Xunit;

namespace Solredex.CC.CarteHelper.Tests
{
    public class CarteSearchTests
    {
        private readonly FriedCarte li = new FriedCarte { AccountID = 2, UserAccount = "li" };

        /// <summary>
        /// xUnit makes a new instance for each test, so this resets groups 1 and 2 in the shared
        /// static dictionary before every test.
        /// </summary>
        public CarteSearchTests()
        {
            AppStaticData.CurrentCarteList[1] = new ObservableCollection<FriedCarte> { new FriedCarte { AccountID = 1, UserAccount = "zhang" } };
            AppStaticData.CurrentCarteList[2] = new ObservableCollection<FriedCarte> { li };
        }

        [Fact]
        public void ByAccountIdSearchesEveryGroup()
        {
            // Assert.Same needs the very object stored in group 2, not an equal copy.
            Assert.Same(li, CarteOperatingHelper.SearchCarte(2));
            Assert.Null(CarteOperatingHelper.SearchCarte(3));
        }

        [Fact]
        public void ByUserAccountSearchesEveryGroup()
        {
            Assert.Same(li, CarteOperatingHelper.SearchCarte("li"));
            Assert.Null(CarteOperatingHelper.SearchCarte("wang"));
        }

        [Fact]
        public void ByGroupAndUserAccountSearchesOnlyThatGroup()
        {
            Assert.Same(li, CarteOperatingHelper.SearchCarte(2, "li"));
            Assert.Null(CarteOperatingHelper.SearchCarte(1, "li"));
            // Group 3 is never a key in the dictionary, so the expected result is null rather than
            // an exception.
            Assert.Null(CarteOperatingHelper.SearchCarte(3, "li"));
        }
    }
}
