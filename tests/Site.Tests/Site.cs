using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Site.Tests;

// Starts the site as run.sh does, on free loopback ports with a new database and mail folder;
// every test class of the "site" collection shares it.
public sealed class Site : IDisposable
{
    readonly Process process;
    public readonly string Root, DataDir, BaseUrl;

    public Site()
    {
        Root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(Root, "run.sh"))) Root = Path.GetDirectoryName(Root);
        DataDir = Directory.CreateTempSubdirectory("site-").FullName;
        int port = FreePort(), fcgiPort = FreePort();
        BaseUrl = $"http://127.0.0.1:{port}";
        var start = new ProcessStartInfo("bash", "run.sh") { WorkingDirectory = Root, RedirectStandardOutput = true, RedirectStandardError = true };
        start.Environment["PORT"] = port.ToString();
        start.Environment["FCGI_PORT"] = fcgiPort.ToString();
        start.Environment["DATA_DIR"] = DataDir;
        process = Process.Start(start);
        process.OutputDataReceived += (_, e) => { };
        process.ErrorDataReceived += (_, e) => { if (e.Data != null) Console.Error.WriteLine(e.Data); };
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        using var http = new HttpClient { Timeout = TimeSpan.FromSeconds(120) };
        var until = DateTime.Now.AddMinutes(6);
        while (true)
        {
            if (process.HasExited) throw new Exception("run.sh stopped with " + process.ExitCode);
            try { if (http.GetAsync(BaseUrl + "/giris").Result.IsSuccessStatusCode) break; }
            catch when (DateTime.Now < until) { }
            Thread.Sleep(500);
        }
    }

    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    // A 1x1 PNG for the upload forms.
    public static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==");

    public Browser Browser() => new Browser(BaseUrl);

    // A browser with the sign-in cookie of the seeded panel user.
    public Browser SignedIn()
    {
        var browser = Browser();
        browser.Get("/giris");
        browser.Click("GirisYap", ("MailAdres", "admin@site.example"), ("Sifre", "Panel.2026"));
        return browser;
    }

    // Rows the tests put in, written straight into the stand-in's database file.
    public object Sql(string sql, params object[] values)
    {
        using var connection = new SqliteConnection("Data Source=" + Path.Combine(DataDir, "site.db"));
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("$" + (i + 1), values[i] ?? DBNull.Value);
        return command.ExecuteScalar();
    }

    // The mail the site sent, in the order the mail stand-in took it.
    public string[] Mails() => Directory.GetFiles(Path.Combine(DataDir, "mail"), "*.eml").Order().Select(File.ReadAllText).ToArray();

    public void Dispose()
    {
        try { process.Kill(true); process.WaitForExit(10000); } catch (InvalidOperationException) { }
    }
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }
