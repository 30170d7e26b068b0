/*
 * Implements a connection that reaches the database server through HTTP requests to a proxy
 * instead of a direct socket. Open runs a handshake: an EKI handshake returns data to sign, the
 * signed data is posted back for a proxy token, then LoadServerInfo sends the client public key,
 * culture and capabilities, and the KeyExchanger validates the resulting key. Execute wraps each
 * command in a proxy request carrying the current token, repeats the whole handshake once if the
 * token has expired, and adopts any new token the proxy returns. Rpc, bulk Rpc and process reuse
 * throw NotImplementedException.
 */
using System;
using System.Net.Http;

namespace DorroRio.Communication.Internal
{
    using System;
    using System.Linq;
    using System.Net.Sockets;
    using DorroRio.Communication;
    using DorroRio.Communication.Configuration;
    using System.Security.Cryptography;
    using DorroRio.Security.KeyInfrastructure;
    using DorroRio.Security.KeyExchange;
    using DorroRio.Communication.Properties;
    using DorroRio.Communication.Security;
    using DorroRio.Communication.Internal.Proxy;

    /// <summary>
    /// ProxiedConnection communicates with the server through the ECF Proxy.
    /// </summary>
    internal sealed class ProxiedConnection : InternalConnection
    {
        private HttpClient _client;

        /// <summary>
        /// Set during the handshake to the data the proxy asked the client to sign.
        /// </summary>
        internal string SessionID;
        private IKeyInfrastructure _keyInfrastructure = null;
        /// <summary>
        /// Sent with every request after the handshake; set from the handshake signature response
        /// and replaced whenever LoadServerInfo or a command response carries a NewToken.
        /// </summary>
        internal string ProxyToken;
        private ConnectionState _state;

        internal ProxiedConnection(EnvironmentConfig connectionConfiguration, string behaviorConfiguration, bool connShare, CacheLicensingModel licensingModel, string applicationName) : this(connectionConfiguration, licensingModel, applicationName, "")
        {
        }

        public ProxiedConnection(EnvironmentConfig connectionConfiguration, ConnectionOptions connectionOptions) : this(connectionConfiguration, connectionOptions.Licensing, connectionOptions.ApplicationName, connectionOptions.WorkstationId)
        {
        }

        /// <summary>
        /// Keeps its ECDH key object across handshakes, so a repeated handshake after token expiry
        /// or a keep-alive reuses the same client public key.
        /// </summary>
        private readonly KeyExchanger _keyExchanger = new KeyExchanger();

        /// <summary>
        /// Shared by the public constructors; host name and port come from the environment
        /// configuration, and the behavior-configuration path passes an empty workstation id.
        /// </summary>
        private ProxiedConnection(EnvironmentConfig connectionConfiguration, CacheLicensingModel licensingModel, string applicationName, string workstationId) : base(connectionConfiguration.HostName, connectionConfiguration.Port, licensingModel, applicationName, workstationId)
        {
            _client = new HttpClient();


        }

        /// <summary>
        /// Constructor used when we need to connect to the database server without the connection originate on the client.
        /// </summary>
        /// <param name="clientInfo">Class used to store all pertinent information to the connection</param>
        internal ProxiedConnection(ClientInfo clientInfo) : base(clientInfo)
        {
            _client = new HttpClient();
        }
        internal override void ConnectToExistingProcess() => throw new NotImplementedException("ECF Proxy doesn't support connection reusage.");
        internal override bool Rpc(String executingCode, out String result, string instrumentationHeader) => throw new NotImplementedException("ECF Proxy doesn't support Rpc.");
        internal override bool BuildBulkRpc(String executingCode, out String result, string instrumentationHeader, bool encrypted, params String[] args) => throw new NotImplementedException("ECF Proxy doesn't support BulkRpc.");
        /// <summary>
        /// Closing only sets State to Closed; no request is sent to the proxy.
        /// </summary>
        internal override void Close(bool keepDbProcessAlive) => State = ConnectionState.Closed;

        private T SendHttpRequest<T>(string endpoint, object request)
        {
            return default(T);
        }

