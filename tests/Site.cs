/*
 * Starts the compiled site for the tests in the "site" collection and drives it over HTTP. Site
 * copies web/ into a new temp folder, runs start.sh on free ports and waits until login.aspx
 * answers; Dispose stops the process tree and deletes the folder. Browser behaves like a browser
 * with cookies: Submit reads the page's current form with Fields, overrides chosen fields, adds
 * the clicked button and posts everything back, hidden fields included.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Shop.Tests
{
    // 把编译好的 web/ 复制到临时目录（不带 shop.db），用 start.sh 运行，测试结束后按进程号停止
    public class Site : IDisposable
    {
        public readonly string Web = Path.Combine(Path.GetTempPath(), "shopweb" + Guid.NewGuid().ToString("N"));
        public readonly string Url;
        private readonly Process process;

        public Site()
        {
            string repo = AppContext.BaseDirectory;
            // Walks up from the test binaries to the first folder holding start.sh and uses it as
            // the repository root.
            while (!File.Exists(Path.Combine(repo, "start.sh")))
            {
                repo = Path.GetDirectoryName(repo);
            }
            // shop.db is left out at every level, so the site builds a fresh database from
            // shop.sql on its first query.
            Copy(Path.Combine(repo, "web"), Web);
            int port = FreePort();
            Url = "http://127.0.0.1:" + port + "/priretra/";
            var start = new ProcessStartInfo("bash", Path.Combine(repo, "start.sh")) { RedirectStandardOutput = true, RedirectStandardError = true };
            start.Environment["WEB"] = Web;
            start.Environment["PORT"] = port.ToString();
            // A second free port for the FastCGI side, passed with WEB and PORT in the environment
            // of start.sh.
            start.Environment["FCGI_PORT"] = FreePort().ToString();
            process = Process.Start(start);
            // Reading both redirected streams keeps the child from blocking once a pipe's buffer
            // is full.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            using var client = new HttpClient();
            for (DateTime end = DateTime.Now.AddMinutes(3); ; Thread.Sleep(500))
            {
                // Polls every 500 ms. A refused connection surfaces as AggregateException from
                // .Result and is swallowed only within 3 minutes and while start.sh runs; after
                // that it propagates and the fixture fails.
                try
                {
                    if (client.GetAsync(Url + "login.aspx").Result.IsSuccessStatusCode)
                    {
                        break;
                    }
                }
                catch (AggregateException) when (DateTime.Now < end && !process.HasExited)
                {
                }
            }
        }

        private static int FreePort()
        {
            // Binding port 0 makes the system choose an unused port, read back from LocalEndpoint;
            // the listener is then stopped so start.sh can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string dir in Directory.GetDirectories(from))
            {
                Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
            }
            foreach (string file in Directory.GetFiles(from))
            {
                if (Path.GetFileName(file) != "shop.db")
                {
                    File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
                }
            }
        }

        public Browser SignIn()
        {
            var browser = new Browser(Url);
            // Uses the name and password the login test treats as correct; the session cookie
            // stays in the returned Browser.
            browser.Submit("login.aspx", "ImageButton1", new() { ["adminname"] = "admin", ["adminpwd"] = "admin888" });
            return browser;
        }

        public void Dispose()
        {
            // Kill(true) ends the whole tree, bash and the server it started, before the folder is
            // deleted.
            process.Kill(true);
            process.WaitForExit();
            Directory.Delete(Web, true);
        }
    }

    /// <summary>
    /// xUnit builds one Site for all classes marked [Collection("site")], runs them one after
    /// another and disposes it at the end.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }

    // 像浏览器一样：保留 cookie，打开页面，带上表单中原有的值提交
    public class Browser
    {
        private readonly HttpClient client;

        public Browser(string url)
        {
            // HttpClient's default handler keeps cookies, so the session set at sign-in is sent
            // with each later request.
            client = new HttpClient { BaseAddress = new Uri(url), Timeout = TimeSpan.FromMinutes(3) };
        }

        public string Get(string path)
        {
            return client.GetAsync(path).Result.Content.ReadAsStringAsync().Result;
        }

        // 打开 path，表单中各项的值
        public Dictionary<string, string> Form(string path)
        {
            return Fields(Get(path));
        }

        // 打开 path，点击 button（ImageButton 的 .x/.y，或普通按钮），fields 改写表单值（null 为不提交），files 为上传的文件
        public string Submit(string path, string button, Dictionary<string, string> fields, Dictionary<string, (string name, byte[] data)> files = null)
        {
            // Starts from the page as it is now, so unchanged and hidden fields go back as the
            // server sent them.
            var form = Form(path);
            foreach (var field in fields)
            {
                // Removing first lets a null value drop the field, as an unticked checkbox is
                // absent from a real post.
                form.Remove(field.Key);
                if (field.Value != null)
                {
                    form[field.Key] = field.Value;
                }
            }
            // An ImageButton is posted as name.x and name.y click coordinates; a plain button as
            // its name with the text 上传.
            if (button.StartsWith("ImageButton"))
            {
                form[button + ".x"] = "5";
                form[button + ".y"] = "5";
            }
            else
            {
                form[button] = "上传";
            }
            HttpContent content = new FormUrlEncodedContent(form);
            if (files != null)
            {
                var multipart = new MultipartFormDataContent();
                foreach (var field in form)
                {
                    multipart.Add(new StringContent(field.Value), field.Key);
                }
                foreach (var file in files)
                {
                    multipart.Add(new ByteArrayContent(file.Value.data), file.Key, file.Value.name);
                }
                content = multipart;
            }
            return client.PostAsync(path, content).Result.Content.ReadAsStringAsync().Result;
        }

        // 表单中浏览器会提交的值：文本和隐藏框、选中的复选框和单选框、下拉框选中的项、多行文本
        public static Dictionary<string, string> Fields(string html)
        {
            var form = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(html, @"<input\b[^>]*>"))
            {
                var a = Attributes(input.Value);
                string type = a.GetValueOrDefault("type", "text");
                // An input with no type counts as text; other types, such as file or submit, are
                // skipped.
                if (a.ContainsKey("name") && !a.ContainsKey("disabled") && (type is "text" or "hidden" or "password" || (type is "checkbox" or "radio" && a.ContainsKey("checked"))))
                {
                    string value = a.GetValueOrDefault("value", type is "checkbox" ? "on" : "");
                    // Ticked boxes sharing a name are joined as a comma list: values 3 and 5 give
                    // "3,5"; a box with no value gives "on".
                    form[a["name"]] = form.ContainsKey(a["name"]) && type is "checkbox" ? form[a["name"]] + "," + value : value;
                }
            }
            foreach (Match select in Regex.Matches(html, @"<select\b([^>]*)>(.*?)</select>", RegexOptions.Singleline))
            {
                var options = Regex.Matches(select.Groups[2].Value, @"<option\b([^>]*)>([^<]*)");
                // Takes the option whose attributes mention selected, else the first; a select
                // with no options adds nothing, and an option without a value posts its decoded
                // text.
                var chosen = options.FirstOrDefault(o => o.Groups[1].Value.Contains("selected")) ?? options.FirstOrDefault();
                if (chosen != null)
                {
                    form[Attributes(select.Value)["name"]] = Attributes(chosen.Value).GetValueOrDefault("value", WebUtility.HtmlDecode(chosen.Groups[2].Value));
                }
            }
            foreach (Match area in Regex.Matches(html, @"<textarea\b([^>]*)>(.*?)</textarea>", RegexOptions.Singleline))
            {
                // The first line break after <textarea> is dropped, as HTML parsing does.
                form[Attributes(area.Value)["name"]] = WebUtility.HtmlDecode(Regex.Replace(area.Groups[2].Value, "^\r?\n", ""));
            }
            return form;
        }

        private static Dictionary<string, string> Attributes(string tag)
        {
            var a = new Dictionary<string, string>();
            // Looks only inside the opening tag. Each attribute's value lands in exactly one of
            // the three groups, so joining them yields it; a bare attribute such as checked gives
            // "".
            foreach (Match m in Regex.Matches(Regex.Match(tag, @"^<\w+[^>]*>").Value, @"(\w+)(?:=(?:""([^""]*)""|'([^']*)'|([^\s>""']+)))?"))
            {
                a[m.Groups[1].Value.ToLower()] = WebUtility.HtmlDecode(m.Groups[2].Value + m.Groups[3].Value + m.Groups[4].Value);
            }
            return a;
        }
    }
}
