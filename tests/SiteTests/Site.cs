using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

// Builds the site, copies its served files to a temporary folder with a fresh database made from
// dblf/schema.sql, and runs it there through start.sh on free loopback ports until the tests end.
public sealed class Site : IDisposable
{
    public readonly string Root, Dir, Db, BaseUrl;
    private readonly Process server;
    private readonly StringBuilder log = new StringBuilder();

    public Site()
    {
        Root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(Root, "start.sh")))
            Root = Path.GetDirectoryName(Root);
        Run("dotnet", "build src/telbevex/telbevex.csproj -nologo -v q", Root);
        Dir = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid().ToString("N"));
        Copy(Path.Combine(Root, "src", "telbevex"), Dir);
        Copy(Path.Combine(Root, "tests", "site"), Dir);
        Db = Path.Combine(Dir, "dblf", "dblfkmzf2007.asp");
        Run("sqlite3", "\"" + Db + "\" \".read '" + Path.Combine(Dir, "dblf", "schema.sql") + "'\"", Dir);

        int port = FreePort(), fcgiPort = FreePort();
        BaseUrl = "http://127.0.0.1:" + port + "/";
        var start = new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = Root, RedirectStandardOutput = true, RedirectStandardError = true };
        start.Environment["SITE_DIR"] = Dir;
        start.Environment["PORT"] = port.ToString();
        start.Environment["FCGI_PORT"] = fcgiPort.ToString();
        server = Process.Start(start);
        server.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
        server.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
        server.BeginOutputReadLine();
        server.BeginErrorReadLine();
        var deadline = DateTime.Now.AddMinutes(3);
        using (var http = new HttpClient())
            while (true)
            {
                try
                {
                    if (http.GetAsync(BaseUrl + "dex.aspx").Result.StatusCode == HttpStatusCode.OK)
                        break;
                }
                catch (AggregateException) { }
                if (server.HasExited || DateTime.Now > deadline)
                    throw new Exception("the site did not start:\n" + log);
                Thread.Sleep(500);
            }
    }

    public void Dispose()
    {
        server.Kill(true);
        server.WaitForExit();
        Directory.Delete(Dir, true);
    }

    // Runs SQL on the site's database with sqlite3 and returns what it prints.
    public string Sql(string sql)
    {
        return Run("sqlite3", "\"" + Db + "\"", Dir, sql).Trim();
    }

    // A member's password as the site stores it: PBKDF2 over the password, salted with the user name.
    public static string PassHash(string userName, string pass)
    {
        return Convert.ToBase64String(Rfc2898DeriveBytes.Pbkdf2(pass, Encoding.UTF8.GetBytes("UserPass:" + userName), 10000, HashAlgorithmName.SHA1, 20));
    }

    // Inserts a row and returns its ID.
    public int Insert(string sql)
    {
        return int.Parse(Sql(sql + "; SELECT last_insert_rowid();"));
    }

    // Empties the tables that the tests fill, so each test sees only its own rows.
    public void Reset()
    {
        Sql("DELETE FROM RentSell; DELETE FROM Need; DELETE FROM Hezu; DELETE FROM Users; DELETE FROM News_Admin; UPDATE Config SET webtype=0 WHERE ID=0;");
    }

    public Browser Browser()
    {
        return new Browser(BaseUrl);
    }

    private static string Run(string file, string args, string dir, string input = null)
    {
        var info = new ProcessStartInfo(file, args) { WorkingDirectory = dir, RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = true };
        using (var p = Process.Start(info))
        {
            if (input != null)
                p.StandardInput.Write(input);
            p.StandardInput.Close();
            var error = p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0)
                throw new Exception(file + " " + args + " failed:\n" + output + error.Result);
            return output;
        }
    }

    private static void Copy(string from, string to)
    {
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string relative = Path.GetRelativePath(from, file);
            if (relative.StartsWith("obj" + Path.DirectorySeparatorChar) || file.EndsWith(".cs") || file.EndsWith(".csproj")
                || file.EndsWith("dblfkmzf2007.asp") || Regex.IsMatch(relative, @"^mylay.index\d+\.htm$"))
                continue;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(to, relative)));
            File.Copy(file, Path.Combine(to, relative), true);
        }
    }

    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

// One visitor: keeps cookies, does not follow redirects, and posts Web Forms back with their
// hidden fields.
public sealed class Browser
{
    public readonly CookieContainer Cookies = new CookieContainer();
    private readonly HttpClient http;
    private readonly string baseUrl;

    public Browser(string baseUrl)
    {
        this.baseUrl = baseUrl;
        // the site keeps Chinese text in its cookies, as a browser takes it: in UTF-8
        http = new HttpClient(new SocketsHttpHandler { CookieContainer = Cookies, AllowAutoRedirect = false,
            RequestHeaderEncodingSelector = (name, request) => Encoding.UTF8, ResponseHeaderEncodingSelector = (name, request) => Encoding.UTF8 });
    }

    public Page Get(string path)
    {
        return new Page(http.GetAsync(baseUrl + path).Result);
    }

    // Posts the form of the page last read from path with its hidden inputs and the given fields.
    public Page Post(string path, Page form, params string[] fields)
    {
        var values = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(form.Body, "<input[^>]*type=\"hidden\"[^>]*>"))
            values[Attr(m.Value, "name")] = WebUtility.HtmlDecode(Attr(m.Value, "value"));
        for (int i = 0; i < fields.Length; i += 2)
            values[fields[i]] = fields[i + 1];
        return new Page(http.PostAsync(baseUrl + path, new FormUrlEncodedContent(values)).Result);
    }

    public string Cookie(string name)
    {
        Cookie cookie = Cookies.GetCookies(new Uri(baseUrl)).FirstOrDefault(c => c.Name == name);
        return cookie == null ? null : WebUtility.UrlDecode(cookie.Value);
    }

    // Changes a cookie as the visitor can: every match of the pattern in its value is replaced.
    public void ChangeCookie(string name, string pattern, string replacement)
    {
        Cookie cookie = Cookies.GetCookies(new Uri(baseUrl))[name];
        Cookies.Add(new Uri(baseUrl), new Cookie(name, Regex.Replace(cookie.Value, pattern, replacement)));
    }

    private static string Attr(string tag, string name)
    {
        Match m = Regex.Match(tag, name + "=\"([^\"]*)\"");
        return m.Success ? m.Groups[1].Value : "";
    }
}

public sealed class Page
{
    public readonly HttpStatusCode Status;
    public readonly string Body, Location;

    public Page(HttpResponseMessage response)
    {
        Status = response.StatusCode;
        Body = response.Content.ReadAsStringAsync().Result;
        Location = response.Headers.Location == null ? null : WebUtility.UrlDecode(response.Headers.Location.ToString());
    }
}
