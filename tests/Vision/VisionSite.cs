using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace Enterprise.Tests.Vision
{
    // Vision (003) behind the licence check, as tests and tries run it: the shipped web root seen through links
    // in a folder of its own, with a web.config made for the test in the application's SLAVE mode, served on VisionSite.Port.
    public class VisionSite : WebHosts
    {
        // VISION_TEST_PORT lets two test runs on one machine keep apart (8113 unless set).
        public static readonly int Port = int.Parse(System.Environment.GetEnvironmentVariable("VISION_TEST_PORT") ?? "8113");
        public static readonly string Url = "http://127.0.0.1:" + Port + "/";
        public static readonly string WebRoot = Path.Combine(TestDb.Root, "tests", "bin", "vision-slave-" + Port);

        public VisionSite()
        {
            TestDb.Init();
            string src = Path.Combine(root, "003_BrameroVision", "src");
            if (Directory.Exists(WebRoot)) Directory.Delete(WebRoot, true);
            Directory.CreateDirectory(WebRoot);
            foreach (string entry in Directory.GetFileSystemEntries(src))
            {
                string link = Path.Combine(WebRoot, Path.GetFileName(entry));
                if (Path.GetFileName(entry) != "web.config")
                    using (System.Diagnostics.Process p = System.Diagnostics.Process.Start("ln", "-sfn \"" + entry + "\" \"" + link + "\""))
                        p.WaitForExit();
            }
            string config = File.ReadAllText(Path.Combine(src, "web.config"))
                .Replace("<add key=\"APPTYPE\" value=\"MASTER\" />", "<add key=\"APPTYPE\" value=\"SLAVE\" />")
                .Replace("value=\"../../db\"", "value=\"" + Path.Combine(root, "db") + "\"")
                .Replace("127.0.0.1,1433;", "127.0.0.1," + TestDb.Port + ";");
            config = Regex.Replace(config, @"\s*<authentication.*?</authentication>\s*<authorization>.*?</authorization>", "", RegexOptions.Singleline);
            File.WriteAllText(Path.Combine(WebRoot, "web.config"), config);
            Start(WebRoot, Port);
        }
    }

    // One site for all of Vision's test classes, which run one after another.
    [Xunit.CollectionDefinition("Vision")]
    public class VisionCollection : Xunit.ICollectionFixture<VisionSite>
    {
    }

    // A browser's session on the site: cookies kept, and form posts that carry the page's hidden state.
    public class Browser
    {
        // The first request to a page waits for ASP.NET to compile it.
        readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = System.TimeSpan.FromMinutes(5) };

        // Pages read the browser's name (Request.UserAgent), as every browser sends it.
        public Browser()
        {
            client.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0");
        }

        // A browser on another site (the address ends with '/').
        public Browser(string url) : this()
        {
            this.url = url;
        }

        readonly string url = VisionSite.Url;

        public string Get(string path)
        {
            return client.GetStringAsync(url + path).Result;
        }

        // A response that is not text (an image), in the same session.
        public byte[] GetBytes(string path)
        {
            return client.GetByteArrayAsync(url + path).Result;
        }

        // Posts the page's form back to it with the hidden fields of the given html, plus the given fields.
        public string Post(string path, string html, Dictionary<string, string> fields)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            foreach (KeyValuePair<string, string> f in fields)
                form[f.Key] = f.Value;
            return client.PostAsync(url + path, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }
    }
}