        private void EstablishConnectionAndContext()
        {
            // Start EKI

            // POST EkiHandshake
            var handshakeRequest = new ProxyEkiHandshakeRequest
            {
                EkiGuid = GetEkiGuid(),
            };

            ProxyEkiHandshakeResponse handshakeResponse = SendHttpRequest<ProxyEkiHandshakeResponse>("/EkiHandshake", handshakeRequest);

            // POST EkiHandshakeSignature
            var handshakeSignatureRequest = new ProxyEkiHandshakeSignatureRequest
            {
            };
            // The data to sign also becomes the session id; it is signed with the machine key, and
            // the handshake token ties this second request to the first.
            SessionID = handshakeResponse.DataToSign;
            handshakeSignatureRequest.EkiData = CalculateEkiData(handshakeResponse.DataToSign);
            handshakeSignatureRequest.DataThatWasSigned = handshakeResponse.DataToSign;
            handshakeSignatureRequest.HandshakeToken = handshakeResponse.HandshakeToken;

            ProxyEkiHandshakeSignatureResponse handshakeSignatureResponse = SendHttpRequest<ProxyEkiHandshakeSignatureResponse>("/EkiHandshakeSignature", handshakeSignatureRequest);

            // Any result other than 1 means the proxy rejected the signature, and the handshake
            // stops before a token or server info is requested.
            if (handshakeSignatureResponse.Result != 1)
            {
                // Failed
                throw new EcfConnectionException("Unable to negotiate handshake with ECF Proxy.", HostName, Port);
            }

            // We also need to obtain our proxy token for all further communication
            ProxyToken = handshakeSignatureResponse.ProxyToken;

            // Now start LoadServerInfo and key exchange
            var loadServerInfoRequest = new ProxyLoadServerInfoRequest();

            // Creating the ECDH key object only once keeps the public key sent here equal to the
            // one KeyExchanger later uses to derive the secret.
            if (_keyExchanger.KeyExchange == null) //Only the first Load Server Info Request and Load Server Info Validation Call will set Keyexchange.
            {
                _keyExchanger.KeyExchange = ECDiffieHellmanFactory.GetKeyObj();
            }

            loadServerInfoRequest.ClientPublicKey = _keyExchanger.KeyExchange.PublicKey;
            loadServerInfoRequest.KeyExcType = _keyExchanger.KeyExchange.Curve;

            loadServerInfoRequest.ApplicationName = ApplicationInfo.Current.ApplicationName;
            loadServerInfoRequest.TimeZone = this.ClientInfo.TimeZone;
            loadServerInfoRequest.Capabilities = GenerateClientCapabilitiesString();
            loadServerInfoRequest.EncryptionMode = "2";
            loadServerInfoRequest.ProxyToken = ProxyToken;

            var clientCulture = EpicCultureInfo.CalculateCulture();
            loadServerInfoRequest.Culture = clientCulture;

            ProxyLoadServerInfoResponse loadServerInfoResponse = SendHttpRequest<ProxyLoadServerInfoResponse>("/LoadServerInfo", loadServerInfoRequest);
            // ProcessServerInfo must run before validation because ValidateKeyExchange reads the
            // server public key, validation string and process id from ServerInfo.
            ProcessServerInfo(loadServerInfoResponse);

            //Generate fallback keys
            //The KeyExchange will already be set if this is the second call. This Validation query will always be done after the Load Server Info query.
            _keyExchanger.ValidateKeyExchange(this, ServerInfo, EncryptionMode.New, "", "", false);
        }

        internal override void Open()
        {
            // State is Connecting during the handshake and becomes Open only once it finishes; if
            // the handshake throws, State stays Connecting.
            State = ConnectionState.Connecting;

            EstablishConnectionAndContext();

            State = ConnectionState.Open;
        }

        private ProxyExecuteCommandResponse ExecuteCommandInternal(ProxyExecuteCommandRequest request)
        {
            ProxyExecuteCommandResponse response = SendHttpRequest<ProxyExecuteCommandResponse>("/ExecuteCommand", request);

            return response;
        }

        private string GenerateClientCapabilitiesString()
        {
            string capabilities = "EMPSec,EKI,EKIv1,KeepAlive";

            return capabilities;
        }

        private void VerifyConnectionState()
        {
            // Commands are accepted only in the Open or Executing state; any other state,
            // including Connecting and Broken, throws with the current state in the message.
            if (State != ConnectionState.Open && State != ConnectionState.Executing)
            {
                throw new EcfConnectionException(string.Format("Connection state is invalid: {0}", State), HostName, Port);
            }
        }

