using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Serialization;

namespace Epic.EnterpriseMonitoring.NetTalk
{
    /// <summary>A remote listener or service reported that it could not run the command.</summary>
    [Serializable]
    public class RemoteExecutionException : ApplicationException
    {
        public RemoteExecutionException(string message) : base(message)
        {
        }

        protected RemoteExecutionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>
    /// Runs a command on a host's pull listener: one TCP connection a call, the request a line of
    /// tab-separated fields (credentials, instance, environment, command, parameters), the reply
    /// the rest of the stream; a reply beginning with "ERROR:" is the listener's error.
    /// </summary>
    public class NetTalker
    {
        private static readonly NetTalker Instance = new NetTalker();

        public const int TimeoutMilliseconds = 60000;

        public static NetTalker GetInstance() => Instance;

        public void RPC(string credentials, string hostName, int port, string instance, string environment, string command, out string result, params object[] parameters)
        {
            result = Call(hostName, port, new[] { credentials, instance, environment, command }.Concat((parameters ?? new object[0]).Select(p => p?.ToString() ?? string.Empty)));
        }

        public void RPC(string credentials, string hostName, int port, string command, ref string result, string instance, string environment, params string[] parameters)
        {
            result = Call(hostName, port, new[] { credentials, instance, environment, command }.Concat(parameters ?? new string[0]));
        }

        private static string Call(string hostName, int port, IEnumerable<string> fields)
        {
            using (var client = new TcpClient())
            {
                client.SendTimeout = client.ReceiveTimeout = TimeoutMilliseconds;
                client.Connect(hostName, port);
                using (var stream = client.GetStream())
                {
                    var request = Encoding.UTF8.GetBytes(string.Join("\t", fields.Select(f => (f ?? string.Empty).Replace('\t', ' ').Replace('\n', ' '))) + "\n");
                    stream.Write(request, 0, request.Length);
                    client.Client.Shutdown(SocketShutdown.Send);
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        var reply = reader.ReadToEnd();
                        if (reply.StartsWith("ERROR:", StringComparison.Ordinal))
                        {
                            throw new RemoteExecutionException(reply.Substring(6).Trim());
                        }
                        return reply;
                    }
                }
            }
        }
    }

    /// <summary>A mnemonic to run through the enterprise monitoring service of a host, with its parameters.</summary>
    [Serializable]
    public class MnemonicFunctionParameters
    {
        public MnemonicFunctionParameters()
        {
        }

        public MnemonicFunctionParameters(string instance, string environment, string mnemonic, string userName)
            : this(instance, environment, mnemonic, userName, string.Empty, string.Empty, string.Empty, false, 30, 0)
        {
        }

        public MnemonicFunctionParameters(string instance, string environment, string mnemonic, string userName, string password, string namespaceName,
            string routine, bool runInBackground, int timeoutSeconds, int priority)
        {
            Instance = instance;
            Environment = environment;
            Mnemonic = mnemonic;
            UserName = userName;
            Password = password;
            Namespace = namespaceName;
            Routine = routine;
            RunInBackground = runInBackground;
            TimeoutSeconds = timeoutSeconds;
            Priority = priority;
        }

        public string Instance;

        public string Environment;

        public string Mnemonic;

        public string UserName;

        public string Password;

        public string Namespace;

        public string Routine;

        public bool RunInBackground;

        public int TimeoutSeconds;

        public int Priority;

        public List<string> UnnamedParameters = new List<string>();
    }

    /// <summary>
    /// Runs a mnemonic through a host's enterprise monitoring web service: the parameters are
    /// posted as XML to http://host:port/ExecuteMnemonic and the reply is read as the XML of T.
    /// </summary>
    public static class EsmpWebServiceClient
    {
        public static T ExecuteMnemonic<T>(string hostName, int port, MnemonicFunctionParameters parameters, string credentials)
        {
            var request = (HttpWebRequest)WebRequest.Create(new UriBuilder(Uri.UriSchemeHttp, hostName, port, "ExecuteMnemonic").Uri);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Timeout = Math.Max(parameters.TimeoutSeconds, 1) * 1000 + 5000;
            if (!string.IsNullOrEmpty(credentials))
            {
                request.Headers[HttpRequestHeader.Authorization] = credentials;
            }
            using (var body = request.GetRequestStream())
            {
                new XmlSerializer(typeof(MnemonicFunctionParameters)).Serialize(body, parameters);
            }
            try
            {
                using (var response = request.GetResponse())
                using (var stream = response.GetResponseStream())
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (var reader = new StreamReader(ex.Response.GetResponseStream()))
                {
                    throw new RemoteExecutionException(reader.ReadToEnd());
                }
            }
        }
    }
}
