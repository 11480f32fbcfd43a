// Stand-in for the HTTP JSON API server the client's jobs talk to. It listens on 127.0.0.1 and
// answers as the client's Requester expects: bare JSON bodies, the session id handed out in the
// body of Session/Create and carried back as "Cookie: sid=...", errors as HTTP 440
// {ErrorCode, ErrorMessage}. It also serves the packages and media (GET with Range), takes the
// multipart uploads that upload tickets point to, and serves the agreement and privilege pages.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using DRAVOFEN.Student.PC.Core.ApiClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public class ApiHost : IDisposable
    {
        public const string USER_FILES = "files/user/";
        private const string UPLOAD = "upload";

        private readonly HttpListener m_Listener = new HttpListener();
        private readonly Router m_Router = new Router();
        private readonly Content m_Content;
        private readonly string m_FilesDir;
        private readonly object m_Lock = new object();

        /// <param name="dataDir">the seed and content folder (data/)</param>
        /// <param name="stateDir">the working folder that holds the state file and handed-in files</param>
        public ApiHost(int port, string dataDir, string stateDir)
        {
            Port = port;
            m_Content = new Content(dataDir);
            m_FilesDir = Path.Combine(stateDir, "apiserver-files");
            Directory.CreateDirectory(stateDir);
            State = ServerState.Load(stateDir, Path.Combine(dataDir, "seed.json"));
            m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            AccountApi.Register(m_Router);
            HomeworkApi.Register(m_Router);
            TaskApi.Register(m_Router);
            WordTextApi.Register(m_Router);
            ReadApi.Register(m_Router);
            StudyApi.Register(m_Router);
            SystemApi.Register(m_Router);
        }

        public int Port { get; private set; }

        public ServerState State { get; private set; }

        /// <summary>
        /// Request classes of the client that this server does not answer.
        /// </summary>
        public IEnumerable<Type> Unrouted
        {
            get { return m_Router.Unrouted; }
        }

        /// <summary>
        /// Prints a line on the server's console (SMS codes go here, as no SMS can be sent).
        /// </summary>
        public static Action<string> Print { get; set; } = Console.WriteLine;

        public void Start()
        {
            m_Listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "ApiHost" }.Start();
        }

        public void Dispose()
        {
            if (m_Listener.IsListening)
                m_Listener.Stop();
            m_Listener.Close();
        }

        private void Listen()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = m_Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        private void Serve(HttpListenerContext ctx)
        {
            var path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).Trim('/');
            try
            {
                if (ctx.Request.HttpMethod == "GET" && ServeFile(ctx, path))
                    return;
                if (ctx.Request.HttpMethod == "POST" && path.Equals(UPLOAD, StringComparison.OrdinalIgnoreCase))
                {
                    WriteJson(ctx, 200, Upload(ctx));
                    return;
                }
                var route = m_Router.Find(path);
                if (route == null)
                {
                    Write(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                    return;
                }
                WriteJson(ctx, 200, Dispatch(ctx, route));
            }
            catch (ServerError e)
            {
                WriteJson(ctx, 440, new ApiError { ErrorCode = e.Code, ErrorMessage = e.Message });
            }
            catch (Exception e)
            {
                Print("[error] " + path + ": " + e);
                Write(ctx, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message));
            }
        }

        private object Dispatch(HttpListenerContext ctx, Router.Route route)
        {
            var body = ReadBody(ctx.Request);
            var json = string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);
            // GET requests carry their input in the query, some POST requests in both places.
            var query = ctx.Request.QueryString;
            foreach (var key in query.AllKeys.Where(k => k != null))
            {
                if (!json.Properties().Any(p => p.Name.Equals(key, StringComparison.OrdinalIgnoreCase)))
                    json[key] = query[key];
            }
            var request = json.ToObject(route.RequestType);
            lock (m_Lock)
            {
                var call = NewCall(ctx);
                if (route.RequestType != typeof(CreateSessionRequest))
                {
                    call.Session = State.Sessions.FirstOrDefault(s => s.ID == Sid(ctx.Request));
                    if (call.Session == null)
                        throw new ServerError(ProtocolError.目录标识无效, "会话已失效，请重新登录");
                    call.Student = State.Students.FirstOrDefault(s => s.ID == call.Session.StudentID);
                    if (!route.Anonymous)
                        call.Student = call.Me;
                }
                var result = route.Handle(call, request);
                State.Save();
                return result;
            }
        }

        private Call NewCall(HttpListenerContext ctx)
        {
            return new Call
            {
                State = State,
                Content = m_Content,
                BaseUrl = "http://" + ctx.Request.Url.Authority + "/",
                FilesDir = m_FilesDir
            };
        }

        private static string Sid(HttpListenerRequest request)
        {
            var cookie = request.Headers["Cookie"] ?? string.Empty;
            foreach (var part in cookie.Split(';'))
            {
                var pair = part.Trim().Split(new[] { '=' }, 2);
                if (pair.Length == 2 && pair[0] == "sid")
                    return pair[1];
            }
            return null;
        }

        private static string ReadBody(HttpListenerRequest request)
        {
            if (!request.HasEntityBody)
                return string.Empty;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                return reader.ReadToEnd();
        }

        /// <summary>
        /// Packages, common audio, media, handed-in files and the two plain pages.
        /// </summary>
        private bool ServeFile(HttpListenerContext ctx, string path)
        {
            byte[] data = null;
            var type = "application/octet-stream";
            var lower = path.ToLowerInvariant();
            if (lower == "agreement.html" || lower == "student/vip/privilege")
            {
                data = m_Content.ReadFile("pages/" + (lower == "agreement.html" ? "agreement.html" : "privilege.html"));
                type = "text/html; charset=utf-8";
            }
            else if (lower.StartsWith("files/packages/") || lower.StartsWith("files/common/"))
            {
                // files/packages/<content id>.zip is the package of data/packages/<content id>/.
                var folder = path.Substring("files/".Length);
                if (folder.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
                    data = m_Content.Zip(folder.Substring(0, folder.Length - 4));
            }
            else if (lower.StartsWith("files/content/") || lower.StartsWith("files/media/"))
            {
                data = m_Content.Served(path);
            }
            else if (lower.StartsWith(USER_FILES))
            {
                data = NewCall(ctx).LoadFile(path.Substring(USER_FILES.Length));
            }
            else
            {
                return false;
            }
            if (data == null)
                Write(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
            else
                WriteRange(ctx, type, data);
            return true;
        }

        /// <summary>
        /// The client resumes a download with "Range: bytes=N-" and takes the body's length as the
        /// size of what is left, so a range is answered 206 with that part alone.
        /// </summary>
        private static void WriteRange(HttpListenerContext ctx, string type, byte[] data)
        {
            var range = ctx.Request.Headers["Range"];
            ctx.Response.AddHeader("Accept-Ranges", "bytes");
            if (string.IsNullOrEmpty(range) || !range.StartsWith("bytes=", StringComparison.OrdinalIgnoreCase))
            {
                Write(ctx, 200, type, data);
                return;
            }
            var spec = range.Substring(6).Split(',')[0].Split('-');
            long from, to;
            if (!long.TryParse(spec[0], out from))
                from = 0;
            if (spec.Length < 2 || !long.TryParse(spec[1], out to) || to >= data.Length)
                to = data.Length - 1;
            if (from >= data.Length || from > to)
            {
                ctx.Response.AddHeader("Content-Range", "bytes */" + data.Length);
                Write(ctx, 416, "text/plain", new byte[0]);
                return;
            }
            ctx.Response.AddHeader("Content-Range", "bytes " + from + "-" + to + "/" + data.Length);
            var part = new byte[to - from + 1];
            Array.Copy(data, from, part, 0, part.Length);
            Write(ctx, 206, type, part);
        }

        /// <summary>
        /// The multipart POST an upload ticket points to: the ticket's parameters and the file.
        /// The file is kept and its token given back, which the client then submits.
        /// </summary>
        private object Upload(HttpListenerContext ctx)
        {
            var parts = Multipart.Parse(ctx.Request);
            string ticketId;
            parts.Fields.TryGetValue("ticket", out ticketId);
            lock (m_Lock)
            {
                var ticket = State.Tickets.FirstOrDefault(t => t.ID == ticketId);
                if (ticket == null || parts.File == null)
                    throw ServerError.Refused("上传凭证无效");
                var call = NewCall(ctx);
                var upload = new Upload
                {
                    Token = Guid.NewGuid().ToString("N"),
                    TicketID = ticket.ID,
                    File = call.SaveFile(parts.File, Path.GetExtension(parts.FileName ?? ticket.FileName ?? string.Empty)),
                    Size = parts.File.Length
                };
                State.Uploads.Add(upload);
                State.Save();
                return new { token = upload.Token };
            }
        }

        private static void WriteJson(HttpListenerContext ctx, int status, object body)
        {
            Write(ctx, status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body ?? new object())));
        }

        private static void Write(HttpListenerContext ctx, int status, string type, byte[] data)
        {
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = data.Length;
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
            catch (Exception)
            {
                // The client went away, or the listener already answered (e.g. a POST without a
                // length).
            }
        }
    }
}
