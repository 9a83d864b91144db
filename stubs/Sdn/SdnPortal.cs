// Stand-in for the SDN portal (the suite's online portal, HTTP). A loopback HTTP server that answers the calls the
// code makes: token (OAuth password grant), session, organisations (practice, client, root), navigation ("projekte"),
// multipart file upload into an organisation's domain and import service, and multipart messages for a receiving
// domain (the framework's scheduler actions), keeping what was uploaded in a store folder; with the bearer token,
// the SDN message bus (/sdn/message) and the Portal API's apps of a client organisation, both kept there too; and
// the CPM API of service agreements (SdnCpmApi.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeldeVia.Definitions;

namespace Suite.Stubs.Sdn
{
    /// <summary>One organisation of the portal: the firm ("practice"), a client ("client") or the tenant ("root").</summary>
    public sealed class SdnOrganisation
    {
        public string Id { get; set; } = Guid.NewGuid().ToString();
        public string Name { get; set; }
        public string Nummer { get; set; }
        public bool Firma { get; set; }
        public bool Kanzlei { get; set; }
        public string Selection { get; set; } = "client";
        public List<SdnDomain> Domains { get; } = new List<SdnDomain>();
    }

    /// <summary>One project (domain) of an organisation.</summary>
    public sealed class SdnDomain
    {
        public string Id { get; set; } = Guid.NewGuid().ToString();
        public string Name { get; set; }
        public string BusinessDomain { get; set; }
        public string DomainObject { get; set; }
    }

    /// <summary>One stored file upload, as listed in <c>uploads.json</c> of the store folder.</summary>
    public sealed class SdnUpload
    {
        public string Organisation { get; set; }
        public string Nummer { get; set; }
        public string BusinessDomain { get; set; }
        public string DomainObject { get; set; }
        public string ImportService { get; set; }
        public string Format { get; set; }
        public string FileName { get; set; }
        public string Path { get; set; }
        public long Size { get; set; }
        public DateTime Time { get; set; }
    }

    /// <summary>One stored message (a file for a receiving domain), as listed in <c>messages.json</c> of the store folder.</summary>
    public sealed class SdnMessage
    {
        public string Tenant { get; set; }
        public string Receiver { get; set; }
        public string Application { get; set; }
        public string Command { get; set; }
        public string PathId { get; set; }
        public string MessageId { get; set; }
        public uint ClientNo { get; set; }
        public string Description { get; set; }
        public string FileName { get; set; }
        public string Path { get; set; }
        public long Size { get; set; }
        public DateTime Time { get; set; }
    }

    /// <summary>One message posted to the SDN message bus, as listed in <c>sdn-messages.json</c> of the store folder.</summary>
    public sealed class SdnBusMessage
    {
        public string Target { get; set; }
        public string Type { get; set; }
        public string Version { get; set; }
        public string TraceId { get; set; }
        public string Tenant { get; set; }
        public string Organisation { get; set; }
        public string Nummer { get; set; }
        public string Body { get; set; }
        public DateTime Time { get; set; }
    }

    /// <summary>
    /// The portal: listens on the loopback ports of the OAuth and REST base addresses, issues tokens for its one user,
    /// opens sessions for valid tokens and serves its organisations to open sessions. Plain HTTP/1.1, one request per
    /// connection (a POST without a body and without Content-Length is accepted, as the code sends one).
    /// </summary>
    public sealed partial class SdnPortal : IDisposable
    {
        /// <summary>The projects that every client organisation offers: business domain, domain object, name.</summary>
        public static readonly string[][] ClientProjects =
        {
            new[] { "AccountingDomain", "FinanzReport", "FinanzReport" },
            new[] { "AccountingDomain", "ZBR", "ZBR" },
            new[] { "AccountingDomain", "SmartBox", "SmartBox" },
        };

        private readonly List<TcpListener> _listeners = new List<TcpListener>();
        private readonly string _oauthPath, _restPath, _user, _password;
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();   // token -> user
        private readonly Dictionary<string, string> _sessions = new Dictionary<string, string>(); // session -> token
        private readonly object _lock = new object();

        public SdnPortal(string oauthUrl, string restUrl, string user, string password, string storeFolder)
        {
            var oauth = new Uri(oauthUrl.TrimEnd('/') + "/");
            var rest = new Uri(restUrl.TrimEnd('/') + "/");
            _oauthPath = oauth.AbsolutePath;
            _restPath = rest.AbsolutePath;
            foreach (int port in new[] { oauth.Port, rest.Port }.Distinct())
                _listeners.Add(new TcpListener(IPAddress.Loopback, port));
            _user = user;
            _password = password;
            StoreFolder = storeFolder;
        }