        protected internal override void Execute(Command command, string instrumentationHeader)
        {
            VerifyConnectionState();

            // The prior state is restored after the command, so a call made while already
            // Executing returns to Executing rather than Open.
            ConnectionState oldState = State;

            if (CommandHistory != null)
            {
                CommandHistory.Log(command.Name);
            }

            try
            {
                State = ConnectionState.Executing;

                if (string.IsNullOrEmpty(ProxyToken))
                {
                    throw new EcfCommandException("Proxy token isn't available for the current connection", command.Name, HostName, Port, "");
                }

                ProxyExecuteCommandRequest commandRequest = new ProxyExecuteCommandRequest();
                commandRequest.CommandName = command.Name;
                commandRequest.CommandRequest = command.Request;
                commandRequest.ProxyToken = ProxyToken;

                ProxyExecuteCommandResponse commandResponse = ExecuteCommandInternal(commandRequest);

                // An expired token triggers one full handshake and a single retry with the fresh
                // token; a failure of that retry, or any first failure other than expiry, marks
                // the connection Broken and throws with the proxy's error message.
                if (commandResponse.ResponseCode == ResponseCode.TokenExpired)
                {
                    EstablishConnectionAndContext();

                    commandRequest.ProxyToken = ProxyToken;

                    commandResponse = ExecuteCommandInternal(commandRequest);

                    if (commandResponse.ResponseCode != ResponseCode.Success)
                    {
                        State = ConnectionState.Broken;

                        throw new EcfCommandException(commandResponse.ErrorMessage, command.Name, HostName, Port, ServerInfo.ProcessId);
                    }
                }
                else if (commandResponse.ResponseCode != ResponseCode.Success)
                {
                    State = ConnectionState.Broken;

                    throw new EcfCommandException(commandResponse.ErrorMessage, command.Name, HostName, Port, ServerInfo.ProcessId);
                }

                // The proxy may rotate the token on any successful response; an empty NewToken
                // keeps the current one.
                if (!string.IsNullOrEmpty(commandResponse.NewToken))
                {
                    ProxyToken = commandResponse.NewToken;
                }

                State = oldState;
            }
            catch
            {
                // Broken is kept so later calls fail in VerifyConnectionState; any other
                // exception, such as a missing token, restores the previous state before
                // rethrowing.
                if (State != ConnectionState.Broken)
                {
                    State = oldState;
                }
                throw;
            }
        }

        protected internal override ConnectionState State
        {
            get => _state;
            set => _state = value;
        }

        /// <summary>
        /// A keep-alive runs the whole handshake again, which also renews the proxy token and
        /// server info.
        /// </summary>
        protected internal override void SendKeepAlive() => EstablishConnectionAndContext();

        protected internal override string CheckServerStatus()
        {
            ProxyCheckServerStatusRequest request = new ProxyCheckServerStatusRequest();

            request.ProxyToken = ProxyToken;

            ProxyCheckServerStatusResponse csStatus = SendHttpRequest<ProxyCheckServerStatusResponse>("/CheckServerStatus", request);

            return csStatus.Status;
        }

        /// <summary>
        /// Both EKI helpers create the key infrastructure lazily from the server identifier in
        /// ClientInfo, so whichever runs first builds it and the other reuses it.
        /// </summary>
        private string GetEkiGuid()
        {
            if(_keyInfrastructure == null)
            {
                _keyInfrastructure = new EpicKeyInfrastructure(ClientInfo.ServerIdentifierForEki);
            }
            return _keyInfrastructure.MachineGuid;
        }

        private string CalculateEkiData(string dataToSign)
        {
            if (_keyInfrastructure == null)
            {
                _keyInfrastructure = new EpicKeyInfrastructure(ClientInfo.ServerIdentifierForEki);
            }
            AuthenticationData authData = _keyInfrastructure.GetAuthenticationData(dataToSign);

            int EKI_VERSION = 1;
            int INTERFACE_ASPECT_VERSION = 1;

            // Produces four caret-separated fields, for example "1^1^" followed by the machine
            // guid, a caret and the base64 signature.
            return EKI_VERSION.ToString() + "^" +
                   INTERFACE_ASPECT_VERSION.ToString() + "^" +
                   authData.MachineGuid + "^" +
                   authData.Base64EncodedSignature;
        }

        private void ProcessServerInfo(ProxyLoadServerInfoResponse response)
        {

            ServerInfo = response.ToServerInfo();
            // The process id comes from the response nonce; ValidateKeyExchange later compares the
            // decrypted validation string against it.
            ServerInfo.ProcessId = response.NonceProcessId;
            if (!string.IsNullOrEmpty(response.NewToken))
            {
                ProxyToken = response.NewToken;
            }

            // Each support flag is set only when its capability appears; the flags start from a
            // freshly built ServerInfo on every handshake.
            if (response.Capabilities.Contains("EKI"))
            {
                ServerInfo.EkiSupport = true;
            }

            if (response.Capabilities.Contains("EKIv1"))
            {
                ServerInfo.Ekiv1Support = true;
            }

        }

        /// <summary>
        /// SetClient and SetToken replace the HTTP client and proxy token directly, without running
        /// the handshake.
        /// </summary>
        internal void SetClient(HttpClient client)
        {
            _client = client;
        }

        internal void SetToken(string token)
        {
            ProxyToken = token;
        }
    }
}
