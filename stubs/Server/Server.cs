// Stand-in for the program's own back-end (not rebuilt here): it answers only the calls the client makes.
// Core: the listener, the request loop, form parsing, the route table and JSON answers.
// Each family of routes lives in its own file (Server.<Family>.cs) and registers into the route table
// from its Register<Family>Routes method, called from the constructor below.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;

namespace WeChat.StandIn
{
    /// <summary>One request as the handlers see it: the method, the path (without the leading '/')
    /// and the form, i.e. the query and the url-encoded body together.</summary>
    public sealed class StandInRequest
    {
        public string Method { get; internal set; }
        public string Path { get; internal set; }
        public NameValueCollection Form { get; internal set; }
        /// <summary>The raw body as UTF-8 text ("" when there is none).</summary>
        public string Body { get; internal set; }
    }

    /// <summary>An answer that is not plain JSON: raw bytes with their content type, and cookies to set.</summary>
    public sealed class StandInReply
    {
        public byte[] Bytes { get; set; }
        public string ContentType { get; set; }
        public object Json { get; set; }
        public int Status { get; set; } = 200;
        public List<Cookie> Cookies { get; } = new List<Cookie>();
        public NameValueCollection Headers { get; } = new NameValueCollection();
    }

    /// <summary>An answer with response headers besides its JSON body (the back-end reports a call's
    /// status in a header).</summary>
    public sealed class StandInAnswer
    {
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();
        public object Body { get; set; }
    }

    public partial class StandInServer : IDisposable
    {
        private readonly object sync = new object();
        private readonly Dictionary<string, Func<StandInRequest, object>> routes =
            new Dictionary<string, Func<StandInRequest, object>>(StringComparer.OrdinalIgnoreCase);
        private HttpListener listener;

        public int Port { get; }
        public string DataFolder { get; }
        public string BaseUrl => "http://127.0.0.1:" + Port + "/";

        /// <summary>Where each request line is written; null for none.</summary>
        public TextWriter Log { get; set; } = Console.Out;

        public StandInServer(int port, string dataFolder)
        {
            Port = port;
            DataFolder = dataFolder ?? AppDomain.CurrentDomain.BaseDirectory;
            RegisterOperatorRoutes();
            RegisterChatRoutes();
            RegisterHistoryRoutes();
            RegisterSettingsRoutes();
            RegisterCrmRoutes();
            RegisterQuickReplyRoutes();
            RegisterGroupSendRoutes();
        }

        /// <summary>Adds a route: the path without the leading '/' ("" is the root), matched ignoring case.</summary>
        protected void Route(string path, Func<StandInRequest, object> handler)
        {
            routes[path.TrimStart('/')] = handler;
        }

        public void Start()
        {
            lock (sync)
            {
                if (listener != null)
                {
                    return;
                }
                LoadOperators();
                listener = new HttpListener();
                listener.Prefixes.Add(BaseUrl);
                listener.Start();
                listener.BeginGetContext(OnContext, listener);
            }
        }

        public void Stop()
        {
            HttpListener l;
            lock (sync)
            {
                l = listener;
                listener = null;
            }
            if (l != null)
            {
                try
                {
                    l.Stop();
                    l.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        public void Dispose() => Stop();

        // Each context is taken on a thread-pool thread; the next one is asked for before handling this
        // one, so a slow handler does not hold up the others.
        private void OnContext(IAsyncResult ar)
        {
            HttpListener l = (HttpListener)ar.AsyncState;
            HttpListenerContext context;
            try
            {
                context = l.EndGetContext(ar);
            }
            catch (Exception)
            {
                return; // stopped
            }
            try
            {
                l.BeginGetContext(OnContext, l);
            }
            catch (Exception)
            {
                // stopped meanwhile; still answer this one
            }
            Handle(context);
        }

        private void Handle(HttpListenerContext context)
        {
            try
            {
                HttpListenerRequest req = context.Request;
                string body;
                StandInRequest request = new StandInRequest
                {
                    Method = req.HttpMethod,
                    Path = req.Url.AbsolutePath.TrimStart('/'),
                    Form = ReadForm(req, out body),
                };
                request.Body = body;
                WriteLog(request);

                Func<StandInRequest, object> handler;
                if (routes.TryGetValue(request.Path, out handler))
                {
                    Answer(context.Response, 200, handler(request));
                }
                else
                {
                    Answer(context.Response, 404, new { state = "not found" });
                }
            }
            catch (Exception ex)
            {
                try
                {
                    Answer(context.Response, 500, new { state = "error", msg = ex.Message });
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>The query and the url-encoded UTF-8 body, in one collection (query first).</summary>
        private static NameValueCollection ReadForm(HttpListenerRequest req, out string body)
        {
            NameValueCollection form = HttpUtility.ParseQueryString(req.Url.Query, Encoding.UTF8);
            body = string.Empty;
            if (req.HasEntityBody)
            {
                using (StreamReader reader = new StreamReader(req.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                form.Add(HttpUtility.ParseQueryString(body, Encoding.UTF8));
            }
            return form;
        }

        private void WriteLog(StandInRequest request)
        {
            TextWriter log = Log;
            if (log == null)
            {
                return;
            }
            List<string> keys = new List<string>();
            foreach (string key in request.Form.AllKeys)
            {
                keys.Add(key ?? "<null>");
            }
            string line = DateTime.Now.ToString("HH:mm:ss.fff") + " " + request.Method + " /" + request.Path +
                          " keys=[" + string.Join(",", keys) + "]";
            lock (log)
            {
                log.WriteLine(line);
                log.Flush();
            }
        }

        private static void Answer(HttpListenerResponse response, int status, object body)
        {
            StandInReply reply = body as StandInReply;
            if (reply != null)
            {
                foreach (Cookie cookie in reply.Cookies)
                {
                    response.AppendHeader("Set-Cookie", cookie.Name + "=" + cookie.Value + "; Path=/; Expires=" + cookie.Expires.ToUniversalTime().ToString("R"));
                }
                foreach (string key in reply.Headers)
                {
                    response.AppendHeader(key, reply.Headers[key]);
                }
                status = reply.Status;
                body = reply.Json;
            }
            StandInAnswer answer = body as StandInAnswer;
            if (answer != null)
            {
                foreach (KeyValuePair<string, string> header in answer.Headers)
                {
                    response.Headers[header.Key] = header.Value;
                }
                body = answer.Body;
            }
            byte[] bytes = reply != null && reply.Bytes != null ? reply.Bytes : Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
            response.StatusCode = status;
            response.ContentType = reply != null && reply.ContentType != null ? reply.ContentType : "application/json; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.OutputStream.Close();
        }
    }
}
