using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using KillParser;

namespace Killboard.Tests
{
    /// <summary>
    /// The site that tests/run starts as start.sh does, on a database of its own, reached over HTTP
    /// with one session of cookies.
    /// </summary>
    public static class Site
    {
        private static readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri(ConfigurationManager.AppSettings["SiteUrl"]),
            Timeout = TimeSpan.FromMinutes(3)
        };

        public class Page
        {
            public HttpStatusCode Status;
            public string Path;
            public string Html;
        }

        private static Page Read(HttpResponseMessage response)
        {
            return new Page
            {
                Status = response.StatusCode,
                Path = response.RequestMessage.RequestUri.PathAndQuery,
                Html = WebUtility.HtmlDecode(response.Content.ReadAsStringAsync().Result)
            };
        }

        public static Page Get(string path)
        {
            return Read(client.GetAsync(path).Result);
        }

        /// <summary>
        /// A request from a visitor with no session.
        /// </summary>
        public static Page GetAsStranger(string path)
        {
            using (HttpClient stranger = new HttpClient { BaseAddress = client.BaseAddress })
                return Read(stranger.GetAsync(path).Result);
        }

        private static FormUrlEncodedContent Form(string[] fields)
        {
            var values = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < fields.Length; i += 2)
                values.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            return new FormUrlEncodedContent(values);
        }

        public static Page Post(string path, params string[] fields)
        {
            return Read(client.PostAsync(path, Form(fields)).Result);
        }

        /// <summary>
        /// A form posted by a visitor with no session.
        /// </summary>
        public static Page PostAsStranger(string path, params string[] fields)
        {
            using (HttpClient stranger = new HttpClient { BaseAddress = client.BaseAddress })
                return Read(stranger.PostAsync(path, Form(fields)).Result);
        }

        private static Lazy<int> webKill = new Lazy<int>(() =>
        {
            Page page = Post("/Kill/PostMail", "KMText", Mails.Text(ekbCalendar.GetBeginningofCurrentWeek().AddHours(1), "Web Victim", "Web Enemy Corp", "Rifter", "Web Killer", "Sample Corp"),
                "postingPass", "postpass");
            return Int32.Parse(Regex.Match(page.Path, @"/Kill/KillDisplay2/(\d+)$").Groups[1].Value);
        });

        /// <summary>
        /// A kill of this week by the owning corp's "Web Killer", posted once through the site.
        /// </summary>
        public static int WebKill
        {
            get { return webKill.Value; }
        }
    }
}
