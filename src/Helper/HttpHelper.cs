/*
 * Reads the body of an HTTP GET as UTF-8 text.
 */
using System.Net;
using System.Text;

namespace PRIRATIX.CodeGenerate.Helper
{
    public class HttpHelper
    {
        public static string Get(string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(url);
            }
        }
    }
}
