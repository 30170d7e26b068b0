// Stand-in for the distributed agent's management server: the HTTP side. Routes are those the agent's web requests
// name ({Endpoint}/{ActionName}/{parameters}); every call but the plain ping, the registration and the auth call needs
// the token the auth call handed out, in the Authorization header, as the agent's connections send it. A call it does
// not serve is refused (404).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Epic.Release.Security;

namespace DistributedManagementServer
{
    public class ManagementServer : IDisposable
    {
        private const string Prefix = "api/distributed/v1/";

        // The IV the agent's access tokens are encrypted with (its SecurityModule.DefaultIVForDistributedTokens).
        private static readonly byte[] TokenIV = new byte[16];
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
                var (status, answer) = Answer(context.Request.HttpMethod, path, body, context.Request.Headers["Authorization"], out string file);
                if (file != null)
                {
                    Write(context.Response, File.ReadAllBytes(file), "application/octet-stream");
                    return;
                }

                Write(context.Response, status, answer);
            }
            catch (Exception ex)
            {
                Write(context.Response, HttpStatusCode.InternalServerError, new JValue(ex.Message));
            }
        }

        private (HttpStatusCode, JToken) Answer(string method, string path, string body, string authorization, out string file)
        {
            file = null;
            if (!path.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase))
            {
                return (HttpStatusCode.NotFound, new JValue("No such route"));
            }

            var segments = path.Substring(Prefix.Length).Split('/');
            var endpoint = segments[0].ToLowerInvariant();
            var action = segments.Length > 1 ? segments[1].ToLowerInvariant() : string.Empty;
            string Segment(int i) => segments.Length > i ? segments[i] : null;

            if (endpoint == "ping" && action == string.Empty)
            {
                return (HttpStatusCode.OK, new JValue(true));
            }

            if (endpoint == "registration" && action == "register" && method == "POST")
            {
                var registration = Parse(body);
                var guid = _store.Register(Bytes(registration?["ActivationKey"]), (Guid?)registration?["MachineGuid"] ?? Guid.Empty,
                    Bytes(registration?["ClientPublicKey"]), (string)registration?["Hostname"]);
                return guid == null
                    ? (HttpStatusCode.Forbidden, new JValue("Unknown activation key"))
                    : (HttpStatusCode.OK, new JObject { ["ClientGuid"] = guid.Value.ToString() });
            }

            if (endpoint == "auth" && method == "POST")
            {
                return Authenticate(Parse(body));
            }

            var client = _store.ClientOf(authorization);
            if (client == null)
            {
                return (HttpStatusCode.Unauthorized, new JValue("Not authenticated"));
            }

            var request = Parse(body);
            switch ($"{method} {endpoint}/{action}")
            {
                case "GET ping/pingauthenticated":
                    return (HttpStatusCode.OK, new JValue(true));
                case "GET updates/getsettings":
                    return (HttpStatusCode.OK, _store.Settings(client));
                case "POST updates/savesettingssucceeded":
                    _store.SettingsSaved(client, request);
                    return (HttpStatusCode.OK, new JValue(true));
                case "GET lifecycle/configuration":
                    return (HttpStatusCode.OK, _store.LifecycleConfiguration(client));
                case "GET cloudservice/getcloudservicetoken":
                    return (HttpStatusCode.OK, _store.CloudServiceToken(client));
                case "GET updates/getactions":
                    return (HttpStatusCode.OK, _store.Actions(client));
                case "POST updates/postresults":
                    return (HttpStatusCode.OK, new JValue(_store.AddResults(client, request?["Results"] as JArray ?? new JArray())));
                case "POST updates/updatemachinename":
                    return (HttpStatusCode.OK, _store.UpdateMachineName(client, (string)request?["Hostname"]));
                case "POST updates/resetgroupassociationstatus":
                    return (HttpStatusCode.OK, _store.ResetGroupAssociation(client));
                case "POST updates/machinealiases":
                    return (HttpStatusCode.OK, _store.MachineAlias(client, (string)request?["Hostname"], Segment(2) != "delete"));
                case "GET updates/epickeychanges":
                    return (HttpStatusCode.OK, _store.EpicKeyChanges(client, bool.Parse(Segment(2))));
                case "POST updates/saveepickeystoberegistered":
                    return (HttpStatusCode.OK, _store.SaveEpicKeys(client, request?["MachineEnvironmentKeys"] as JArray ?? new JArray()));
                case "POST updates/updateepickeysaresaved":
                    return (HttpStatusCode.OK, _store.EpicKeysSaved(client, request as JArray ?? new JArray()));
                case "POST applicationregistration/getregtoken":
                    return (HttpStatusCode.OK, _store.RegistrationToken(client, (int?)request?["EnvironmentId"], (string)request?["ApplicationName"]));
                case "POST versioning/odbenvironmentversion":
                    return (HttpStatusCode.OK, _store.EnvironmentVersions(request as JArray ?? new JArray()));
                case "GET validation/parameters":
                    return (HttpStatusCode.OK, _store.ValidationParameters(client));
                case "GET collectorauth/getcollectorauthdata":
                    return (HttpStatusCode.OK, _store.CollectorAuthentication(client, bool.Parse(Segment(2))));
                case "POST collectorauth/savecollectorauthdata":
                    _store.CollectorAuthenticationApplied(client, request?["GuidKeyActions"] as JArray ?? new JArray());
                    return (HttpStatusCode.OK, new JValue(true));
                case "GET printing/downloaddriversettings":
                    var settings = _store.PrinterDriverSettings(Segment(2));
                    return settings == null ? (HttpStatusCode.NotFound, new JValue("No such driver settings")) : (HttpStatusCode.OK, settings);
                case "POST updates/agentinstallsuccess":
                case "POST updates/updateepickeyinfrastructureerrormessages":
                case "POST feature/result":
                case "POST lifecycle/result":
                case "POST systeminformation/report":
                    // Reports the agent posts are kept as sent.
                    _store.Record(client, $"{endpoint}/{action}", request);
                    return (HttpStatusCode.OK, new JValue(true));
            }

            if (method == "GET" && endpoint == "downloads" && action.StartsWith("download"))
            {
                // downloads/download<kind>/<id>/<job id>/..., the agent's installer as downloads/downloadagent/<force>.
                string kind = action.Substring("download".Length);
                file = kind == "agent" ? _store.DownloadFile(client, kind, null, null) : _store.DownloadFile(client, kind, Segment(2), Segment(3));
                if (file != null)
                {
                    return (HttpStatusCode.OK, null);
                }

                return (HttpStatusCode.NotFound, new JValue($"No file for {string.Join("/", segments.Skip(1))}"));
            }

            return (HttpStatusCode.NotFound, new JValue($"No route {method} {endpoint}/{action}"));
        }

        /// <summary>
        /// The agent's access request: an access token (AES data, AES key RSA-encrypted for this server, the shared
        /// token IV) holding its client GUID and a challenge. A known machine gets a token, with the challenge echoed,
        /// encrypted the same way for the public key it registered with.
        /// </summary>
        private (HttpStatusCode, JToken) Authenticate(JToken accessToken)
        {
            JObject request;
            try
            {
                var cipher = new AsymmetricHybridCipherData
                {
                    SymmetricKey = Bytes(accessToken?["Key"]),
                    Data = Bytes(accessToken?["Data"]),
                    SymmetricIV = TokenIV,
                };
                request = JObject.Parse(Encoding.UTF8.GetString(new AsymmetricHybridEncryptor(2048, _store.ServerKey).Decrypt(cipher)));
            }
            catch (Exception ex) when (ex is CryptographicException || ex is JsonException || ex is ArgumentNullException)
            {
                return (HttpStatusCode.Unauthorized, new JValue("Unreadable access request"));
            }

            var client = (string)request["ClientGuid"];
            var publicKey = _store.PublicKeyOf(client);
            var token = publicKey == null ? null : _store.IssueToken(client);
            if (token == null)
            {
                return (HttpStatusCode.Unauthorized, new JValue("Unknown machine"));
            }

            var answer = new JObject
            {
                ["Token"] = token,
                ["Challenge"] = request["Challenge"],
                ["MachineGuid"] = client,
                ["RequestDelay"] = "00:00:00",
            };
            var encrypted = new AsymmetricHybridEncryptorWithStaticIV(2048, publicKey, TokenIV)
                .Encrypt(Encoding.UTF8.GetBytes(answer.ToString(Formatting.None)));
            return (HttpStatusCode.OK, new JObject { ["Key"] = encrypted.SymmetricKey, ["Data"] = encrypted.Data });
        }

        private static byte[] Bytes(JToken token) => token == null || token.Type == JTokenType.Null ? null : Convert.FromBase64String((string)token);

        private static JToken Parse(string body) => string.IsNullOrWhiteSpace(body) ? null : JToken.Parse(body);

        private static void Write(HttpListenerResponse response, HttpStatusCode status, JToken answer)
        {
            response.StatusCode = (int)status;
            Write(response, Encoding.UTF8.GetBytes(answer.ToString(Formatting.None)), "application/json");
        }

        private static void Write(HttpListenerResponse response, byte[] bytes, string contentType)
        {
            response.ContentType = contentType;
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
