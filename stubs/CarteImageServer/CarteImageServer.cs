// 名片头像服务器的替身：在本机提供 /UserTempCard/{账户}.jpg
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace Solredex.CC.Stubs
{
    /// <summary>
    /// 名片头像服务器替身
    /// </summary>
    public class CarteImageServer
    {
        /// <summary>
        /// 在端口上启动，提供目录中的头像
        /// </summary>
        public CarteImageServer(int port, string folder)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://+:{0}/UserTempCard/", port));
            listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    HttpListenerContext context = await listener.GetContextAsync();
                    string file = Path.Combine(folder, Path.GetFileName(context.Request.Url.AbsolutePath));
                    if (File.Exists(file))
                    {
                        context.Response.Close(File.ReadAllBytes(file), true);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                        context.Response.Close();
                    }
                }
            });
        }
    }
}
