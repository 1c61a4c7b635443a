// Stand-in for the mail server (smtp.office365.com), only for running this site here.
// Listens on 127.0.0.1, offers STARTTLS and AUTH LOGIN/PLAIN (any credentials accepted),
// and stores every message it receives, unchanged, as a .eml file in --dir.
// Usage: SmtpStub --port 587 --dir <folder> --cert <pfx path>   (pfx password "stub", as setup.sh makes it)
// Run with OPENSSL_CONF=<this folder>/openssl.cnf so that TLS 1.0 (all Mono offers) is allowed.
using System.Buffers;
using System.Net;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using SmtpServer;
using SmtpServer.Authentication;
using SmtpServer.Net;
using SmtpServer.Protocol;
using SmtpServer.Storage;

int port = 587;
string dir = "mail";
string? certPath = null;
for (int i = 0; i + 1 < args.Length; i += 2)
{
    switch (args[i])
    {
        case "--port": port = int.Parse(args[i + 1]); break;
        case "--dir": dir = args[i + 1]; break;
        case "--cert": certPath = args[i + 1]; break;
        default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
    }
}
if (certPath == null)
{
    Console.Error.WriteLine("usage: SmtpStub --port 587 --dir <folder> --cert <pfx path>");
    return 2;
}
Directory.CreateDirectory(dir);

var cert = X509CertificateLoader.LoadPkcs12FromFile(certPath, "stub");

#pragma warning disable SYSLIB0039 // TLS 1.0/1.1 are needed: Mono's SmtpClient offers only TLS 1.0
var protocols = SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12 | SslProtocols.Tls13;
#pragma warning restore SYSLIB0039

var options = new SmtpServerOptionsBuilder()
    .ServerName("smtp.office365.com")
    .Endpoint(e => e
        .Endpoint(new IPEndPoint(IPAddress.Loopback, port))
        .IsSecure(false)                    // plain at first, upgraded by STARTTLS
        .AllowUnsecureAuthentication(false) // AUTH offered after STARTTLS, as the real server does
        .Certificate(cert)
        .SupportedSslProtocols(protocols))
    .Build();

var listeners = new EndpointListenerFactory();
listeners.EndpointStarted += (s, e) => Console.WriteLine($"listening on {e.LocalEndPoint}, mail goes to {Path.GetFullPath(dir)}");

var services = new SmtpServer.ComponentModel.ServiceProvider();
services.Add(listeners);
services.Add(new DelegatingUserAuthenticator((user, password) =>
{
    Console.WriteLine($"auth accepted for {user}"); // any user name and password will do
    return true;
}));
services.Add(new EmlStore(dir));

var server = new SmtpServer.SmtpServer(options, services);
server.SessionFaulted += (s, e) => Console.Error.WriteLine("session faulted: " + e.Exception.Message);

var stop = new CancellationTokenSource();
Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Cancel(); };
AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Cancel();
try { await server.StartAsync(stop.Token); }
catch (OperationCanceledException) { }
return 0;

// Writes each message as received to <dir>/yyyyMMdd-HHmmss-fff-<n>.eml (UTC time, n counts up).
class EmlStore : MessageStore
{
    readonly string dir;
    int count;

    public EmlStore(string dir) { this.dir = dir; }

    public override async Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction,
        ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
    {
        int n = Interlocked.Increment(ref count);
        string name = $"{DateTime.UtcNow:yyyyMMdd-HHmmss-fff}-{n:D4}.eml";
        string path = Path.Combine(dir, name);
        string temp = path + ".part"; // written first, then renamed, so readers never see half a file
        await using (var file = File.Create(temp))
        {
            foreach (var segment in buffer)
                await file.WriteAsync(segment, cancellationToken);
        }
        File.Move(temp, path);
        Console.WriteLine($"saved {name}: from <{transaction.From?.User}@{transaction.From?.Host}> to "
            + string.Join(", ", transaction.To.Select(t => $"<{t.User}@{t.Host}>")));
        return SmtpResponse.Ok;
    }
}