        public List<SdnOrganisation> Organisations { get; } = new List<SdnOrganisation>();
        public string StoreFolder { get; }

        /// <summary>The file uploads kept in the store folder, oldest first.</summary>
        public List<SdnUpload> Uploads => Index<SdnUpload>("uploads.json");

        /// <summary>The messages kept in the store folder, oldest first.</summary>
        public List<SdnMessage> Messages => Index<SdnMessage>("messages.json");

        /// <summary>The messages posted to the message bus, oldest first.</summary>
        public List<SdnBusMessage> BusMessages => Index<SdnBusMessage>("sdn-messages.json");

        /// <summary>The apps switched on per client organisation id, kept in <c>apps.json</c> of the store folder.</summary>
        public Dictionary<string, List<string>> Apps
        {
            get
            {
                string file = Path.Combine(StoreFolder, "apps.json");
                lock (_lock)
                    return File.Exists(file) ? JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(File.ReadAllText(file)) : new Dictionary<string, List<string>>();
            }
        }

        private List<T> Index<T>(string name)
        {
            string file = Path.Combine(StoreFolder, name);
            lock (_lock)
                return File.Exists(file) ? JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(file)) : new List<T>();
        }

        /// <summary>Adds a client organisation with the portal's client projects.</summary>
        public SdnOrganisation AddClient(string id, string nummer, string name)
        {
            var organisation = new SdnOrganisation { Id = id, Nummer = nummer, Name = name };
            foreach (var project in ClientProjects)
                organisation.Domains.Add(new SdnDomain { BusinessDomain = project[0], DomainObject = project[1], Name = project[2] });
            Organisations.Add(organisation);
            return organisation;
        }

        /// <summary>
        /// The organisations made from the business-object library: the tenant (root, named after the firm), the firm's
        /// own client records and the clients that have a portal organisation id.
        /// </summary>
        public void AddOrganisations(IBOLibrary library)
        {
            Organisations.Add(new SdnOrganisation { Selection = "root", Name = library.GetHauptkanzlei()?.KanzleiName, Kanzlei = true });
            foreach (bool kanzlei in new[] { true, false })
            {
                foreach (var mandant in library.GetMandanten(kanzlei).Where(m => m.GetPortalOrganizationId() != null))
                {
                    var organisation = AddClient(mandant.GetPortalOrganizationId().ToString(), mandant.MandantNr.ToString(), mandant.GetKurzbezeichnung());
                    organisation.Kanzlei = kanzlei;
                    if (kanzlei)
                        organisation.Selection = "practice";
                }
            }
        }

        public void Start()
        {
            foreach (var listener in _listeners)
            {
                listener.Start();
                new Thread(() => Serve(listener)) { IsBackground = true, Name = "SDN stand-in" }.Start();
            }
        }

        public void Dispose()
        {
            foreach (var listener in _listeners)
                listener.Stop();
        }

