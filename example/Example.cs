// 示例：查询名片，并从本机的头像服务器替身下载头像
#:project ../src/CARH/CARH/CARH.csproj
#:project ../stubs/CarteImageServer/CarteImageServer.csproj
using Solredex.CC.AppStaticHelper;
using Solredex.CC.CarteHelper;
using Solredex.CC.MainModel;
using Solredex.CC.Stubs;
using System.Collections.ObjectModel;
using System.Net;

// Requests that use the default WebRequest proxy go to port 18230, the port the stub started below
// listens on.
WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:18230");
// args[0] is the folder the stub serves avatars from, args[1] is where downloads are saved, and
// args from index 2 are account names.
new CarteImageServer(18230, args[0]);
// Both groups must exist as keys first, because Add on a missing key would throw
// KeyNotFoundException.
AppStaticData.CurrentCarteList[1] = new ObservableCollection<FriedCarte>();
AppStaticData.CurrentCarteList[2] = new ObservableCollection<FriedCarte>();
for (int i = 2; i < args.Length; i++)
{
    // Accounts alternate between groups. For example, i=2 goes into group 1 with AccountID 1, and
    // i=3 goes into group 2 with AccountID 2.
    AppStaticData.CurrentCarteList[i % 2 + 1].Add(new FriedCarte { AccountID = i - 1, UserAccount = args[i] });
}
for (int i = 2; i < args.Length; i++)
{
    string account = args[i];
    FriedCarte[] found = { CarteOperatingHelper.SearchCarte(i - 1), CarteOperatingHelper.SearchCarte(account), CarteOperatingHelper.SearchCarte(i % 2 + 1, account) };
    await Task.Run(() => CarteOperatingHelper.DownloadCarteImage(args[1], account));
    // A lookup that gives null prints 无, and the saved state is read from {account}.jpg in
    // args[1].
    Console.WriteLine("{0}：{1}，头像{2}", account, string.Join("，", found.Select(c => c == null ? "无" : c.AccountID + " " + c.UserAccount)), File.Exists(Path.Combine(args[1], account + ".jpg")) ? "已保存" : "未保存");
}
