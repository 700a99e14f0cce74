/*
 * Checks that downloading an avatar the stub serves writes its bytes into a save folder that does
 * not exist yet. It also checks that an avatar the stub lacks leaves no file.
 */
using Solredex.CC.Stubs;
using System.IO;
using System.Net;
using Xunit;

namespace Solredex.CC.CarteHelper.Tests
{
    public class CarteDownloadTests
    {
        [Fact]
        public void DownloadWritesServedAvatarInsideNewFolder()
        {
            string served = Directory.CreateTempSubdirectory().FullName;
            string saved = Path.Combine(served, "saved");
            File.WriteAllBytes(Path.Combine(served, "alice.jpg"), new byte[] { 1, 2, 3 });
            // Uses port 18231, not the example's 18230, so the two stubs do not clash over the
            // same port.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:18231");
            new CarteImageServer(18231, served);
            CarteOperatingHelper.DownloadCarteImage(saved, "alice");
            CarteOperatingHelper.DownloadCarteImage(saved, "bob");
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(saved, "alice.jpg")));
            // bob.jpg is not in the served folder, so the stub answers 404.
            Assert.False(File.Exists(Path.Combine(saved, "bob.jpg")));
        }
    }
}
