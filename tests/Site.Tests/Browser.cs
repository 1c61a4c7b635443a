/*
 * Sends every request through Send, which stores the status, Set-Cookie headers, final URL and
 * body of the last response. Click, Name and the form scraping all read that stored Html, so a
 * Click works only after a Get or Click has loaded a page with a form. Click builds the post from
 * the page's inputs, textareas and selects, found with regular expressions. It then adds the
 * post-back trigger, overlays the caller's fields and posts to the form's action, resolved against
 * Url. The handler's cookie container and redirect following carry the session from one call to
 * the next.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;

namespace Site.Tests;

// Drives the site over HTTP as a browser would: keeps cookies, follows redirects, and posts a
// page back with its hidden fields and its inputs' current values.
public sealed class Browser
{
    readonly HttpClient http;
    readonly string baseUrl;
    public string Html { get; private set; } = "";
    public Uri Url { get; private set; }
    public HttpStatusCode Status { get; private set; }
    /// <summary>
    /// These are only the last response's headers, or an empty array when there are none. When
    /// redirects are followed, they come from the final response of the chain.
    /// </summary>
    public string[] SetCookies { get; private set; } = [];
    public readonly CookieContainer Cookies = new();
    /// <summary>
    /// Headers added here stay on every later request from this Browser.
    /// </summary>
    public HttpRequestHeaders Headers => http.DefaultRequestHeaders;

    public Browser(string baseUrl, bool followRedirects = true)
    {
        this.baseUrl = baseUrl;
        // Cookies carry the user's name as UTF-8 bytes, as browsers send them.
        var handler = new SocketsHttpHandler { CookieContainer = Cookies, RequestHeaderEncodingSelector = (_, _) => Encoding.UTF8, ResponseHeaderEncodingSelector = (_, _) => Encoding.UTF8, AllowAutoRedirect = followRedirects };
        http = new HttpClient(handler) { Timeout = TimeSpan.FromMinutes(3) };
    }

    /// <summary>
    /// Paths that start with "http" are used as they are. Any other path is appended to baseUrl, so
    /// it should begin with '/', as in "/urunlerimiz".
    /// </summary>
    public string Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path.StartsWith("http") ? path : baseUrl + path));

    string Send(HttpRequestMessage request)
    {
        using var response = http.Send(request);
        Status = response.StatusCode;
        SetCookies = response.Headers.TryGetValues("Set-Cookie", out var cookies) ? cookies.ToArray() : [];
        // This is taken from the response's request, so after followed redirects it is the final
        // address, which the tests read through Url.Query.
        Url = response.RequestMessage.RequestUri;
        Html = response.Content.ReadAsStringAsync().Result;
        return Html;
    }

    // Posts the form back through the control whose id ends with `control` (an HtmlButton or
    // LinkButton through __EVENTTARGET, a submit input by its name, or a control with AutoPostBack),
    // with `fields` set by the ends of their names. A (fileName, bytes) value is sent as a file.
    public string Click(string control, params (string name, object value)[] fields)
    {
        var values = FormValues();
        // Drops the page's own __EVENTTARGET value, so that only the one chosen below is sent.
        values.RemoveAll(v => v.name == "__EVENTTARGET");
        // The quote around the target may be literal or the &#39; entity, and `control` must be
        // the last $-separated part of the name.
        string target = Match(@"__doPostBack\((?:&#39;|')([^'&]*\$" + Regex.Escape(control) + @")(?:&#39;|')");
        string submit = Match(@"<input[^>]*type=""(?:submit|image)""[^>]*name=""([^""]*\$" + Regex.Escape(control) + @")""")
            ?? Match(@"<input[^>]*name=""([^""]*\$" + Regex.Escape(control) + @")""[^>]*type=""submit""");
        // A submit input counts as clicked when its name is sent, with any value. Otherwise
        // __EVENTTARGET is the __doPostBack target, or else a form field whose name ends with
        // "$control" (such as an AutoPostBack list), or else `control` as given.
        if (submit != null) values.Add((submit, "x"));
        else values.Add(("__EVENTTARGET", target ?? values.Select(v => v.name).FirstOrDefault(n => n.EndsWith("$" + control)) ?? control));
        var files = new List<(string, string, byte[])>();
        foreach (var (name, value) in fields)
        {
            string full = Name(name);
            // A value replaces the existing one, but a string[] is added next to it. A null value
            // only removes the field. A name not found on the page is posted as given.
            values.RemoveAll(v => v.name == full && !(value is string[]));
            if (value is (string fileName, byte[] data)) files.Add((full, fileName, data));
            else if (value is string[] many) foreach (var one in many) values.Add((full, one));
            else if (value != null) values.Add((full, value.ToString()));
        }
        HttpContent content;
        if (files.Count == 0) content = new FormUrlEncodedContent(values.Select(v => new KeyValuePair<string, string>(v.name, v.value)));
        else
        {
            var multipart = new MultipartFormDataContent();
            foreach (var (name, value) in values) multipart.Add(new StringContent(value), name);
            foreach (var (name, fileName, bytes) in files)
            {
                var file = new ByteArrayContent(bytes);
                file.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                multipart.Add(file, name, fileName);
            }
            content = multipart;
        }
        // An empty or missing action resolves to the current Url, so the page posts back to
        // itself.
        string action = WebUtility.HtmlDecode(Match(@"<form[^>]*action=""([^""]*)""") ?? "");
        return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(Url, action)) { Content = content });
    }

    // The full name of the input whose name ends with `end`.
    public string Name(string end) =>
        Regex.Matches(Html, @"name=""([^""]+)""").Select(m => WebUtility.HtmlDecode(m.Groups[1].Value))
            .FirstOrDefault(n => n == end || n.EndsWith("$" + end)) ?? end;

    string Match(string pattern)
    {
        var m = Regex.Match(Html, pattern, RegexOptions.IgnoreCase);
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    static string Attr(string tag, string name)
    {
        // The leading \s keeps "name" from matching inside another attribute such as data-name.
        var m = Regex.Match(tag, @"\s" + name + @"=""([^""]*)""", RegexOptions.IgnoreCase);
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    List<(string name, string value)> FormValues()
    {
        var values = new List<(string, string)>();
        foreach (Match input in Regex.Matches(Html, @"<input[^>]*>", RegexOptions.IgnoreCase))
        {
            string tag = input.Value, name = Attr(tag, "name"), type = (Attr(tag, "type") ?? "text").ToLower();
            // Inputs with no name, and button and file inputs, never add a value here. The clicked
            // button and any files are added by Click.
            if (name == null || type is "submit" or "image" or "button" or "file") continue;
            // Unchecked boxes and radios send nothing. Checked ones with no value attribute send
            // "on".
            if (type is "checkbox" or "radio" && !Regex.IsMatch(tag, @"\schecked", RegexOptions.IgnoreCase)) continue;
            values.Add((name, Attr(tag, "value") ?? (type is "checkbox" or "radio" ? "on" : "")));
        }
        // These patterns are case-sensitive, unlike the input scan. The textarea's leading newline
        // is trimmed.
        foreach (Match area in Regex.Matches(Html, @"<textarea[^>]*name=""([^""]*)""[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            values.Add((WebUtility.HtmlDecode(area.Groups[1].Value), WebUtility.HtmlDecode(area.Groups[2].Value).TrimStart('\n')));
        foreach (Match select in Regex.Matches(Html, @"<select[^>]*name=""([^""]*)""[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            var options = Regex.Matches(select.Groups[2].Value, @"<option([^>]*)>", RegexOptions.Singleline);
            // The option whose attributes contain "selected" wins, else the first option. An
            // option with no value attribute gives "".
            var chosen = options.FirstOrDefault(o => o.Groups[1].Value.Contains("selected")) ?? options.FirstOrDefault();
            if (chosen != null) values.Add((WebUtility.HtmlDecode(select.Groups[1].Value), Attr(chosen.Groups[1].Value, "value") ?? ""));
        }
        return values;
    }
}
