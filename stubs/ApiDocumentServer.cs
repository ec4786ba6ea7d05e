/*
 * Stand-in for the API document server, the user's own web back end (see Program.cs). Serves, in
 * the GZAPIResult envelope (error, useTime, message, data), from apis.json:
 *   GET /api/APIDocument/GetAPIList              the list of endpoints;
 *   GET /api/APIDocument/GetAPIStructure?url=... that endpoint's Parameter and Return fields,
 *                                                or error 1 with a message for an unknown one.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs
{
    public class ApiDocumentServer
    {
        readonly HttpListener listener = new HttpListener();
        readonly JArray apis;

        public ApiDocumentServer(int port, string apisPath)
        {
            apis = JArray.Parse(File.ReadAllText(apisPath));
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Answer(context));
                }
            }) { IsBackground = true }.Start();
        }

        void Answer(HttpListenerContext context)
        {
            var watch = Stopwatch.StartNew();
            string path = context.Request.Url.AbsolutePath;
            JObject result;
            if (path.Equals("/api/APIDocument/GetAPIList", StringComparison.OrdinalIgnoreCase))
                result = Result(0, "", new JArray(apis.Select(api => api["url"])));
            else if (path.Equals("/api/APIDocument/GetAPIStructure", StringComparison.OrdinalIgnoreCase))
            {
                string url = context.Request.QueryString["url"];
                JToken api = apis.FirstOrDefault(a => string.Equals((string)a["url"], url, StringComparison.OrdinalIgnoreCase));
                result = api == null ? Result(1, "未找到接口：" + url, null)
                    : Result(0, "", new JObject { ["Parameter"] = api["Parameter"], ["Return"] = api["Return"] });
            }
            else
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
                return;
            }
            result["useTime"] = watch.ElapsedMilliseconds;
            byte[] body = Encoding.UTF8.GetBytes(result.ToString(Formatting.None));
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        static JObject Result(int error, string message, JToken data)
        {
            return new JObject { ["error"] = error, ["useTime"] = 0, ["message"] = message, ["data"] = data };
        }
    }
}
