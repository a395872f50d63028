// 替身（stand-in）：模板 LedApi 指向的数据接口在此无法获得，这是在 127.0.0.1 上的小型替代服务。
// 用法：LedApiServer.exe [端口，默认 8090]
// POST ?apikey=&type=&ecode=&length=：按 sites.json（工地编码、apikey、单位名称及人员）每次现算，返回 PostData JSON；
// GET APP/LedApi/AutoUpdater.xml：返回 AutoUpdater.xml（UpdateTime 的 Date 为最新发布日期）。
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace LedApiServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("LedApiServer 监听 http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                string body;
                try
                {
                    body = Answer(ctx.Request);
                }
                catch (Exception ex)
                {
                    body = JsonConvert.SerializeObject(new { result = 0, Content = "", Msg = "服务异常:" + ex.Message });
                }
                try
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    ctx.Response.ContentType = "text/plain;charset=UTF-8";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
                catch (ObjectDisposedException)
                {
                    //请求已由 HttpListener 自行应答（如缺少 Content-Length）
                }
            }
        }

        private static string Answer(HttpListenerRequest request)
        {
            string basePath = AppDomain.CurrentDomain.BaseDirectory;
            if (request.Url.AbsolutePath.EndsWith("/APP/LedApi/AutoUpdater.xml"))
            {
                return File.ReadAllText(Path.Combine(basePath, "AutoUpdater.xml"));
            }
            JArray sites = JArray.Parse(File.ReadAllText(Path.Combine(basePath, "sites.json")));
            JToken site = sites.FirstOrDefault(s => (string)s["code"] == request.QueryString["ecode"]);
            if (site == null)
            {
                return JsonConvert.SerializeObject(new { result = 0, Content = "", Msg = "工地编码不存在:" + request.QueryString["ecode"] });
            }
            if ((string)site["apikey"] != request.QueryString["apikey"])
            {
                return JsonConvert.SerializeObject(new { result = 0, Content = "", Msg = "apikey错误" });
            }
            List<JToken> people = site["people"].ToList();
            List<JToken> onSite = people.Where(p => (string)p["state"] == "在场").ToList();
            Dictionary<string, string> content = new Dictionary<string, string>();
            content["Company"] = (string)site["company"];
            content["GuanLi"] = onSite.Count(p => (string)p["role"] == "管理").ToString();
            content["JianLi"] = onSite.Count(p => (string)p["role"] == "监理").ToString();
            content["JinChang"] = people.Count.ToString();
            content["ZaiChang"] = onSite.Count.ToString();
            content["ChuChang"] = people.Count(p => (string)p["state"] == "出场").ToString();
            content["Total"] = people.Count.ToString();
            //类型9、5按工种分组，其余按班组
            string type = request.QueryString["type"];
            string groupKey = type == "9" || type == "5" ? "工种" : "班组";
            int i = 0;
            foreach (IGrouping<string, JToken> g in onSite.GroupBy(p => (string)p[groupKey]))
            {
                content["Data" + i++] = g.Key + " " + g.Count();
            }
            return JsonConvert.SerializeObject(new { result = 1, Content = JsonConvert.SerializeObject(content), Msg = "" });
        }
    }
}
