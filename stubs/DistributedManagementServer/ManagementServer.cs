// Stand-in for the distributed agent's management server: the HTTP side. Routes are those the agent's web requests
// name ({Endpoint}/{ActionName}/{parameters}); every call but the plain ping and the auth call needs the token the
// auth call handed out, in the Authorization header, as the agent's connections send it.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DistributedManagementServer
{
    public class ManagementServer : IDisposable
    {
        private const string Prefix = "api/distributed/v1/";
        private readonly HttpListener _listener = new HttpListener();
        private readonly ServerStore _store;
        private Thread _thread;

        public ManagementServer(int port, ServerStore store)
        {
            _store = store ?? throw new ArgumentNullException(nameof(store));
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true };
            _thread.Start();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            try
            {
                var path = context.Request.Url.AbsolutePath.Trim('/');
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                Console.WriteLine($"{context.Request.HttpMethod} {path}");
                var (status, answer) = Answer(context.Request.HttpMethod, path, body, context.Request.Headers["Authorization"]);
                Write(context.Response, status, answer);
            }
            catch (Exception ex)
            {
                Write(context.Response, HttpStatusCode.InternalServerError, new JValue(ex.Message));
            }
        }

        private (HttpStatusCode, JToken) Answer(string method, string path, string body, string authorization)
        {
            if (!path.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase))
            {
                return (HttpStatusCode.NotFound, new JValue("No such route"));
            }

            var segments = path.Substring(Prefix.Length).Split('/');
            var endpoint = segments[0].ToLowerInvariant();
            var action = segments.Length > 1 ? segments[1].ToLowerInvariant() : string.Empty;

            if (endpoint == "ping" && action == string.Empty)
            {
                return (HttpStatusCode.OK, new JValue(true));
            }

            if (endpoint == "auth" && method == "POST")
            {
                var token = _store.IssueToken((string)Parse(body)?["ClientGuid"]);
                return token == null
                    ? (HttpStatusCode.Unauthorized, new JValue("Unknown machine"))
                    : (HttpStatusCode.OK, new JObject { ["Token"] = token });
            }

            var client = _store.ClientOf(authorization);
            if (client == null)
            {
                return (HttpStatusCode.Unauthorized, new JValue("Not authenticated"));
            }

            switch ($"{method} {endpoint}/{action}")
            {
                case "GET ping/pingauthenticated":
                    return (HttpStatusCode.OK, new JValue(true));
                case "GET updates/getsettings":
                    return (HttpStatusCode.OK, _store.Settings(client));
                case "POST updates/savesettingssucceeded":
                    _store.SettingsSaved(client, Parse(body));
                    return (HttpStatusCode.OK, new JValue(true));
                case "GET updates/getactions":
                    return (HttpStatusCode.OK, _store.Actions(client));
                case "POST updates/postresults":
                    return (HttpStatusCode.OK, new JValue(_store.AddResults(client, Parse(body)?["Results"] as JArray ?? new JArray())));
            }

            if (method == "POST")
            {
                // Reports the agent posts (install success, feature scan, lifecycle, ...) are kept as sent.
                _store.Record(client, $"{endpoint}/{action}", Parse(body));
                return (HttpStatusCode.OK, new JValue(true));
            }

            return (HttpStatusCode.NotFound, new JValue($"No route {endpoint}/{action}"));
        }

        private static JToken Parse(string body) => string.IsNullOrWhiteSpace(body) ? null : JToken.Parse(body);

        private static void Write(HttpListenerResponse response, HttpStatusCode status, JToken answer)
        {
            var bytes = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
            response.StatusCode = (int)status;
            response.ContentType = "application/json";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        public void Dispose()
        {
            if (_listener.IsListening)
            {
                _listener.Stop();
            }

            _listener.Close();
        }
    }
}