        private void Serve(TcpListener listener)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(client));
            }
        }

        private void Answer(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                int status;
                object body;
                try
                {
                    var request = SdnRequest.Read(stream);
                    lock (_lock)
                        status = Dispatch(request, out body);
                }
                catch (Exception ex)
                {
                    status = 500;
                    body = new { error = ex.Message };
                }
                var content = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
                var head = Encoding.ASCII.GetBytes($"HTTP/1.1 {status} {(HttpStatusCode)status}\r\nContent-Type: application/json; charset=utf-8\r\n" +
                    $"Content-Length: {content.Length}\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(content, 0, content.Length);
            }
        }

        private int Dispatch(SdnRequest request, out object body)
        {
            var query = request.Query;
            if (request.Path.StartsWith(_oauthPath, StringComparison.OrdinalIgnoreCase))
                return Token(request.Method, request.Path.Substring(_oauthPath.Length), request.FormValue("username"), request.FormValue("password"), out body);

            string route = request.Path.StartsWith(_restPath, StringComparison.OrdinalIgnoreCase) ? request.Path.Substring(_restPath.Length) : request.Path;
            string token = request.BearerToken;
            if (route.Equals("DirectoryService/CreateSession", StringComparison.OrdinalIgnoreCase))
                return CreateSession(token, out body);
            if (route.StartsWith(CpmApiPfad, StringComparison.OrdinalIgnoreCase))
                return CpmApi(request, token, route.Substring(CpmApiPfad.Length), out body);
            if (route.StartsWith("/sdn/", StringComparison.OrdinalIgnoreCase) || route.StartsWith("/portal/", StringComparison.OrdinalIgnoreCase))
                return token != null && _tokens.ContainsKey(token) ? PortalApi(request, route, out body) : Error(401, "invalid token", out body);

            string session;
            if (!_sessions.TryGetValue(request.Get("sid") ?? "", out session) || session != token)
                return Error(401, "unknown session", out body);

            if (route.Equals("DirectoryService/EnumOrganizationResources", StringComparison.OrdinalIgnoreCase) && request.Method == "POST")
            {
                var filter = JObject.Parse(Encoding.UTF8.GetString(request.Body));
                int maxRows = filter.Value<int?>("maxRows") ?? 0;
                var rows = Organisations.Where(o => o.Selection == request.Get("selection"))
                    .Select(o => new { id = o.Id, Firma = o.Firma, Kanzlei = o.Kanzlei, Name = o.Name, Nummer = o.Nummer });
                body = new { Data = maxRows > 0 ? rows.Take(maxRows) : rows };
                return 200;
            }

            var organisation = Organisations.FirstOrDefault(o => o.Id == (request.Get("resourceId") ?? request.Get("orga")));
            if (route.Equals("DirectoryService/GetNavigation", StringComparison.OrdinalIgnoreCase))
            {
                if (organisation == null)
                    return Error(404, "unknown organisation", out body);
                if (request.Get("type") != "projekte")
                    return Error(400, "unknown navigation type", out body);
                body = new { Projekte = organisation.Domains.Select(d => new { BusinessDomain = d.BusinessDomain, DomainObject = d.DomainObject, id = d.Id, Name = d.Name }) };
                return 200;
            }

            // fileservice/upload/{BusinessDomain}/{DomainObject}/{importService}
            var parts = route.Split('/');
            if (parts.Length == 5 && parts[0] == "fileservice" && parts[1] == "upload" && request.Method == "POST")
            {
                if (organisation == null)
                    return Error(404, "unknown organisation", out body);
                var domain = organisation.Domains.FirstOrDefault(d => d.Id == request.Get("domainid"));
                if (domain == null || domain.BusinessDomain != parts[2] || domain.DomainObject != parts[3])
                    return Error(404, "unknown domain", out body);
                string folder = Path.Combine(StoreFolder, organisation.Id, domain.BusinessDomain, domain.DomainObject, parts[4]);
                body = new { files = Store(request, folder, "uploads.json", (name, path, size) => new SdnUpload
                {
                    Organisation = organisation.Id, Nummer = organisation.Nummer, BusinessDomain = domain.BusinessDomain,
                    DomainObject = domain.DomainObject, ImportService = parts[4], Format = request.Get("format"),
                    FileName = name, Path = path, Size = size, Time = DateTime.Now,
                }) };
                return 200;
            }

            if (route.Equals("fileservice/message", StringComparison.OrdinalIgnoreCase) && request.Method == "POST")
            {
                if (string.IsNullOrEmpty(request.Get("receiver")))
                    return Error(400, "no receiver", out body);
                string folder = Path.Combine(StoreFolder, "messages", request.Get("receiver"));
                body = new { files = Store(request, folder, "messages.json", (name, path, size) => new SdnMessage
                {
                    Tenant = Organisations.FirstOrDefault(o => o.Selection == "root")?.Id, Receiver = request.Get("receiver"),
                    Application = request.Get("application"), Command = request.Get("command"), PathId = request.Get("pathId"),
                    MessageId = request.Get("messageId"), ClientNo = uint.Parse(request.Get("clientNo") ?? "0"),
                    Description = request.Get("description"), FileName = name, Path = path, Size = size, Time = DateTime.Now,
                }) };
                if (request.Get("command") == "CreateServiceAgreementFromTemplateCommand")
                    ServicevereinbarungAnlegen(Messages.Last().Path);
                return 200;
            }
            return Error(404, "not found", out body);
        }

        /// <summary>
        /// POST /sdn/message?target&amp;type&amp;version&amp;traceId&amp;tenantId&amp;organizationId: keeps the message for the firm's
        /// client organisation. PUT /portal/organizations/{id}/apps {"activate":[..],"deactivate":[..]}: switches the
        /// client organisation's apps and answers with the apps on.
        /// </summary>
        private int PortalApi(SdnRequest request, string route, out object body)
        {
            var parts = route.Split('/');
            string id = route.Equals("/sdn/message", StringComparison.OrdinalIgnoreCase) ? request.Get("organizationId") : parts.Length == 5 ? parts[3] : null;
            var organisation = Organisations.FirstOrDefault(o => o.Id == id && o.Selection == "client");
            if (route.Equals("/sdn/message", StringComparison.OrdinalIgnoreCase) && request.Method == "POST")
            {
                if (string.IsNullOrEmpty(request.Get("target")) || string.IsNullOrEmpty(request.Get("type")))
                    return Error(400, "no target or type", out body);
                if (!Organisations.Any(o => o.Id == request.Get("tenantId") && o.Selection != "client"))
                    return Error(403, "unknown tenant", out body);
                if (organisation == null)
                    return Error(404, "unknown organisation", out body);
                var messages = BusMessages;
                messages.Add(new SdnBusMessage
                {
                    Target = request.Get("target"), Type = request.Get("type"), Version = request.Get("version"), TraceId = request.Get("traceId"),
                    Tenant = request.Get("tenantId"), Organisation = organisation.Id, Nummer = organisation.Nummer,
                    Body = Encoding.UTF8.GetString(request.Body), Time = DateTime.Now,
                });
                Directory.CreateDirectory(StoreFolder);
                File.WriteAllText(Path.Combine(StoreFolder, "sdn-messages.json"), JsonConvert.SerializeObject(messages, Formatting.Indented));
                body = new { traceId = request.Get("traceId") };
                return 202;
            }
            if (parts.Length == 5 && parts[1] == "portal" && parts[2] == "organizations" && parts[4] == "apps" && request.Method == "PUT")
            {
                if (organisation == null)
                    return Error(404, "unknown organisation", out body);
                var change = JObject.Parse(Encoding.UTF8.GetString(request.Body));
                var apps = Apps;
                List<string> on;
                if (!apps.TryGetValue(organisation.Id, out on))
                    apps[organisation.Id] = on = new List<string>();
                on.AddRange(change["activate"].Values<string>().Where(app => !on.Contains(app)));
                on.RemoveAll(app => change["deactivate"].Values<string>().Contains(app));
                Directory.CreateDirectory(StoreFolder);
                File.WriteAllText(Path.Combine(StoreFolder, "apps.json"), JsonConvert.SerializeObject(apps, Formatting.Indented));
                body = on;
                return 200;
            }
            return Error(404, "not found", out body);
        }

        private int Token(string method, string route, string user, string password, out object body)
        {
            if (method != "POST" || route != "token")
                return Error(404, "not found", out body);
            // Only the user name and password are checked. The grant_type field is never read,
            // whereas an OAuth 2.0 token endpoint rejects a request whose grant_type it does not
            // support.
            if (user != _user || password != _password)
                return Error(401, "invalid_grant", out body);
            string token = Guid.NewGuid().ToString("N");
            _tokens[token] = user;
            // Tokens issued here stay valid for as long as the portal runs, because nothing ever
            // removes them from _tokens. Under OAuth 2.0, expires_in gives the token's lifetime in
            // seconds as a JSON number, but this stub sends it as the string "3600" and never
            // enforces it.
            body = new { access_token = token, refresh_token = Guid.NewGuid().ToString("N"), expires_in = "3600" };
            return 200;
        }

        private int CreateSession(string token, out object body)
        {
            if (token == null || !_tokens.ContainsKey(token))
                return Error(401, "invalid token", out body);
            string sid = Guid.NewGuid().ToString();
            _sessions[sid] = token;
            var root = Organisations.FirstOrDefault(o => o.Selection == "root");
            body = new { ID = sid, Organization = root?.Id, ApplicationId = "", UserId = _tokens[token] };
            return 200;
        }

        /// <summary>Stores each file part of the multipart body in the folder and lists it in the store's index file.</summary>
        private List<object> Store<T>(SdnRequest request, string folder, string indexName, Func<string, string, long, T> entry)
        {
            string boundary = request.Header("Content-Type")?.Split(';').Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("boundary="))?.Substring(9).Trim('"');
            if (boundary == null)
                throw new InvalidDataException("no multipart body");
            // Latin-1 maps every byte to one char, so the file's bytes come back unchanged.
            var latin1 = Encoding.GetEncoding(28591);
            string text = latin1.GetString(request.Body);

            Directory.CreateDirectory(folder);
            var index = Index<T>(indexName);
            var stored = new List<object>();
            foreach (var part in text.Split(new[] { "--" + boundary }, StringSplitOptions.None).Skip(1))
            {
                int headerEnd = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                int nameAt = headerEnd < 0 ? -1 : part.IndexOf("filename=\"", 0, headerEnd, StringComparison.OrdinalIgnoreCase);
                if (nameAt < 0)
                    continue;
                string fileName = Path.GetFileName(Encoding.UTF8.GetString(latin1.GetBytes(part.Substring(nameAt + 10, part.IndexOf('"', nameAt + 10) - nameAt - 10))));
                string content = part.Substring(headerEnd + 4);
                if (content.EndsWith("\r\n", StringComparison.Ordinal))
                    content = content.Substring(0, content.Length - 2);

                string target = Path.Combine(folder, fileName);
                File.WriteAllBytes(target, latin1.GetBytes(content));
                index.Add(entry(fileName, target, content.Length));
                stored.Add(new { name = fileName, size = content.Length });
            }
            File.WriteAllText(Path.Combine(StoreFolder, indexName), JsonConvert.SerializeObject(index, Formatting.Indented));
            return stored;
        }

        private static int Error(int status, string message, out object body)
        {
            body = new { error = message };
            return status;
        }
    }

    /// <summary>One HTTP request as read from the connection: request line, headers, query and body.</summary>
    public sealed class SdnRequest
    {
        public string Method { get; private set; }
        public string Path { get; private set; }
        public Dictionary<string, string> Query { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, string> Form { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body { get; private set; }

        public string Get(string key) => Query.TryGetValue(key, out var value) ? value : null;
        public string Header(string name) => Headers.TryGetValue(name, out var value) ? value : null;
        public string FormValue(string key) => Form.TryGetValue(key, out var value) ? value : null;

        public string BearerToken
        {
            get
            {
                string header = Header("Authorization");
                return header != null && header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : null;
            }
        }

        public static SdnRequest Read(Stream stream)
        {
            var request = new SdnRequest();
            string[] line = ReadLine(stream).Split(' ');
            request.Method = line[0];
            string target = line[1];
            int q = target.IndexOf('?');
            request.Path = Uri.UnescapeDataString(q < 0 ? target : target.Substring(0, q));
            if (q >= 0)
                AddPairs(request.Query, target.Substring(q + 1));
            for (string header = ReadLine(stream); header.Length > 0; header = ReadLine(stream))
            {
                int colon = header.IndexOf(':');
                request.Headers[header.Substring(0, colon).Trim()] = header.Substring(colon + 1).Trim();
            }
            if (string.Equals(request.Header("Expect"), "100-continue", StringComparison.OrdinalIgnoreCase))
            {
                var proceed = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(proceed, 0, proceed.Length);
            }
            // Only Content-Length sets the body size, so a request sent with Transfer-Encoding:
            // chunked is read with an empty body. An HTTP/1.1 server must accept chunked request
            // bodies.
            int length = int.Parse(request.Header("Content-Length") ?? "0");
            request.Body = new byte[length];
            for (int read = 0; read < length;)
            {
                int n = stream.Read(request.Body, read, length - read);
                if (n <= 0)
                    throw new EndOfStreamException();
                read += n;
            }
            // A form body, such as the OAuth token request with the login, is read into Form.
            if ((request.Header("Content-Type") ?? "").StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
                AddPairs(request.Form, Encoding.UTF8.GetString(request.Body));
            return request;
        }

        private static void AddPairs(Dictionary<string, string> pairs, string text)
        {
            foreach (var pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = Uri.UnescapeDataString((eq < 0 ? pair : pair.Substring(0, eq)).Replace('+', ' '));
                if (!pairs.ContainsKey(key))
                    pairs[key] = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
        }

        private static string ReadLine(Stream stream)
        {
            var bytes = new List<byte>();
            for (int b = stream.ReadByte(); b >= 0 && b != '\n'; b = stream.ReadByte())
                if (b != '\r')
                    bytes.Add((byte)b);
            return Encoding.UTF8.GetString(bytes.ToArray());
        }
    }
}
