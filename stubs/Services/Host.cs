// The plumbing that the HTTP stand-ins of stubs/ share (stubs/Services, and linked into stubs/Sage1000
// and stubs/SapB1): each stand-in is a StandIn<TData> class listening on 127.0.0.1:<port> with an
// HttpListener; its data is a JSON file that a user edits, read at start and written back when what
// the stand-in is sent changes it. Settings: appsettings.json in the project's folder, one entry per
// stand-in class name: { "Port": n, "Data": "<file, from that folder>" }.
//   dotnet <program>.dll [name ...] [--port n] [--data file]
// runs the stand-ins named (all of the settings when none is); --port and --data set those of the one named.
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace StandIns;

sealed class StandInSettings
{
    public int Port { get; set; }
    public string Data { get; set; }
}

static class Host
{
    public static readonly JsonSerializerOptions Json = new() { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip, WriteIndented = true };

    public static int Run(string[] args)
    {
        var file = FindSettings();
        var settings = JsonSerializer.Deserialize<Dictionary<string, StandInSettings>>(File.ReadAllText(file), Json);
        var names = new List<string>();
        for (var i = 0; i < args.Length; i++)
        {
            if (args[i] == "--port") settings[names.Single()].Port = int.Parse(args[++i]);
            else if (args[i] == "--data") settings[names.Single()].Data = Path.GetFullPath(args[++i]);
            else names.Add(args[i]);
        }
        if (names.Count == 0) names.AddRange(settings.Keys);
        var types = Assembly.GetEntryAssembly().GetTypes().Where(t => !t.IsAbstract && typeof(IStandIn).IsAssignableFrom(t)).ToDictionary(t => t.Name, StringComparer.OrdinalIgnoreCase);
        foreach (var name in names)
        {
            if (!types.TryGetValue(name, out var type) || !settings.TryGetValue(name, out var s))
            {
                Console.Error.WriteLine($"Unknown stand-in '{name}': one of {string.Join(", ", settings.Keys)}");
                return 2;
            }
            var standIn = (IStandIn)Activator.CreateInstance(type);
            standIn.Start(s.Port, Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), s.Data)));
            Console.WriteLine($"{type.Name} stand-in listening on 127.0.0.1:{s.Port} (data {s.Data})");
        }
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }

    /// <summary>appsettings.json in the program's folder or the nearest folder above it.</summary>
    public static string FindSettings()
    {
        for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
        {
            var file = Path.Combine(dir.FullName, "appsettings.json");
            if (File.Exists(file)) return file;
        }
        throw new FileNotFoundException("appsettings.json not found above " + AppContext.BaseDirectory);
    }

    static readonly HttpClient Http = new();
    static readonly Lazy<JsonNode> Settings = new(() => JsonNode.Parse(File.ReadAllText(FindSettings()), documentOptions: new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip }));

    /// <summary>Hands MailChimp's &lt;EndPoint&gt;/lists/subscribe.json, posted to an ERP stand-in (Sage 1000, SAP B1), on to
    /// the MailChimp stand-in at that stand-in's "MailChimpUrl" setting.</summary>
    public static Reply MailChimp(string standIn, Request request)
    {
        var url = (string)Settings.Value[standIn]?["MailChimpUrl"] ?? "http://127.0.0.1:8095";
        var reply = Http.PostAsync(url.TrimEnd('/') + "/lists/subscribe.json", new StringContent(request.Body, Encoding.UTF8, "application/json")).Result;
        return new Reply((int)reply.StatusCode, "application/json", reply.Content.ReadAsStringAsync().Result);
    }
}

interface IStandIn
{
    void Start(int port, string dataFile);
}

/// <summary>One stand-in: answers each request from the request and its data.</summary>
abstract class StandIn<TData> : IStandIn where TData : new()
{
    protected TData Data;
    string dataFile;
    readonly object gate = new();

    public virtual void Start(int port, string dataFile)
    {
        this.dataFile = dataFile;
        Data = File.Exists(dataFile) ? JsonSerializer.Deserialize<TData>(File.ReadAllText(dataFile), Host.Json) : new TData();
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }) { IsBackground = true }.Start();
    }

    void Serve(HttpListenerContext context)
    {
        var request = new Request(context.Request);
        Reply reply;
        try
        {
            lock (gate) reply = Answer(request);
        }
        catch (Exception e)
        {
            Console.Error.WriteLine($"{GetType().Name}: {e}");
            reply = new Reply(500, "text/plain", e.Message);
        }
        var bytes = Encoding.UTF8.GetBytes(reply.Body ?? "");
        context.Response.StatusCode = reply.Status;
        context.Response.ContentType = reply.ContentType + "; charset=utf-8";
        context.Response.OutputStream.Write(bytes);
        context.Response.Close();
    }

    /// <summary>The reply to one request; requests are answered one at a time.</summary>
    protected abstract Reply Answer(Request request);

    /// <summary>Writes the data back to its file (after a request changed it).</summary>
    protected void Save() => File.WriteAllText(dataFile, JsonSerializer.Serialize(Data, Host.Json));
}

sealed class Request(HttpListenerRequest r)
{
    public readonly string Method = r.HttpMethod;
    public readonly string Path = r.Url.AbsolutePath;
    public readonly System.Collections.Specialized.NameValueCollection Query = r.QueryString;
    public readonly System.Collections.Specialized.NameValueCollection Headers = r.Headers;
    public readonly string Body = new StreamReader(r.InputStream, r.ContentEncoding).ReadToEnd();
    public string SoapAction => Headers["SOAPAction"]?.Trim('"');

    /// <summary>The first element of a SOAP 1.1 envelope's Body.</summary>
    public XElement SoapBody() => XDocument.Parse(Body).Root.Elements().First(e => e.Name.LocalName == "Body").Elements().First();

    public JsonNode Json() => JsonNode.Parse(Body);
}

sealed record Reply(int Status, string ContentType, string Body)
{
    static readonly XNamespace Envelope = "http://schemas.xmlsoap.org/soap/envelope/";

    /// <summary>A SOAP 1.1 envelope around the body element.</summary>
    public static Reply Soap(XElement body) => new(200, "text/xml", new XElement(Envelope + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Envelope), new XElement(Envelope + "Body", body)).ToString(SaveOptions.DisableFormatting));

    public static Reply SoapFault(string message, XElement detail = null) => new(500, "text/xml", new XElement(Envelope + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Envelope), new XElement(Envelope + "Body",
        new XElement(Envelope + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", message), detail))).ToString(SaveOptions.DisableFormatting));

    public static Reply Json(object value) => new(200, "application/json", JsonSerializer.Serialize(value, Host.Json));
}
