// Stand-in for the game's API server, which is out of reach: it answers POST
// /corp/KillLog.xml.aspx on 127.0.0.1 with the kill log file it is given when userID, apiKey and
// characterID are all sent, and with the API's error document otherwise.
// Usage: mono EveApi.exe PORT KILLLOG.xml
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace EveApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string answer;
                using (StreamReader reader = new StreamReader(context.Request.InputStream))
                    answer = Answer(context.Request.HttpMethod, context.Request.Url.AbsolutePath, reader.ReadToEnd(), args[1]);
                byte[] body = Encoding.UTF8.GetBytes(answer ?? "Not found");
                context.Response.StatusCode = answer == null ? 404 : 200;
                context.Response.ContentType = "text/xml";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private static string Answer(string method, string path, string form, string killLog)
        {
            if (method != "POST" || path != "/corp/KillLog.xml.aspx")
                return null;
            NameValueCollection values = HttpUtility.ParseQueryString(form);
            foreach (string name in new[] { "userID", "apiKey", "characterID" })
            {
                if (String.IsNullOrEmpty(values[name]))
                    return String.Format("<?xml version='1.0' encoding='UTF-8'?>\n<eveapi version=\"2\"><currentTime>{0:yyyy-MM-dd HH:mm:ss}</currentTime>"
                        + "<error code=\"106\">Must provide {1} parameter for authentication.</error></eveapi>", DateTime.UtcNow, name);
            }
            return File.ReadAllText(killLog);
        }
    }
}
