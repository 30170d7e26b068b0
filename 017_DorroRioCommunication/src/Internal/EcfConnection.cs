/*
 * Implements a client connection that speaks a length-prefixed binary protocol to a remote server
 * process. Open, or ConnectToExistingProcess for a process kept alive for sharing, runs the
 * handshake: TLS, encryption, authentication and key exchange, filling ClientInfo and ServerInfo
 * along the way. Rpc, BuildBulkRpc and Execute build each request in the shared _memStream and
 * send it over either the stream kept from Open or one borrowed from a pool. They then read
 * packets typed H, L, E and F until a footer and a four-byte terminator. Execute decodes L packets
 * with either the DeserializationObject tree in _parents or the older dictionaries keyed by
 * property id. Footers carry batch ids, metrics and piggyback messages that can pause the
 * environment and make a request repeat.
 */
namespace DorroRio.Communication.Internal
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using DorroRio.Communication.Configuration;
    using DorroRio.Communication.Properties;
    using DorroRio.Communication.Security;
    using DorroRio.Communication.Serialization;
    using DorroRio.Diagnostics;
    using DorroRio.Extensions;
    using DorroRio.Performance;
    using DorroRio.Security;
    using DorroRio.Security.Cryptography;
    using DorroRio.Security.KeyExchange;
    using DorroRio.Security.KeyInfrastructure;
    using DorroRio.Serialization;
    using ApplicationInfo = DorroRio.Communication.Security.ApplicationInfo;

    /// <summary>
    /// EcfConnection is a connection to a remote server process using the ECF protocol.
    /// </summary>
    internal sealed class EcfConnection : InternalConnection, IDisposable
    {
        /// <summary>
        /// Sent at the start of a handshake, followed by a role suffix and the 0x1C byte:
        /// ConnectToExistingProcess adds ':R', Open adds ':W:T' or ':S:T' (plus ':P' through the
        /// wireless proxy) when sharing through an SCP, and nothing otherwise.
        /// </summary>
        internal const string ClientType = "<EPICCF>";
        /// <summary>
        /// Sent raw during the handshake and compared by ValidateProtocolVersion. The server's
        /// version must share the first two characters with this one and must not be numerically
        /// lower. Dots count as zeros there, so this value compares as 2000002.
        /// </summary>
        private const string ClientVersion = "02.00.02";

        // Sent to the server to reject an automatic key rotation.
        private const string RejectEkiAutoKeyRotationFromClient = "-1";

        /// <summary>
        /// Two zero bytes, a zero length, written by Close on a full close. CloseNoTerminateHeader
        /// is the three-byte header Close writes instead when keepDbProcessAlive is set.
        /// </summary>
        private static readonly byte[] CloseConnectionHeader = new byte[] { 0, 0 };
        private static readonly byte[] CloseNoTerminateHeader = new byte[] { 1, 0, 2 };
        /// <summary>
        /// Cached so HandleNewProperty can pick out string properties, which it registers in
        /// _stringProperties, from the other primitive types.
        /// </summary>
        private static readonly Type s_stringType = typeof(string);
        /// <summary>
        /// Shared by every instance and keyed by server host, port and shared-connection session
        /// id. Close stores this connection's ServerInfo here when it keeps the process alive and
        /// removes it on a full close. ConnectToExistingProcess reads it to skip the GetServerInfo
        /// exchange.
        /// </summary>
        private static readonly ServerInfoCache s_serverInfoCache = new ServerInfoCache();
        /// <summary>
        /// Evaluated once per process. When a debugger is attached and the environment setting does
        /// not disable this behavior, Open never uses persistent mode and
        /// GenerateClientCapabilitiesString leaves out KeepAlive.
        /// </summary>
        private static readonly bool s_DebuggerAttached = Debugger.IsAttached && !EnvironmentConfiguration.DisableEcfDebugBehavior;

        // New EKI format
        private const int EkiFormat = 1;

        /// <summary>
        /// The expected process security mode of the server the EcfConnection will connect to.
        /// </summary>
        private const int EkiMode = 1;

        /// <summary>
        /// Action invoked to mark a unit test as inconclusive.
        /// </summary>
        internal static Action AssertInconclusiveUnitTestAction;

        /// <summary>
        /// Allows a test to fail fast rather than falling back to internal trusted connection, when running on a machine without SharedConnectionProvider
        /// </summary>
        internal static Action<Exception> RethrowIfAssertInconclusiveUnitTestExceptionAction;

        /// <summary>
        /// The one buffer every request is built in; Execute and FlushResponse also read response
        /// packets into it. Each use starts at position 0 and trims the length afterwards, so it
        /// only ever holds the latest frame, and two requests on one instance must not overlap.
        /// </summary>
        private readonly MemoryStream _memStream = new MemoryStream();

        // New Deserializer members
        private readonly Dictionary<int, DeserializationObject> _parents = new Dictionary<int, DeserializationObject>();
        /// <summary>
        /// Property ids of the _parents entries, in the order their definitions arrived.
        /// FinalizeResponse walks it backwards and RemoveProperty scans it forwards from a parent,
        /// and both rely on children being listed after their parents.
        /// </summary>
        private readonly List<int> _parentsSort = new List<int>();
        /// <summary>
        /// String-typed properties registered by HandleNewProperty, keyed by id, so that a
        /// Single-store value arriving later for that id in BuildResponseFromPacket is written into
        /// the same DeserializationProperty.
        /// </summary>
        private readonly Dictionary<int, DeserializationProperty> _stringProperties = new Dictionary<int, DeserializationProperty>();

        // Old Deserializer members
        private readonly Dictionary<int, StringBuilder> _paramValues = new Dictionary<int, StringBuilder>();
        /// <summary>
        /// Legacy deserializer state filled by BuildUpResponseFromPacket. This map holds each
        /// property's decrypted name, empty for array elements; GetParentObject walks it to rebuild
        /// property paths.
        /// </summary>
        private readonly Dictionary<int, string> _paramNames = new Dictionary<int, string>();
        /// <summary>
        /// Parent id mapped to the ids of its children in arrival order, with 0 as the root.
        /// CombineObjects recurses through it and RemoveChildValues deletes whole subtrees from it.
        /// </summary>
        private readonly Dictionary<int, List<int>> _parentList = new Dictionary<int, List<int>>();
        /// <summary>
        /// The three header bytes of every defined property. Bit 0x80 of the third byte marks
        /// encrypted names and values, and the high nibble of the second byte is the store that
        /// children must match.
        /// </summary>
        private readonly Dictionary<int, byte[]> _paramFlags = new Dictionary<int, byte[]>();

        /// <summary>
        /// Holds the ECDH object whose public key is sent to the server, and CmdCrypto, the cipher
        /// for encrypted commands, names and values. Close disposes and clears CmdCrypto.
        /// </summary>
        private readonly KeyExchanger _keyExchanger = new KeyExchanger();

        private SharedConnectionProviderSettings _globalScpSettings;
        /// <summary>
        /// Taken from the environment configuration, falling back to GlobalScpSettings; it stays
        /// null for the ClientInfo constructor.
        /// </summary>
        private readonly SharedConnectionProviderSettings _scpSettings;
        private WirelessModeSettings _wirelessMode;
        /// <summary>
        /// The dedicated stream from Open, ConnectToExistingProcess or SetNetworkStream, returned
        /// by GetNetworkStream when pooled streams are off; Close clears it.
        /// </summary>
        private INetworkStream _streamFromOpen = null;
        /// <summary>
        /// Mixed into the application hash built by GetSessionHash during Open.
        /// </summary>
        private readonly string _fixedKey;
        /// <summary>
        /// Makes ProcessServerInfo use the database server's own host and port for database-side
        /// sharing instead of the IP list the server sends.
        /// </summary>
        private readonly bool _alwaysUseHostName;
        /// <summary>
        /// The property whose value segments BuildResponseFromPacket is gathering. It is converted
        /// when an element for another id arrives, or in FinalizeResponse, and it persists across
        /// packets so that a value split over packets accumulates.
        /// </summary>
        private DeserializationProperty _currentProperty = null;
        /// <summary>
        /// The last user id placed in a request header. GenerateRpcBytes and SendCommandBytes both
        /// update it, comparing it with ConnectionWrapper.UserId and ClientInfo.LoggedInUserId
        /// respectively.
        /// </summary>
        private string _previousUserId = null;
        /// <summary>
        /// True while the cached RPC headers carry a user id; NeedsNewRpcHeader then forces a
        /// rebuild on the next call.
        /// </summary>
        private bool _userIdInHeader = false;
        private bool _previousSwitchToSecuredUser = false;
        /// <summary>
        /// Inputs the cached RPC headers were built from; NeedsNewRpcHeader compares them with the
        /// current values.
        /// </summary>
        private string _previousBatchId = null;
        private string _previousServerSaveState = null;
        private bool _previousPBResponse = false;
        private string _previousPBMessage = null;
        /// <summary>
        /// Cached frame headers reused by Rpc and BuildBulkRpc until their inputs change.
        /// BuildBulkRpc overwrites byte 2 of the bulk header on every call with the call type.
        /// </summary>
        private byte[] _bulkRpcHeader = null;
        private byte[] _rpcHeader = null;
        /// <summary>
        /// Packet buffers allocated once by GenerateRpcBytes from ServerInfo.MaxPacketSize.
        /// _remainingBody also receives the response packets in Rpc and BuildBulkRpc.
        /// </summary>
        private byte[] _bulkRPCBody = null;
        private byte[] _rpcBody = null;
        private byte[] _remainingBody = null;
        /// <summary>
        /// Backing value for State. The getter reports Broken instead when the dedicated stream has
        /// been disposed.
        /// </summary>
        private ConnectionState _state;
        /// <summary>
        /// When true, each request borrows a stream from ReusableNetworkStreams and returns it
        /// after the response. ConnectToExistingProcess sets it when sharing is not on the database
        /// server, and Open sets it in persistent SCP mode.
        /// </summary>
        private bool _useReusableNetworkStreams = false;
        /// <summary>
        /// Whether this connection shares a server process. Open clears it when no enabled SCP
        /// settings allow sharing, and Close then refuses to keep the process alive.
        /// </summary>
        private bool _connShare;
        /// <summary>
        /// Only the public constructor sets this; in Open it selects persistent mode, as an ASP.NET
        /// application does.
        /// </summary>
        private readonly bool _persistent;
        /// <summary>
        /// Lets ProcessServerInfo accept a server culture flagged as incompatible instead of
        /// failing with 15137.
        /// </summary>
        private readonly bool _connDisableCultureVerify;
        /// <summary>
        /// Created lazily by Open or supplied through OverrideKeyInfrastructure; Close and Dispose
        /// dispose it.
        /// </summary>
        private IKeyInfrastructure _keyInfrastructure;
        /// <summary>
        /// Started just before a request is written and stopped by HandlePerfFooter, which turns it
        /// into the client end-to-end time in milliseconds.
        /// </summary>
        private PerformanceTimer _ecfRequestTimer = null;

        /// <summary>
        /// Initializes a new instance of the DorroRio.Communication.Internal.EcfConnection class that contains the specified information for a connection to a remote host.
        /// </summary>
        /// <param name="connectionConfiguration">Information about the server to connect to along with license information and any additional connection options.</param>
        /// <param name="connectionOptions">Options for the connection.</param>
        internal EcfConnection(EnvironmentConfig connectionConfiguration, ConnectionOptions connectionOptions, bool c)
           : this(connectionConfiguration, connectionOptions.Licensing, connectionOptions.ApplicationName, "")
        {
            // The private constructor checks host and port first, using the options' licensing and
            // application name and an empty workstation id; the options then set the behavior
            // name, the culture check and sharing.
            this.DefaultBehaviorOverrideName = connectionOptions.BehaviorConfiguration;
            this._connDisableCultureVerify = connectionOptions.DisableCultureVerify;
            this._connShare = connectionOptions.Shareable;
            this.ClientInfo.TimeZone = connectionConfiguration.TimeZone;
            // TLS preference falls back from the environment configuration to the application-wide
            // configuration, and finally to NotDefined.
            if (ConnectionConfiguration.TlsPreference != TlsPreferenceOptions.NotDefined)
            {
                this.ClientInfo.TlsPreference = ConnectionConfiguration.TlsPreference;
            }
            else if (EnvironmentConfiguration.ApplicationConnectionConfiguration.TlsPreference != TlsPreferenceOptions.NotDefined)
            {
                this.ClientInfo.TlsPreference = EnvironmentConfiguration.ApplicationConnectionConfiguration.TlsPreference;
            }
            else
            {
                this.ClientInfo.TlsPreference = TlsPreferenceOptions.NotDefined;
            }

            // CRL checking is required when either configuration asks for it; a false in one
            // cannot cancel a true in the other.
            this.ClientInfo.TlsRequireCrl = ConnectionConfiguration.TlsRequireCrl || EnvironmentConfiguration.ApplicationConnectionConfiguration.TlsRequireCrl;
        }

        internal EcfConnection(EnvironmentConfig connectionConfiguration, string behaviorConfiguration, bool connShare, CacheLicensingModel licensingModel, string applicationName)
           : this(connectionConfiguration, licensingModel, applicationName, "")
        {
            // Same setup as the option-based internal constructor with each setting passed
            // separately; nothing sets _connDisableCultureVerify here, so culture verification
            // stays on.
            this._connShare = connShare;
            this.DefaultBehaviorOverrideName = behaviorConfiguration;
            this.ClientInfo.TimeZone = connectionConfiguration.TimeZone;
            if (ConnectionConfiguration.TlsPreference != TlsPreferenceOptions.NotDefined)
            {
                this.ClientInfo.TlsPreference = ConnectionConfiguration.TlsPreference;
            }
            else if (EnvironmentConfiguration.ApplicationConnectionConfiguration.TlsPreference != TlsPreferenceOptions.NotDefined)
            {
                this.ClientInfo.TlsPreference = EnvironmentConfiguration.ApplicationConnectionConfiguration.TlsPreference;
            }
            else
            {
                this.ClientInfo.TlsPreference = TlsPreferenceOptions.NotDefined;
            }

            this.ClientInfo.TlsRequireCrl = ConnectionConfiguration.TlsRequireCrl || EnvironmentConfiguration.ApplicationConnectionConfiguration.TlsRequireCrl;
        }

        /// <summary>
        /// Initializes a new instance of the DorroRio.Communication.Internal.EcfConnection class that contains the specified information for a connection to a remote host.
        /// </summary>
        /// <param name="connectionConfiguration">Information about the server to connect to along with license information and any additional connection options.</param>
        /// <param name="connectionOptions">Options for the connection.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EcfConnection(EnvironmentConfig connectionConfiguration, ConnectionOptions connectionOptions)
            : this(connectionConfiguration, connectionOptions.Licensing, connectionOptions.ApplicationName, connectionOptions.WorkstationId)
        {
            // Unlike the internal constructors, this one also takes the workstation id, client
            // host name, persistence, and per-connection TLS and CRL overrides from the options.
            this.DefaultBehaviorOverrideName = connectionOptions.BehaviorConfiguration;
            // An empty time zone in the options falls back to the one from the environment
            // configuration.
            string timeZone = connectionOptions.TimeZone;
            if (string.IsNullOrEmpty(timeZone))
            {
                timeZone = connectionConfiguration.TimeZone;
            }

            this.ClientInfo.TimeZone = timeZone;
            // Both names empty give null; otherwise the machine name, with '/' and the remote name
            // added when a remote name is set.
            this.ClientInfo.ClientHostName = GenerateClientHostName(connectionOptions.MachineName, connectionOptions.RemoteMachineName);
            this._connShare = connectionOptions.Shareable;
            this._persistent = connectionOptions.Persistent;
            this._connDisableCultureVerify = connectionOptions.DisableCultureVerify;
            // Four-step TLS precedence: an explicit option wins, then the environment
            // configuration, then the application configuration, else NotDefined.
            if (connectionOptions.TlsPreference.HasValue)
            {
                this.ClientInfo.TlsPreference = connectionOptions.TlsPreference.Value;
            }
            else if (ConnectionConfiguration.TlsPreference != TlsPreferenceOptions.NotDefined)
            {
                this.ClientInfo.TlsPreference = ConnectionConfiguration.TlsPreference;
            }
            else if (EnvironmentConfiguration.ApplicationConnectionConfiguration.TlsPreference != TlsPreferenceOptions.NotDefined)
            {
                this.ClientInfo.TlsPreference = EnvironmentConfiguration.ApplicationConnectionConfiguration.TlsPreference;
            }
            else
            {
                this.ClientInfo.TlsPreference = TlsPreferenceOptions.NotDefined;
            }

            // An explicit CRL option replaces the configuration value outright, so false here
            // switches off a true from configuration.
            if (connectionOptions.TlsRequireCrl.HasValue)
            {
                this.ClientInfo.TlsRequireCrl = connectionOptions.TlsRequireCrl.Value;
            }
            else
            {
                this.ClientInfo.TlsRequireCrl = ConnectionConfiguration.TlsRequireCrl || EnvironmentConfiguration.ApplicationConnectionConfiguration.TlsRequireCrl;
            }
        }

        /// <summary>
        /// Shared by the public and internal constructors. It validates host name and port before
        /// anything else is stored, so an invalid configuration never yields a half-built
        /// connection.
        /// </summary>
        private EcfConnection(EnvironmentConfig connectionConfiguration, CacheLicensingModel licensingModel, string applicationName, string workstationId)
            : base(connectionConfiguration.HostName, connectionConfiguration.Port, licensingModel, applicationName, workstationId)
        {
            if (string.IsNullOrEmpty(this.HostName))
            {
                throw new ConfigurationException(
                    string.Format(Resources.EcfConnection_HostnameNotSpecified, connectionConfiguration.ParentLogicalEnvironmentId), "15023");
            }

            // Port 0, negative ports and anything above 65535 fail with code 15026, naming the
            // logical environment.
            if (this.Port < 1 || this.Port > 65535)
            {
                throw new ConfigurationException(
                    string.Format(Resources.EcfConnection_PortIsInvalid, connectionConfiguration.ParentLogicalEnvironmentId), "15026");
            }

            this.ConnectionConfiguration = connectionConfiguration;
            this._fixedKey = connectionConfiguration.FixedKey;
            this._alwaysUseHostName = connectionConfiguration.AlwaysUseHostName;
            // Per-environment SCP settings win; otherwise GlobalScpSettings supplies the
            // application-wide settings or an empty default, so _scpSettings is never null after
            // this constructor.
            this._scpSettings = connectionConfiguration.SharedConnectionProvider ?? GlobalScpSettings;
            this.ClientInfo.ProxyEnabled = connectionConfiguration.ProxyEnabled;
            this.ClientInfo.DefaultCommandTimeout = connectionConfiguration.CommandTimeoutSeconds;
            this.ClientInfo.ServerIdentifierForEki = connectionConfiguration.ParentLogicalEnvironmentId;

            // If SharedConnectionProvider/WirelessProxyClientPort is set in EnvironmentsConfig,
            // use that setting instead of the one from config file.
            if (connectionConfiguration.SharedConnectionProvider != null)
            {
                // WirelessMode loads the application-wide settings object on first use, and this
                // assignment sets the local proxy port on that object.
                this.WirelessMode.LocalProxyPort = connectionConfiguration.SharedConnectionProvider.WirelessProxyClientPort;
            }
        }

        /// <summary>
        /// Builds a connection from an existing ClientInfo and always marks it shareable. The
        /// private constructor's host and port checks do not run, and _scpSettings stays null.
        /// </summary>
        internal EcfConnection(ClientInfo clientInfo)
         : base(clientInfo)
        {
            this._connShare = true;
        }

        /// <summary>
        /// Attaches to a server process kept alive for sharing, using the session id, keys and
        /// addresses already in ClientInfo. When sharing runs on the database server, it opens a
        /// new stream to the sharing port and runs a shortened handshake; otherwise it switches to
        /// pooled streams. It then reuses the cached ServerInfo, or fetches one with GetServerInfo
        /// and a new key exchange and caches it.
        /// </summary>
        internal override void ConnectToExistingProcess()
        {
            //Setup TCP Information
            ClientInfo ci = this.ClientInfo;
            // A hit means an earlier Close kept this process alive and stored its ServerInfo, so
            // the key exchange below can be skipped.
            ServerInfo si = s_serverInfoCache[ci.ServerHostName, ci.ServerPort, ci.SharedConnectionSessionId];
            IEDBCommCryptWrapper stringCrypto = null;

            // The key/IV string cipher is only created on Windows. Elsewhere, every path that
            // needs it calls ThrowAesEncryptionOnlyException instead.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                stringCrypto = CryptoFactory.Create(this.ClientInfo.EncryptionKey, this.ClientInfo.EncryptionIV);
            }

            // Without database-side sharing, each later request borrows a pooled stream through
            // the SCP, so no stream is opened here.
            if (!ci.ConnShareOnDB)
            {
                this._useReusableNetworkStreams = true;
            }
            else
            {
                var buffer = new byte[256];
                // The comma-separated IP list saved by ProcessServerInfo, or the single SCP host
                // name when the list is empty, is passed to the stream factory together with the
                // database host name and the sharing port.
                string ipList = this.ClientInfo.SharedConnIPList;
                if (string.IsNullOrEmpty(ipList))
                {
                    ipList = this.ClientInfo.ScpHostName;
                }

                INetworkStream networkStream = NetworkStreamFactory.Create(this.ClientInfo.ServerHostName, this.ClientInfo.ScpPort, this.ClientInfo.DefaultCommandTimeout, "", ipList);
                long endTime = this.GetEndTime();
                // The listener first sends one byte. Anything but the character '1' means the port
                // does not belong to a shared-connection provider and fails with code 15200.
                networkStream.Read(buffer, 0, 1, endTime);
                if (buffer[0] != '1')
                {
                    throw new EcfConnectionException(
                        string.Format(Resources.ReusableNetworkStream_HostIsNotSCP, this.ClientInfo.ScpHostName, this.ClientInfo.ScpPort.ToString()),
                        this.ClientInfo.ServerHostName,
                        this.ClientInfo.ScpPort,
                        this.ServerInfo.ProcessId,
                        "15200");
                }

                // The ':R' client-type suffix and the length-prefixed session id are sent, in that
                // order, before the client version.
                this.WriteString(ClientType + ":R\u001C", networkStream);
                this.WriteStringWithLength(this.ClientInfo.SharedConnectionSessionId, networkStream, buffer);

                // Get protocol version
                this.ClientInfo.RemoteAddress = networkStream.RemoteAddress;
                this.ClientInfo.LocalAddress = networkStream.LocalAddress;

                this.WriteString(ClientVersion, networkStream);

                // Like every ReadHandshakeData call, this fails with the server's text when the
                // frame starts with a non-zero error length.
                int len = this.ReadHandshakeData(buffer, endTime, networkStream);
                string protocolVersion = Encoding.GetString(buffer, 0, len);

                if (string.IsNullOrEmpty(protocolVersion))
                {
                    throw new EcfConnectionException(Resources.EcfConnection_UnableToGetProtocolVersion, networkStream.HostName, networkStream.Port, this.ServerInfo.ProcessId, "15202");
                }

                // The next frame must be exactly one byte, the TLS flag; any other length closes
                // the stream and fails with 15205.
                len = this.ReadHandshakeData(buffer, endTime, networkStream);
                if (len != 1)
                {
                    networkStream.Close();
                    throw new EcfConnectionException(Resources.EcfConnection_ErrorDuringHandshake, this.HostName, this.Port, this.ServerInfo.ProcessId, "15205");
                }

                Encoding.GetString(buffer, 0, len);
                // The TLS flag is compared with the character '1'. Setting TransportLayerSecurity
                // switches the stream to TLS, after which one frame is read and discarded.
                bool tlsHandshake = buffer[0] == '1';
                if (tlsHandshake)
                {
                    networkStream.TlsRequireCrl = this.ClientInfo.TlsRequireCrl;
                    networkStream.TransportLayerSecurity = true;
                    this.ReadHandshakeData(buffer, endTime, networkStream);
                }
                else if (ci.TlsPreference == TlsPreferenceOptions.Required)
                {
                    // A server that declines TLS is only accepted when the preference is not
                    // Required.
                    throw new EcfConnectionException(Resources.EcfConnection_ConnectionExpectedTLSNegotiationToSucceed, this.HostName, this.Port, this.ServerInfo.ProcessId, "15126");
                }

                // get server key
                len = this.ReadHandshakeData(buffer, endTime, networkStream);
                // An empty key frame closes the stream and fails with 15208.
                if (len < 1)
                {
                    networkStream.Close();
                    throw new EcfConnectionException(Resources.EcfConnection_UnableToGetServerKey, this.HostName, this.Port, this.ServerInfo.ProcessId, "15208");
                }

                string sessionKey = Encoding.GetString(buffer, 0, len);

                // send application auth handshake
                string client0AuthHash;

                // With no secondary handshake key, the session key is encrypted with the
                // Windows-only key/IV cipher. With one, it is AES-256 encrypted under the
                // Base64-decoded key with a null IV argument, and the resulting Base64 text is
                // sent as proof.
                if (string.IsNullOrEmpty(this.ClientInfo.SecondaryHandshakeKey))
                {
                    if (stringCrypto != null)
                    {
                        client0AuthHash = stringCrypto.Encrypt(sessionKey);
                    }
                    else
                    {
                        // ThrowAesEncryptionOnlyException always throws, so this empty assignment
                        // only satisfies definite assignment.
                        client0AuthHash = "";
                        this.ThrowAesEncryptionOnlyException();
                    }
                }
                else
                {
                    client0AuthHash = AES.Aes256EncryptBase64(sessionKey, Convert.FromBase64String(this.ClientInfo.SecondaryHandshakeKey), null);
                }

                this.WriteStringWithLength(client0AuthHash, networkStream, buffer);

                bool isAuthorized;

                // A read failure here is reported as an unauthorized client (15211), with the
                // original exception kept as the inner exception.
                try
                {
                    len = this.ReadHandshakeData(buffer, endTime, networkStream);
                }
                catch (Exception ex)
                {
                    throw new EcfConnectionException(string.Format(Resources.EcfConnection_UnathorizedClient, ApplicationInfo.Current.ApplicationName), this.HostName, this.Port, this.ServerInfo.ProcessId, ex, "15211");
                }

                // Unlike the TLS flag, the authorization flag is the byte value 1, not the
                // character '1'.
                isAuthorized = buffer[0] == 1;

                if (!isAuthorized)
                {
                    networkStream.Close();
                    throw new EcfConnectionException(string.Format(Resources.EcfConnection_UnathorizedClient, ApplicationInfo.Current.ApplicationName), this.HostName, this.Port, this.ServerInfo.ProcessId, "15211");
                }

                // The authorized stream becomes this connection's dedicated stream, which
                // GetNetworkStream returns for later requests.
                this._streamFromOpen = networkStream;
            }

            // Cache miss: GetServerInfo runs over this connection and carries the client's ECDH
            // public key and curve, so that the response can complete the key exchange.
            if (si == null)
            {
                var keyExchangeData = new CommandValues<string, int>();
                // ECDH failures are not thrown here. They are recorded on the key exchanger, the
                // request goes out with empty key data, and the key exchanger's own
                // ValidateKeyExchange runs afterwards.
                try
                {
                    if (this._keyExchanger.KeyExchange == null)
                    {
                        this._keyExchanger.KeyExchange = ECDiffieHellmanFactory.GetKeyObj();
                    }

                    keyExchangeData.Value1 = this._keyExchanger.KeyExchange.PublicKey;
                    keyExchangeData.Value2 = this._keyExchanger.KeyExchange.Curve;
                }
                catch (Exception exKeyExc)
                {
                    this._keyExchanger.KeyExchangeErr = "Client failed to initialize ECDH object.";
                    this._keyExchanger.KeyExchangeException = exKeyExc;
                }

                // Partner object needed for key exchange
                si = new ServerInfo();
                var cmdGetServerInfo = new Command<CommandValues<string, int>, ServerInfo>("DorroRio.Control.GetServerInfo");
                cmdGetServerInfo.Request = keyExchangeData;
                cmdGetServerInfo.Response = si;
                // Execute runs VerifyConnectionState, so State must already be Open or Executing.
                // It reads the current this.ServerInfo for the packet limit and the
                // encrypted-command lookup; si is only assigned to it at the end of this method.
                this.Execute(cmdGetServerInfo, null);

                // Checks the key exchange result in si against the ClientInfo key and IV.
                this._keyExchanger.ValidateKeyExchange(this, si, si.EncryptionMode, this.ClientInfo.EncryptionKey, this.ClientInfo.EncryptionIV, true);
                si.BuildEncryptedCommandDict();
                // Cached under the same key used for the lookup above, so the next attachment to
                // this session takes the else branch and skips GetServerInfo.
                s_serverInfoCache[ci.ServerHostName, ci.ServerPort, ci.SharedConnectionSessionId] = si;
            }
            else
            {
                // Cache hit. With new-mode encryption the command cipher is rebuilt from the
                // secret key stored in the cached ServerInfo; old mode reuses the Windows-only
                // key/IV cipher, or throws where it does not exist.
                if (si.EncryptionMode == EncryptionMode.New)
                {
                    this._keyExchanger.CmdCrypto = CryptoFactory.Create(si.SecretKey);
                }
                else
                {
                    if (stringCrypto != null)
                    {
                        this._keyExchanger.CmdCrypto = stringCrypto;
                    }
                    else
                    {
                        this.ThrowAesEncryptionOnlyException();
                    }
                }
            }

            this.ServerInfo = si;
        }

        /// <summary>
        /// Gets the environment configuration of this connection.
        /// </summary>
        internal EnvironmentConfig ConnectionConfiguration { get; private set; }

        /// <summary>
        /// Gets name of default override in application's connections configuration file
        /// </summary>
        internal string DefaultBehaviorOverrideName { get; private set; }

        /// <summary>
        /// Gets client's message to Piggyback to the DB server connection.
        /// </summary>
        private string PiggybackMessageToServer { get; set; }

        /// <summary>
        /// Gets the global scp settings from connection configuration file.
        /// </summary>
        private SharedConnectionProviderSettings GlobalScpSettings
        {
            // Loaded once per instance. A ConfigurationException while reading the application
            // configuration yields default settings instead of failing the constructor.
            get
            {
                if (this._globalScpSettings == null)
                {
                    try
                    {
                        this._globalScpSettings = EnvironmentConfiguration.ApplicationConnectionConfiguration.SharedConnectionProvider
                                                  ?? new SharedConnectionProviderSettings();
                    }
                    catch (ConfigurationException)
                    {
                        this._globalScpSettings = new SharedConnectionProviderSettings();
                    }
                }

                return this._globalScpSettings;
            }
        }

        private WirelessModeSettings WirelessMode
        {
            // Loaded from the application configuration on first use. The value may be null, which
            // Open checks before reading Enabled.
            get
            {
                if (this._wirelessMode == null)
                {
                    this._wirelessMode = EnvironmentConfiguration.ApplicationConnectionConfiguration.WirelessMode;
                }

                return this._wirelessMode;
            }
        }

        /// <summary>
        /// Checks to see if there is a need for a new message RpcByteBuilder
        /// </summary>
        /// <returns>Whether a new message RpcByteBuilder creation is needed</returns>
        private bool NeedsNewRpcHeader(string serverSaveState)
        {
            // Any difference from the values the cached headers were built with forces a rebuild.
            // _userIdInHeader alone also forces one, so pooled connections, which always carry the
            // user id, rebuild on every call. Example: after a call that sent SAVE,
            // _previousServerSaveState is "SAVE"; the next call's empty state differs, so the
            // header is rebuilt again without it. A pending piggyback message is not compared
            // here.
            return this._previousBatchId != ConnectionWrapper.BatchId
                    || this._previousUserId != ConnectionWrapper.UserId   // Check UserId everytime for pooled instance.
                    || this._userIdInHeader
                    || this._previousSwitchToSecuredUser != ConnectionWrapper.SwitchToSecuredUser
                    || this._previousServerSaveState != serverSaveState
                    || this._previousPBResponse != (this.PiggybackResponseReceived != null);
        }

        /// <summary>
        /// Creates the Rpc headers according to the ECF protocol
        /// </summary>
        private void GenerateRpcBytes(string serverSaveState, bool generateBulkHeader, bool generateRpcHeader, string instrumentationHeader)
        {
            // Buffers are allocated once from the server's MaxPacketSize: with the default 32000,
            // the RPC body holds 32031 bytes and the two others 32016. The first call always
            // builds the RPC header, whatever the caller asked for.
            if (this._rpcBody == null)
            {
                this._rpcBody = new byte[this.ServerInfo.MaxPacketSize + 29 + 2];  // extra two is for length of body
                int remainingBodyLength = this.ServerInfo.MaxPacketSize + 16;
                this._remainingBody = new byte[remainingBodyLength];
                this._bulkRPCBody = new byte[remainingBodyLength];
                generateRpcHeader = true;
            }

            // Records the inputs of this build so NeedsNewRpcHeader can detect changes;
            // _previousPBMessage also lets BuildBulkRpc notice a new piggyback message.
            this._previousBatchId = ConnectionWrapper.BatchId;
            this._previousSwitchToSecuredUser = ConnectionWrapper.SwitchToSecuredUser;
            this._previousServerSaveState = serverSaveState;
            this._previousPBResponse = this.PiggybackResponseReceived != null;
            this._previousPBMessage = this.PiggybackMessageToServer;

            byte[] batchIdForRpc = null;
            byte[] userIdForRpc = null;
            byte[] secureUserForRpc = null;
            byte[] serverSaveStateForRpc = null;
            byte[] piggybackResponseForRpc = null;
            byte[] piggybackMessageForRpc = null;
            byte[] instrumentationHeaderRpc = null;

            // neededLength sums the element bytes and headerCount counts the elements. A header
            // needs two length bytes per element plus three leading bytes: two for the total
            // length and one for the call type.
            int neededLength = 0;
            int headerCount = 0;

            // Every element is a one-letter tag followed by its value. The batch id element is
            // always present; with no batch id it is just the tag.
            batchIdForRpc = Encoding.GetBytes("B" + this._previousBatchId);
            neededLength += batchIdForRpc.Length;
            headerCount++;

            // Pooled connections send the user id every time, others only when it changed since
            // the last header; _userIdInHeader records which case applied, for NeedsNewRpcHeader.
            if (this.IsPooled || this._previousUserId != ConnectionWrapper.UserId)
            {
                this._previousUserId = ConnectionWrapper.UserId;
                this._userIdInHeader = true;
                userIdForRpc = Encoding.GetBytes("U" + this._previousUserId);
                neededLength += userIdForRpc.Length;
                headerCount++;
            }
            else
            {
                this._userIdInHeader = false;
            }

            if (this._previousSwitchToSecuredUser)
            {
                secureUserForRpc = Encoding.GetBytes("W1");
                neededLength += secureUserForRpc.Length;
                headerCount++;
            }

            if (!string.IsNullOrEmpty(this._previousServerSaveState))
            {
                serverSaveStateForRpc = Encoding.GetBytes("s" + this._previousServerSaveState);
                neededLength += serverSaveStateForRpc.Length;
                headerCount++;
            }

            if (this._previousPBResponse)
            {
                piggybackResponseForRpc = Encoding.GetBytes("p1");
                neededLength += piggybackResponseForRpc.Length;
                headerCount++;
            }

            if (!string.IsNullOrEmpty(this._previousPBMessage))
            {
                piggybackMessageForRpc = Encoding.GetBytes("P" + this._previousPBMessage);
                neededLength += piggybackMessageForRpc.Length;
                headerCount++;
                // The piggyback message is sent once. Clearing it means the next comparison in
                // BuildBulkRpc sees it gone. Only the bulk header carries it; the RPC header below
                // subtracts it again.
                this.PiggybackMessageToServer = null;
            }

            // The instrumentation element is always present, with the value 0 when the caller has
            // none.
            if (!string.IsNullOrEmpty(instrumentationHeader))
            {
                instrumentationHeaderRpc = Encoding.GetBytes("H" + instrumentationHeader);
                neededLength += instrumentationHeaderRpc.Length;
                headerCount++;
            }
            else
            {
                instrumentationHeaderRpc = Encoding.GetBytes("H0");
                neededLength += instrumentationHeaderRpc.Length;
                headerCount++;
            }

            if (generateBulkHeader)
            {
                // Example: an empty batch id ("B") and no instrumentation ("H0") give neededLength
                // 3 and headerCount 2. The array is then 3 + 3 + 4 = 10 bytes and the length
                // written at index 0 is 8. Index 2 is left for BuildBulkRpc's call type.
                this._bulkRpcHeader = new byte[3 + neededLength + (2 * headerCount)];
                int index = 3;
                this.AddToRPCHeader(this._bulkRpcHeader, batchIdForRpc, ref index);

                if (userIdForRpc != null)
                {
                    this.AddToRPCHeader(this._bulkRpcHeader, userIdForRpc, ref index);
                }

                if (secureUserForRpc != null)
                {
                    this.AddToRPCHeader(this._bulkRpcHeader, secureUserForRpc, ref index);
                }

                if (serverSaveStateForRpc != null)
                {
                    this.AddToRPCHeader(this._bulkRpcHeader, serverSaveStateForRpc, ref index);
                }

                if (piggybackResponseForRpc != null)
                {
                    this.AddToRPCHeader(this._bulkRpcHeader, piggybackResponseForRpc, ref index);
                }

                if (piggybackMessageForRpc != null)
                {
                    this.AddToRPCHeader(this._bulkRpcHeader, piggybackMessageForRpc, ref index);
                }

                if (instrumentationHeaderRpc != null)
                {
                    this.AddToRPCHeader(this._bulkRpcHeader, instrumentationHeaderRpc, ref index);
                }

                // don't include piece of data that specifies the length of itself in that length
                this.SetLength(this._bulkRpcHeader, this._bulkRpcHeader.Length - 2, 0);

                // add the one byte header of the body (1 = bulk, 2 = normal)
                this._bulkRPCBody[2] = 1;
            }

            // The RPC header uses the same element layout as the bulk header, minus the piggyback
            // message.
            if (generateRpcHeader)
            {
                if (piggybackMessageForRpc != null)
                {
                    neededLength -= piggybackMessageForRpc.Length;
                    headerCount--;
                }

                this._rpcHeader = new byte[3 + neededLength + (2 * headerCount)];
                int index = 2;

                // header type for regular connections is always 4
                this._rpcHeader[index++] = 4;

                this.AddToRPCHeader(this._rpcHeader, batchIdForRpc, ref index);

                if (userIdForRpc != null)
                {
                    this.AddToRPCHeader(this._rpcHeader, userIdForRpc, ref index);
                }

                if (secureUserForRpc != null)
                {
                    this.AddToRPCHeader(this._rpcHeader, secureUserForRpc, ref index);
                }

                if (serverSaveStateForRpc != null)
                {
                    this.AddToRPCHeader(this._rpcHeader, serverSaveStateForRpc, ref index);
                }

                if (piggybackResponseForRpc != null)
                {
                    this.AddToRPCHeader(this._rpcHeader, piggybackResponseForRpc, ref index);
                }

                if (instrumentationHeaderRpc != null)
                {
                    this.AddToRPCHeader(this._rpcHeader, instrumentationHeaderRpc, ref index);
                }

                // don't include piece of data that specifies the length of itself in that length
                this.SetLength(this._rpcHeader, this._rpcHeader.Length - 2, 0);

                // add the one byte header of the body (1 = bulk, 2 = normal)
                if (this._rpcBody[2] != 1)
                {
                    // This fixed preamble fills indexes 2 to 28 of the RPC body and sets index 2
                    // to 1, so the check above lets it be written only once per buffer; Rpc then
                    // places the code from index 29. Two four-byte integer fields in it go through
                    // EndianEncode to follow the server's byte order.
                    this._rpcBody[2] = 0x01;
                    this._rpcBody[3] = 0x02;
                    this._rpcBody[4] = 0x10;
                    this._rpcBody[5] = 0x00;
                    this._rpcBody[6] = 0x01;
                    this._rpcBody[7] = 0x00;
                    this._rpcBody[8] = 0x00;
                    this._rpcBody[9] = 0x00;

                    // endian encode 6
                    this.EndianEncode(this._rpcBody, 6, 4);

                    this._rpcBody[10] = 0x00;
                    this._rpcBody[11] = 0x00;
                    this._rpcBody[12] = 0x00;
                    this._rpcBody[13] = 0x00;
                    this._rpcBody[14] = 0x07;
                    this._rpcBody[15] = 0x52;
                    this._rpcBody[16] = 0x65;
                    this._rpcBody[17] = 0x71;
                    this._rpcBody[18] = 0x75;
                    this._rpcBody[19] = 0x65;
                    this._rpcBody[20] = 0x73;
                    this._rpcBody[21] = 0x74;
                    this._rpcBody[22] = 0x00;
                    this._rpcBody[23] = 0x00;
                    this._rpcBody[24] = 0x00;
                    this._rpcBody[25] = 0x01;
                    this._rpcBody[26] = 0x00;
                    this._rpcBody[27] = 0x00;
                    this._rpcBody[28] = 0x00;

                    // endian encode 25
                    this.EndianEncode(this._rpcBody, 25, 4);
                }
            }
        }

        /// <summary>
        /// Sends code plus string arguments as one bulk RPC and returns the string results,
        /// concatenated. Arguments are split across packets of at most min(MaxPacketSize,
        /// MaxCacheString) bytes and can be encrypted with the command cipher. The whole call
        /// repeats while a footer reports the environment paused.
        /// </summary>
        internal override bool BuildBulkRpc(
            string executingCode, out string result, string instrumentationHeader, bool encrypted, params string[] args)
        {
            // The incoming state is either Open or Executing. The finally block restores it,
            // unless a failure has left the connection Broken.
            ConnectionState state = this.VerifyConnectionState();

            // Encrypted bulk calls need the EncryptedBulk capability that Open reads from the
            // server.
            if (encrypted && !this.ServerInfo.EncryptedBulkRPCSupport)
            {
                throw new EcfConnectionException(
                    Resources.EcfConnection_EncryptedCommandNotSupported, this.HostName, this.Port, this.ServerInfo.ProcessId);
            }

            using (TraceWriter.StartBlock(typeof(EcfConnection), "BuildBulkRpc"))
            {
                // Only the text before the first '(' is traced, so argument values in the code do
                // not reach the trace.
                TraceWriter.WriteProperty("Executing Code", executingCode.Split('(')[0]);

                try
                {
                    this.State = ConnectionState.Executing;
                    if (this.CommandHistory != null)
                    {
                        this.CommandHistory.Log(executingCode);
                    }

                    // Check to see if a new header must be generated.
                    string serverSaveState = this.GetServerSaveState();
                    // With InstrumentOnlyLastCall, the bulk header is rebuilt on every call so
                    // that each call carries its own instrumentation header. Otherwise it is
                    // rebuilt only when its inputs or the pending piggyback message changed.
                    if (this.ClientInfo.InstrumentationSettings.HasFlag(InstrumentationSettings.InstrumentOnlyLastCall))
                    {
                        this.GenerateRpcBytes(serverSaveState, true, false, instrumentationHeader);
                    }
                    else if (this.NeedsNewRpcHeader(serverSaveState))
                    {
                        this.GenerateRpcBytes(serverSaveState, true, true, instrumentationHeader);
                    }
                    else if (this._previousPBMessage != this.PiggybackMessageToServer)
                    {
                        this.GenerateRpcBytes(serverSaveState, true, false, instrumentationHeader);
                    }

                    // set RpcCall type based on encrypted and bulkRPCv2
                    if (encrypted)
                    {
                        // The call type sits in byte 2 of the cached header and is overwritten on
                        // every call: 7 for encrypted, 5 for the v2 layout, 3 for the original
                        // layout.
                        this._bulkRpcHeader[2] = 7;
                    }
                    else
                    {
                        if (this.ClientInfo.BulkRPCv2)
                        {
                            this._bulkRpcHeader[2] = 5;
                        }
                        else
                        {
                            this._bulkRpcHeader[2] = 3;
                        }
                    }

                    // calculate packet limit
                    bool needMoreData = false;
                    string pauseMessage = "";
                    // The packet limit is the smaller of the server's packet size and its string
                    // limit; ProcessServerInfo defaults both to 32000 when they cannot be parsed.
                    int maxPacketSize = this.ServerInfo.MaxPacketSize;
                    if (maxPacketSize > this.ServerInfo.MaxCacheString)
                    {
                        maxPacketSize = this.ServerInfo.MaxCacheString;
                    }

                    if (this.ClientInfo.BulkRPCv2)
                    {
                        // In the v2 layout the code travels as the first argument, so it can be
                        // split like any other argument. The caller's array is copied, not
                        // changed.
                        string[] oldArgs = args;
                        args = new string[oldArgs.Length + 1];
                        oldArgs.CopyTo(args, 1);
                        args[0] = executingCode;
                    }

                    do
                {
                    int index = 0;

                    // The original layout writes the code as one length-prefixed field after the
                    // marker at index 2. Code longer than the packet limit therefore cannot be
                    // split and is rejected.
                    if (!this.ClientInfo.BulkRPCv2)
                    {
                        byte[] codeBytes = Encoding.GetBytes(executingCode);
                        if (codeBytes.Length > maxPacketSize)
                        {
                            throw new ArgumentException(
                                string.Format(Resources.EcfConnection_BulkRPCLength, codeBytes.Length.ToString(), maxPacketSize));
                        }

                        index = 3;
                        this.AddToRPCBody(this._bulkRPCBody, codeBytes, ref index);
                    }
                    else
                    {
                        // In v2 the arguments start right after the two length bytes.
                        index = 2;
                    }

                    long endTime = this.GetEndTime();
                    INetworkStream networkStream = this.GetNetworkStream();

                    // The frame is assembled in _memStream: the cached header, one or more body
                    // packets, then a zero length.
                    this._memStream.Position = 0;
                    this._memStream.Write(this._bulkRpcHeader, 0, this._bulkRpcHeader.Length);

                    int leftToSend = 0;
                    byte[] bodyToUse = this._bulkRPCBody;
                    foreach (string arg in args)
                    {
                        // leftToSend counts the characters of this argument still to send. A split
                        // piece reduces it, and the final piece sets it to 0.
                        leftToSend = arg.Length;
                        int lenToEncodealtBinary = leftToSend;
                        byte[] altBinary = null; // Hold encrypted arg or only the arg's serialized property string.
                        bool splitProperty = false;
                        int startArgIndex = 0; // start position in arg where we began encrypting the substring which serializes this param.
                        int numArgCharsEncrypted = 0; // number of chars in arg which were serialized by this param.
                        do
                        {
                            // Start a new packet when there is no room left or when a property is split across packets.
                            if (index + 9 > maxPacketSize || splitProperty)
                            {
                                // Closing a packet writes its length, index minus the two length
                                // bytes, at its start. Later packets reuse _remainingBody from
                                // index 2, so each earlier packet must already be copied into
                                // _memStream.
                                this.SetLength(bodyToUse, index - 2, 0);
                                this._memStream.Write(bodyToUse, 0, index);

                                bodyToUse = this._remainingBody;
                                index = 2;
                            }

                            // When encrypting, the space test uses the encrypted length, since
                            // that is what occupies the packet.
                            int lenWouldBeEncrypted = encrypted ?
                                this._keyExchanger.CmdCrypto.GetEncryptedLength(arg.Length - startArgIndex) :
                                arg.Length - startArgIndex;

                            // Example, unencrypted with limit 100: an 80-character argument at
                            // index 50 does not fit. So 100 - 50 - 3 = 47 characters go here, the
                            // 3 bytes being length and flag. leftToSend drops to 33 and
                            // splitProperty forces a new packet, where the other 33 characters fit
                            // from index 2 with flag 1.
                            if (index + lenWouldBeEncrypted > maxPacketSize)  // Param too big for remaining space in packet.
                            {
                                numArgCharsEncrypted = maxPacketSize - index - 3;
                                if (encrypted)
                                {
                                    // Get number of chars that fit in this much encrypted space.
                                    numArgCharsEncrypted = this._keyExchanger.CmdCrypto.GetMaxCharsForEncryptedLength(numArgCharsEncrypted);
                                    // Clamped so that an argument which nearly fits is not read
                                    // past its end.
                                    numArgCharsEncrypted = Math.Min(numArgCharsEncrypted, arg.Length - startArgIndex);

                                    altBinary = Encoding.GetBytes(
                                        this._keyExchanger.CmdCrypto.Encrypt(arg.Substring(startArgIndex, numArgCharsEncrypted)));
                                }
                                else
                                {
                                    // Serialized param is too long to fit in packet. We need to split it across packets.
                                    altBinary = Encoding.GetBytes(arg.Substring(startArgIndex, numArgCharsEncrypted));
                                }

                                leftToSend -= numArgCharsEncrypted;
                                lenToEncodealtBinary = altBinary.Length;
                                splitProperty = true;
                            }
                            else
                            {
                                if (encrypted)
                                {
                                    altBinary = Encoding.GetBytes(this._keyExchanger.CmdCrypto.Encrypt(arg.Substring(startArgIndex)));
                                }
                                else
                                {
                                    altBinary = Encoding.GetBytes(arg.Substring(startArgIndex));
                                }

                                lenToEncodealtBinary = altBinary.Length;
                                leftToSend = 0;
                                splitProperty = false;
                            }

                            // When the cipher cannot fit even one character into the space left,
                            // nothing is written; splitProperty then only makes the next pass
                            // start a new packet.
                            if (!splitProperty || numArgCharsEncrypted > 0)
                            {
                                this.SetLength(bodyToUse, lenToEncodealtBinary, index);
                                index = index + 2;

                                // The flag byte is 0 for an argument's first piece and 1 for each
                                // continuation.
                                bodyToUse[index++] = (byte)(startArgIndex == 0 ? 0 : 1);
                                Array.Copy(altBinary, 0, bodyToUse, index, lenToEncodealtBinary);

                                index += lenToEncodealtBinary;
                                startArgIndex += numArgCharsEncrypted; // only changes for split params
                            }
                        } while (leftToSend > 0);
                    }

                    // Write packet for remainder.
                    this.SetLength(bodyToUse, index - 2, 0);
                    this._memStream.Write(bodyToUse, 0, index);

                        // Write a 0 length param to end request.
                    bodyToUse[0] = 0;
                    bodyToUse[1] = 0;
                    this._memStream.Write(bodyToUse, 0, 2);

                    // update memStream length
                    this._memStream.SetLength(this._memStream.Position);

                    // ensure the request timer is only reflecting the last connection to server
                    this._ecfRequestTimer = PerformanceTimer.StartNewTimer();

                    // _memStream was trimmed to its current position above, so bytes left over
                    // from a longer earlier request are not sent.
                    networkStream.Write(this._memStream);

                    // Every reply starts with four bytes. The first two are an error length,
                    // non-zero only when the server sends error text instead of packets; the other
                    // two are the length of the first packet.
                    networkStream.Read(this._remainingBody, 0, 4, endTime);

                    index = 0;
                    int packetLength = this.GetLengthFromBuffer(this._remainingBody, ref index);
                    // A non-zero error length means error text follows; the stream is closed and
                    // the text reported as an unexpected error.
                    if (packetLength > 0)
                    {
                        this.EnsureBufferFits(this._remainingBody, 4, packetLength - 2, networkStream);
                        networkStream.Read(this._remainingBody, 4, packetLength - 2, endTime);
                        this.EndianEncode(this._remainingBody, 0, 2);
                        string response = Encoding.GetString(this._remainingBody, 2, packetLength);
                        networkStream.Close();
                        throw new EcfConnectionException(
                            string.Format(Resources.EcfConnection_UnexpectedError, response),
                            this.HostName,
                            this.Port,
                            this.ServerInfo.ProcessId);
                    }

                    packetLength = this.GetLengthFromBuffer(this._remainingBody, ref index);

                    bool firstPacket = true;

                    var results = new List<string>();
                    int pos = 0;
                    while (true)
                    {
                        // EnsureBufferFits closes the stream and throws if the packet length would
                        // overrun _remainingBody.
                        this.EnsureBufferFits(this._remainingBody, 0, packetLength, networkStream);
                        networkStream.Read(this._remainingBody, 0, packetLength, endTime);
                        byte[] currentPacket = this._remainingBody;
                        // In result packets, values start at offset 26 in the first packet and at
                        // 8 in later ones. Each value is a two-byte length and the text, followed
                        // by 7 bytes the loop skips. Example: a value of length 5 at pos 26 is
                        // read from 28 to 32, and the next value starts at 28 + 5 + 7 = 40.
                        if (currentPacket[0] == 'L')
                        {
                            pos = firstPacket ? 26 : 8;
                            while (pos < packetLength)
                            {
                                int length = this.GetLengthFromBuffer(currentPacket, ref pos);
                                string propString = Encoding.GetString(currentPacket, pos, length);

                                // Encrypted results are decrypted one value at a time, before
                                // joining.
                                if (encrypted)
                                {
                                    propString = this._keyExchanger.CmdCrypto.Decrypt(propString);
                                }

                                results.Add(propString);
                                pos += length + 7;
                            }
                        }
                        else if (currentPacket[0] == 'E')
                        {
                            // HandleErrorPacket always throws, draining the rest of the response
                            // first unless the server's termination value says otherwise.
                            this.HandleErrorPacket(currentPacket, packetLength, 1, null, endTime, networkStream);
                        }
                        else if (currentPacket[0] == 'F')
                        {
                            // A footer is followed by four zero bytes, which are read before the
                            // footer's batch id, metrics and piggyback entries are handled; the
                            // footer ends the packet loop.
                            this.ReadTerminatingPacket(networkStream);
                            pos = 1;
                            this.HandleFooterPacket(packetLength, currentPacket, ref pos, ref needMoreData, ref pauseMessage);
                            break;
                        }

                        // After each non-footer packet, the same four-byte prefix of error length
                        // and packet length comes before the next packet.
                        networkStream.Read(this._remainingBody, 0, 4, endTime);
                        index = 0;
                        packetLength = this.GetLengthFromBuffer(this._remainingBody, ref index);
                        if (packetLength > 0)
                        {
                            this.EnsureBufferFits(this._remainingBody, 4, packetLength - 2, networkStream);
                            networkStream.Read(this._remainingBody, 4, packetLength - 2, endTime);
                            string response = Encoding.GetString(this._remainingBody, 2, packetLength);
                            networkStream.Close();
                            throw new EcfConnectionException(
                                string.Format(Resources.EcfConnection_UnexpectedError, response),
                                this.HostName,
                                this.Port,
                                this.ServerInfo.ProcessId);
                        }

                        packetLength = this.GetLengthFromBuffer(this._remainingBody, ref index);
                        firstPacket = false;
                    }

                    // Pieces are joined with no separator.
                    result = string.Join(string.Empty, results);

                    // A pooled stream goes back to the pool as soon as the response is read; a
                    // dedicated stream stays open.
                    if (this._useReusableNetworkStreams)
                    {
                        ReusableNetworkStreams.ReturnToPool(networkStream);
                        networkStream = null;
                    }

                    // Handle footer data that we got back.
                    if (needMoreData)
                    {
                        // HandlePause blocks until the environment resumes, or throws. The do loop
                        // then sends the whole request again with a new deadline.
                        this.HandlePause(pauseMessage);
                    }
                    }
                    while (needMoreData);

                    return true;
                }
                catch
                {
                    // Any exception, server errors included, marks the connection Broken before it
                    // propagates, and the finally block leaves that state in place.
                    this.State = ConnectionState.Broken;
                    throw;
                }
                finally
                {
                    // Restores the earlier state only if State is still Executing.
                    this.CleanupConnectionState(state);
                }
            }
        }

        /// <summary>
        /// Executes a unencrypted bulk ECF RPC on the server (blocking and single-threaded).
        /// </summary>
        /// <param name="executingCode">ObjectScript code to execute</param>
        /// <param name="instrumentationHeader">The instrumentation header to send with this call</param>
        /// <param name="result">Result of the code execution</param>
        /// <returns>Whether the call succeeded.</returns>
        internal override bool Rpc(string executingCode, out string result, string instrumentationHeader)
        {
            // Same request cycle as BuildBulkRpc, with the code as the only payload: one packet
            // and no splitting, so the code must fit the RPC body buffer sized in
            // GenerateRpcBytes.
            ConnectionState state = this.VerifyConnectionState();

            using (TraceWriter.StartBlock(typeof(EcfConnection), "Rpc"))
            {
                TraceWriter.WriteProperty("Executing Code", executingCode.Split('(')[0]);

                try
                {
                    this.State = ConnectionState.Executing;
                    if (this.CommandHistory != null)
                    {
                        this.CommandHistory.Log(executingCode);
                    }

                    // Check to see if a new header must be generated.
                    string serverSaveState = this.GetServerSaveState();
                    // With InstrumentOnlyLastCall only the RPC header is rebuilt on each call.
                    // Otherwise both headers are rebuilt together when their inputs change, which
                    // keeps them consistent for later bulk calls.
                    if (this.ClientInfo.InstrumentationSettings.HasFlag(InstrumentationSettings.InstrumentOnlyLastCall))
                    {
                        this.GenerateRpcBytes(serverSaveState, false, true, instrumentationHeader);
                    }
                    else if (this.NeedsNewRpcHeader(serverSaveState))
                    {
                        this.GenerateRpcBytes(serverSaveState, true, true, instrumentationHeader);
                    }

                    // Generally we call once and we're done, but if we get a pause
                    // response we call back again (potentially in response to events).
                    bool needMoreData = false;
                    string pauseMessage = "";
                    do
                    {
                        long endTime = this.GetEndTime();
                        INetworkStream networkStream = this.GetNetworkStream();

                        // Build packet  (Optimized to do minimal memory allocations/copies)
                        this._memStream.Position = 0;
                        this._memStream.Write(this._rpcHeader, 0, this._rpcHeader.Length);

                        // add code
                        byte[] codeBytes = Encoding.GetBytes(executingCode);

                        // write the body to the local variable, since there are no extra parameters
                        int index = 29;
                        // Index 29 is the first byte after the preamble that GenerateRpcBytes
                        // wrote into the RPC body.
                        this.AddToRPCBody(this._rpcBody, codeBytes, ref index);

                        //don't include piece of data that specifies the length of itself in that length
                        this.SetLength(this._rpcBody, index - 2, 0);
                        this._memStream.Write(this._rpcBody, 0, index);

                        // A zero length after the packet ends the request. Bytes 0 and 1 of the
                        // body are reused for it, since the packet was already copied into
                        // _memStream.
                        this._rpcBody[0] = 0x00;
                        this._rpcBody[1] = 0x00;
                        this._memStream.Write(this._rpcBody, 0, 2);

                        // update memStream length
                        this._memStream.SetLength(this._memStream.Position);

                        // ensure the request timer is only reflecting the last connection to server
                        this._ecfRequestTimer = PerformanceTimer.StartNewTimer();

                        networkStream.Write(this._memStream);

                        // Same four-byte reply prefix as in BuildBulkRpc: the error length, then
                        // the packet length.
                        networkStream.Read(this._remainingBody, 0, 4, endTime);

                        index = 0;
                        int packetLength = this.GetLengthFromBuffer(this._remainingBody, ref index);
                        if (packetLength > 0)
                        {
                            this.EnsureBufferFits(this._remainingBody, 4, packetLength - 2, networkStream);
                            networkStream.Read(this._remainingBody, 4, packetLength - 2, endTime);
                            string response = Encoding.GetString(this._remainingBody, 2, packetLength);
                            networkStream.Close();
                            throw new EcfConnectionException(
                                string.Format(Resources.EcfConnection_UnexpectedError, response),
                                this.HostName,
                                this.Port,
                                this.ServerInfo.ProcessId);
                        }

                        packetLength = this.GetLengthFromBuffer(this._remainingBody, ref index);

                        bool firstPacket = true;

                        var results = new List<string>();
                        int pos = 0;

                        while (true)
                        {
                            this.EnsureBufferFits(this._remainingBody, 0, packetLength, networkStream);
                            networkStream.Read(this._remainingBody, 0, packetLength, endTime);
                            byte[] currentPacket = this._remainingBody;
                                if (currentPacket[0] == 'L')
                                {
                                    // Unencrypted version of the bulk result loop: values start at
                                    // offset 26 in the first packet and at 8 in later ones, and
                                    // each skips 7 trailing bytes.
                                    pos = firstPacket ? 26 : 8;
                                    while (pos < packetLength)
                                    {
                                        int strLen = this.GetLengthFromBuffer(currentPacket, ref pos);
                                        results.Add(Encoding.GetString(currentPacket, pos, strLen));
                                        pos += strLen + 7;
                                    }
                                }
                                else if (currentPacket[0] == 'E')
                                {
                                    this.HandleErrorPacket(currentPacket, packetLength, 1, null, endTime, networkStream);
                                }
                                else if (currentPacket[0] == 'F')
                                {
                                    this.ReadTerminatingPacket(networkStream);
                                    pos = 1;
                                    this.HandleFooterPacket(packetLength, currentPacket, ref pos, ref needMoreData, ref pauseMessage);
                                    break;
                                }

                                networkStream.Read(this._remainingBody, 0, 4, endTime);
                                index = 0;
                                packetLength = this.GetLengthFromBuffer(this._remainingBody, ref index);
                                if (packetLength > 0)
                                {
                                    this.EnsureBufferFits(this._remainingBody, 4, packetLength - 2, networkStream);
                                    networkStream.Read(this._remainingBody, 4, packetLength - 2, endTime);
                                    string response = Encoding.GetString(this._remainingBody, 2, packetLength);
                                    networkStream.Close();
                                    throw new EcfConnectionException(
                                        string.Format(Resources.EcfConnection_UnexpectedError, response),
                                        this.HostName,
                                        this.Port,
                                        this.ServerInfo.ProcessId);
                                }

                                packetLength = this.GetLengthFromBuffer(this._remainingBody, ref index);
                                firstPacket = false;
                        }

                        // Pieces are joined with no separator, as in BuildBulkRpc.
                        result = string.Join(string.Empty, results);

                        if (this._useReusableNetworkStreams)
                        {
                            ReusableNetworkStreams.ReturnToPool(networkStream);
                            networkStream = null;
                        }

                        // Handle footer data that we got back.
                        if (needMoreData)
                        {
                            this.HandlePause(pauseMessage);
                        }
                    }
                    while (needMoreData);

                    return true;
                }
                catch
                {
                    this.State = ConnectionState.Broken;
                    throw;
                }
                finally
                {
                    this.CleanupConnectionState(state);
                }
            }
        }

        /// <summary>
        /// Reads a length and data from a networkStream
        /// </summary>
        internal int ReadHandshakeData(byte[] buffer, long endTime, INetworkStream networkStream)
        {
            // A handshake frame is an error length, which must be 0, then a data length and that
            // many bytes, placed in buffer from index 0. Example: 00 00 03 00 'a' 'b' 'c' returns
            // 3 with "abc" at the start of buffer when no byte swap applies. A non-zero error
            // length makes ThrowUnexpectedException read the error text and throw.
            int len;

            networkStream.Read(buffer, 0, 2, endTime);
            int index = 0;
            len = this.GetLengthFromBuffer(buffer, ref index);

            if (len > 0)
            {
                this.ThrowUnexpectedException(len, endTime, networkStream);
            }

            networkStream.Read(buffer, 0, 2, endTime);

            index = 0;
            len = this.GetLengthFromBuffer(buffer, ref index);
            // A length that does not fit the caller's buffer closes the stream and throws before
            // anything is read into the buffer.
            this.EnsureBufferFits(buffer, 0, len, networkStream);
            networkStream.Read(buffer, 0, len, endTime);

            return len;
        }

        /// <summary>
        /// Closes the stream and throws when a received length does not fit in the receive buffer.
        /// </summary>
        private void EnsureBufferFits(byte[] buffer, int offset, int count, INetworkStream networkStream)
        {
            // Negative counts are rejected as well; for example count = packetLength - 2 with a
            // packet length of 1.
            if (count < 0 || offset + count > buffer.Length)
            {
                networkStream.Close();
                throw new EcfConnectionException(
                    string.Format(Resources.EcfConnection_UnexpectedError, "Received length exceeds the receive buffer."),
                    this.HostName,
                    this.Port,
                    this.ServerInfo.ProcessId);
            }
        }

        /// <summary>
        /// Variant for frames of unknown size. Each non-empty frame gets a new buffer exactly len
        /// bytes long, which replaces the caller's, so no size check is needed. An empty frame
        /// returns 0 and leaves the caller's buffer as it was.
        /// </summary>
        private int ReadHandshakeData(ref byte[] buffer, /* can be set to something different */ long endTime, INetworkStream networkStream)
        {
            int len;
            byte[] headerBuf = new byte[2];

            networkStream.Read(headerBuf, 0, 2, endTime);
            int index = 0;
            len = this.GetLengthFromBuffer(headerBuf, ref index);

            if (len > 0)
            {
                this.ThrowUnexpectedException(len, endTime, networkStream);
            }

            networkStream.Read(headerBuf, 0, 2, endTime);
            index = 0;
            len = this.GetLengthFromBuffer(headerBuf, ref index);
            if (len > 0)
            {
                buffer = new byte[len]; // set provided buffer to the appropriate size for caller
                networkStream.Read(buffer, 0, len, endTime);
                return len;
            }

            return 0;
        }

        /// <summary>
        /// Reads the error text the server sent after a non-zero error length, and always throws.
        /// The stream goes back to the pool only in pooled mode and only when the text was read
        /// completely; otherwise it is closed, since its position is then unknown.
        /// </summary>
        private void ThrowUnexpectedException(int errorLength, long endTime, INetworkStream networkStream)
        {
            byte[] buffer = new byte[errorLength];
            bool ecfConnectionException = false;

            try
            {
                networkStream.Read(buffer, 0, errorLength, endTime);
            }
            catch (EcfConnectionException)
            {
                ecfConnectionException = true;
            }

            if (this._useReusableNetworkStreams && !ecfConnectionException)
            {
                ReusableNetworkStreams.ReturnToPool(networkStream);
            }
            else
            {
                networkStream.Close();
            }

            string serverException = Encoding.GetString(buffer, 0, errorLength);

            // Example: "<PROTECT>" and "<NETWORK TIMEOUT>" become EcfServerException, while
            // "<FOO>" or plain text becomes EcfConnectionException.
            if (serverException.StartsWith("<", StringComparison.Ordinal) && IsEcfServerException(serverException))
            {
                // Only interpret the relevant ECF networking %Status codes that could have come back from $ZU(189).
                throw new EcfServerException(string.Format(Resources.EcfConnection_ServerFailure, this.HostName + ":" + this.Port, serverException), serverException, this.HostName, this.Port, this.ServerInfo.ProcessId);
            }
            else
            {
                throw new EcfConnectionException(string.Format(Resources.EcfConnection_UnexpectedError, serverException), this.HostName, this.Port, this.ServerInfo.ProcessId);
            }
        }

        /// <summary>
        /// Returns true if the string passed in appears to be setup for an object of type EcfServerException.
        /// </summary>
        /// <param name="serverException">The string from the server exception.</param>
        /// <returns>True if the string fits the criteria for an EcfServerException.</returns>
        private static bool IsEcfServerException(string serverException)
        {
            // This is a substring search of the whole text within the list, so an exact tag
            // matches and so does a fragment of one, such as "<LICENSE". Text starting with
            // "<NETWORK" matches whatever follows.
            return "<CLUSTERFAIL><CP NOT STARTED><DATABASE><DIRECTORY><DISKHARD><EDITED><FILEFULL><HALTED><INTERNAL OBJECT ERROR><INTERRUPT><LICENSE LIMIT EXCEEDED><LICENSE SERVER UNAVAILABLE><LOGIN INHIBITED><NAMEADD><NAMESPACE><NETJOBMAX><NETLOCK><NETVERSION><NO MAILBOX><NO SOURCE><NOSYS><OUT OF $ZF HEAP SPACE><PROTECT><STORE><SYSTEM><TERMINATOR><TOO MANY USERS OF CLASS><TOO MANY USERS><TOOMANYFILES><UNDEFINED><VOLUME IS NOT FORMATTED><WRITE DEMON FAILED><WRITE>".IndexOf(serverException, StringComparison.Ordinal) >= 0 || serverException.StartsWith("<NETWORK", StringComparison.Ordinal);
        }

        /// <summary>
        /// Reads the single protocol byte a listener sends first. The character '2' is expected
        /// from an SCP when sharing through one, and '1' otherwise; a mismatch fails with 15071 or
        /// 15101 respectively.
        /// </summary>
        private void ReadProtocolVersion(INetworkStream networkStream, long endTime)
        {
            byte[] dataBytes = new byte[1];
            networkStream.Read(dataBytes, 0, 1, endTime);

            string serverVersion = Encoding.GetString(dataBytes, 0, 1);
            string expectedVersion = this._connShare && this._scpSettings.UseScpServer ? "2" : "1";

            if (serverVersion != expectedVersion)
            {
                string errorCode = this._connShare && this._scpSettings.UseScpServer ? "15071" : "15101";
                throw new EcfConnectionException(
                    Resources.EcfConnection_UnknownHandshakeProtocol, networkStream.HostName, networkStream.Port, this.ServerInfo.ProcessId, errorCode);
            }
        }

        /// <summary>
        /// Open a connection according to the ECF protocol and ensure it is successful.
        /// </summary>
        internal override void Open()
        {
            // Runs the full handshake on a new stream in a fixed order: protocol byte and client
            // type, protocol version, byte order, capabilities and TLS, client information,
            // encryption key, application hash, machine identity, extra client settings,
            // authorization with optional key rotation, application flags and server process data.
            // The server expects each step in this order.
            using (TraceWriter.StartBlock(typeof(EcfConnection), "Open"))
            {
                // In pooled mode there is no dedicated stream to run a handshake on, so Open is
                // refused.
                if (this._useReusableNetworkStreams)
                {
                    throw new InvalidOperationException(Resources.EcfConnection_CannotOpenConnectionOfReuse);
                }

                INetworkStream networkStream = null;

                try
                {
                    int len;
                    // One 2048-byte buffer serves every handshake frame; ReadHandshakeData rejects
                    // longer frames.
                    var buffer = new byte[2048];
                    // Closes any earlier stream without keeping its process alive, then marks the
                    // connection Connecting.
                    this.Close(false);
                    this.State = ConnectionState.Connecting;

                    EndpointConfig scpEndpointConfig = null;
                    // Persistent mode, used for ASP.NET or the Persistent option, puts the SCP
                    // stream into the pool after the handshake. An attached debugger turns it off;
                    // persistent mode in turn rules out wireless mode.
                    bool persistentMode = (ApplicationInfo.Current.ApplicationType == ApplicationType.AspDotNet || this._persistent) && !s_DebuggerAttached;

                    try
                    {
                        // Get and bind to (if needed) the Shared Connection stream
                        if (this._connShare && this._scpSettings != null && this._scpSettings.Enabled)
                        {
                            if (this._scpSettings.UseScpServer)
                            {
                                // Wireless mode needs settings that exist and are enabled, and it
                                // is never used together with persistent mode.
                                bool useWirelessMode = this.WirelessMode != null && this.WirelessMode.Enabled && !persistentMode;
                                scpEndpointConfig = ScpSelector.SelectScp(this._scpSettings, useWirelessMode);
                                // With exactly one configured SCP, the client asks that SCP, over
                                // a separate short-lived stream, for an IP address to use instead
                                // of the configured host name.
                                if (this._scpSettings.Servers.Count == 1)
                                {
                                    INetworkStream scpNetworkStream = null;
                                    try
                                    {
                                        // Any failure of this lookup is ignored: the endpoint
                                        // keeps its configured host name, and the finally block
                                        // closes the lookup stream either way.
                                        long endTime = this.GetEndTime();
                                        scpNetworkStream = NetworkStreamFactory.Create(scpEndpointConfig.HostName, scpEndpointConfig.Port, this.ClientInfo.DefaultCommandTimeout);
                                        this.ReadProtocolVersion(scpNetworkStream, endTime);
                                        this.WriteString("<EPICGETIP>\x001C", scpNetworkStream);
                                        len = this.ReadHandshakeData(buffer, endTime, scpNetworkStream);
                                        string ipaddr = Encoding.GetString(buffer, 0, len);
                                        if (!string.IsNullOrEmpty(ipaddr))
                                        {
                                            scpEndpointConfig.HostName = ipaddr;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    finally
                                    {
                                        if (scpNetworkStream != null)
                                        {
                                            scpNetworkStream.Close();
                                        }
                                    }
                                }

                                // Recorded so that pooled streams, VerifyConnectionState messages
                                // and ConnectToExistingProcess all reach this same SCP later.
                                this.ClientInfo.ScpHostName = scpEndpointConfig.HostName;
                                this.ClientInfo.ScpPort = scpEndpointConfig.Port;

                                if (useWirelessMode)
                                {
                                    // Creates a NetworkStream suitable for talking to an ECF server through the Wireless Proxy.
                                    if (scpEndpointConfig is ProxyEndpointConfig scpProxyEndpointConfig)
                                    {
                                        // Only proxy endpoint configurations carry a remote proxy
                                        // port. For any other endpoint, wireless mode is dropped
                                        // and a direct stream is created below.
                                        networkStream = NetworkStreamFactory.Create(scpEndpointConfig.HostName, scpEndpointConfig.Port, this.ClientInfo.DefaultCommandTimeout, this.WirelessMode.LocalProxyPort, scpProxyEndpointConfig.RemoteProxyPort);
                                        this.ViaWirelessProxy = networkStream.ViaWirelessProxy;
                                    }
                                    else
                                    {
                                        useWirelessMode = false;
                                    }
                                }

                                if (!useWirelessMode)
                                {
                                    networkStream = NetworkStreamFactory.Create(scpEndpointConfig.HostName, scpEndpointConfig.Port, this.ClientInfo.DefaultCommandTimeout);
                                }
                            }
                            else
                            {
                                // Sharing handled by the database server itself: connect straight
                                // to it, passing the configured certificate server name.
                                networkStream = NetworkStreamFactory.Create(
                                    this.ClientInfo.ServerHostName, this.ClientInfo.ServerPort, this.ClientInfo.DefaultCommandTimeout, this.ConnectionConfiguration.CertificateServerName);
                            }
                        }
                        else
                        {
                            // No usable SCP settings: sharing is switched off for this connection,
                            // which also makes Close refuse to keep the process alive.
                            this._connShare = false;
                            networkStream = NetworkStreamFactory.Create(
                                this.ClientInfo.ServerHostName, this.ClientInfo.ServerPort, this.ClientInfo.DefaultCommandTimeout, this.ConnectionConfiguration.CertificateServerName);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure to reach an SCP becomes 15061 and names the SCP endpoint; any
                        // other failure keeps its type and is tagged 15065 in Data.
                        if (this._scpSettings.UseScpServer && scpEndpointConfig != null)
                        {
                            throw new EcfConnectionException(
                                string.Format(Resources.FailedConnectSCPServer, scpEndpointConfig.HostName, scpEndpointConfig.Port),
                                scpEndpointConfig.HostName,
                                scpEndpointConfig.Port,
                                ex,
                                "15061");
                        }

                        ex.Data["ExceptionReason"] = "15065";
                        throw;
                    }

                    if (networkStream.ByteLogger != null)
                    {
                        networkStream.ByteLogger.LogString(
                            "Tracing started - " + DateTime.Now.ToString(null, null) + " (" + DateTime.Now.Ticks.ToString(null, null) + ") - Ecf Protocol\r\n\r\n");
                    }

                    this.ClientInfo.LocalAddress = networkStream.LocalAddress;
                    this.ClientInfo.RemoteAddress = networkStream.RemoteAddress;
                    // One deadline covers every handshake read below.
                    long eTime = this.GetEndTime();

                    // Read protocol version
                    this.ReadProtocolVersion(networkStream, eTime);

                    // client describes itself (type). Slightly different for shared connection clients.
                    if (this._connShare && this._scpSettings.UseScpServer)
                    {
                        try
                        {
                            // When sharing through an SCP, the suffix is ':W:T' in persistent mode
                            // or ':S:T' otherwise, plus ':P' through the wireless proxy. The SCP
                            // replies, receives the database host:port and a TLS flag (skipped
                            // through the proxy), and finally returns the shared-connection
                            // session id.
                            networkStream.ConnectionStep = "Sending ClientType";
                            string clientType = persistentMode ? ":W:T" : ":S:T";

                            if (this.ViaWirelessProxy)
                            {
                                clientType += ":P";
                            }

                            this.WriteString(ClientType + clientType + "\x001C", networkStream);
                            networkStream.ConnectionStep = "";

                            // The content of this reply is not used; reading it keeps the stream
                            // in step.
                            len = this.ReadHandshakeData(buffer, eTime, networkStream);

                            // Provide stable database server connection information in the form:
                            // <hostname1>,<hostname2>,..,<hostnameN>:<port>
                            networkStream.ConnectionStep = "Sending Database Server information";
                            string dbs = this.ClientInfo.ServerHostName + ":" + this.ClientInfo.ServerPort;
                            this.WriteStringWithLength(dbs, networkStream, buffer);
                            if (!this.ViaWirelessProxy)
                            {
                                len = this.ReadHandshakeData(buffer, eTime, networkStream);

                                // The wireless proxy doesn't really understand tlsHandshake, so skip it
                                string tlsHandshake = Encoding.GetString(buffer, 0, len);
                                // A text flag of "1" switches the stream to TLS, with CRL checking
                                // as configured.
                                if (tlsHandshake == "1")
                                {
                                    networkStream.TlsRequireCrl = this.ClientInfo.TlsRequireCrl;
                                    networkStream.TransportLayerSecurity = true;
                                }
                            }

                            networkStream.ConnectionStep = "Reading Shared Connection Session ID";
                            len = this.ReadHandshakeData(buffer, eTime, networkStream);
                            // The session id names the shared server process; the ServerInfo
                            // cache, pooled streams and ConnectToExistingProcess are all keyed by
                            // it.
                            this.ClientInfo.SharedConnectionSessionId = Encoding.GetString(buffer, 0, len);
                        }
                        catch (Exception ex)
                        {
                            // Failures during this exchange keep their type and are tagged 15068.
                            ex.Data["ExceptionReason"] = "15068";
                            throw;
                        }
                    }
                    else
                    {
                        networkStream.ConnectionStep = "Sending ClientType";
                        this.WriteString(ClientType + "\x001C", networkStream);
                    }

                    // send client version
                    networkStream.ConnectionStep = "Sending ClientVersion";
                    this.WriteString(ClientVersion, networkStream);

                    // get the version number of the server
                    networkStream.ConnectionStep = "Reading DbServer ProtocolVersion";
                    len = this.ReadHandshakeData(buffer, eTime, networkStream);

                    string protocolVersion = Encoding.GetString(buffer, 0, len);
                    // See ValidateProtocolVersion for which server versions are accepted.
                    this.ValidateProtocolVersion(networkStream, protocolVersion);

                    // get encoding and endianness from the server
                    networkStream.ConnectionStep = "Reading Encoding and Endianness";
                    len = this.ReadHandshakeData(buffer, eTime, networkStream);

                    // The frame is one or two bytes and the first must be non-zero. A second byte
                    // of 1 marks a little-endian server; when that differs from this machine,
                    // lengths are byte-swapped from then on. Example: on a little-endian client, a
                    // second byte of 0 turns on ReverseBytes.
                    this.ValidateEndianSetting(networkStream, len, buffer);
                    if ((buffer[1] == 1) != BitConverter.IsLittleEndian)
                    {
                        this._endianEncode = this.ReverseBytes;
                    }

                    // send client capabilities
                    networkStream.ConnectionStep = "Sending ClientCapabilities";
                    // The client's capability list goes out before the server's is read.
                    this.WriteStringWithLength(this.GenerateClientCapabilitiesString(), networkStream, buffer);

                    // get server capabilities
                    networkStream.ConnectionStep = "Reading ServerCapabilities";
                    len = this.ReadHandshakeData(buffer, eTime, networkStream);
                    string serverCapabilities = Encoding.GetString(buffer, 0, len);

                    // empty server capabilities are not supported
                    if (buffer[0] == 0x00)
                    {
                        // A first byte of 0 means the server sent empty capabilities, which fail
                        // with 15125.
                        throw new EcfConnectionException(Resources.EcfConnection_ServerNotSupportCapab, this.HostName, this.Port, this.ServerInfo.ProcessId, "15125");
                    }

                    // Capabilities are matched as substrings of the reply. A reply listing EKIv1
                    // therefore also turns on EkiSupport, and any capability beginning with TLS
                    // starts the TLS step below.
                    if (serverCapabilities.Contains("BulkRPCv2"))
                    {
                        this.ClientInfo.BulkRPCv2 = true;
                    }

                    if (serverCapabilities.Contains("Stream"))
                    {
                        this.ClientInfo.StreamSupport = true;
                    }

                    if (serverCapabilities.Contains("EKI"))
                    {
                        this.ServerInfo.EkiSupport = true;
                    }

                    if (serverCapabilities.Contains("EKIv1"))
                    {
                        this.ServerInfo.Ekiv1Support = true;
                    }

                    if (serverCapabilities.Contains("EKIv1Rotation"))
                    {
                        this.ServerInfo.EkiRotationSupport = true;
                    }

                    if (serverCapabilities.Contains("InstantTypes"))
                    {
                        this.ServerInfo.InstantTypesSupport = true;
                    }

                    if (serverCapabilities.Contains("TLS"))
                    {
                        // TLS starts here on the same stream, with CRL checking as configured.
                        networkStream.TlsRequireCrl = this.ClientInfo.TlsRequireCrl;
                        networkStream.TransportLayerSecurity = true;

                        // Don't care what the result is.
                        this.ReadHandshakeData(buffer, eTime, networkStream);
                    }

                    // Both flags are assigned either way, so values left by an earlier Open on
                    // this instance do not carry over.
                    if (serverCapabilities.Contains("SelectiveEnc"))
                    {
                        this.ServerInfo.EnabledForSelectiveEnc = true;
                    }
                    else
                    {
                        this.ServerInfo.EnabledForSelectiveEnc = false;
                    }

                    if (serverCapabilities.Contains("EncryptedBulk"))
                    {
                        this.ServerInfo.EncryptedBulkRPCSupport = true;
                    }
                    else
                    {
                        this.ServerInfo.EncryptedBulkRPCSupport = false;
                    }

                    // send client info
                    networkStream.ConnectionStep = "Sending ClientInformation";
                    string clientProcessId;
                    // The client process id is sent in the client information and later joined to
                    // the server process id to form the IV argument of the key exchange.
                    using (Process pr = Process.GetCurrentProcess())
                    {
                        clientProcessId = pr.Id.ToString();
                    }

                    this.WriteStringWithLength(this.GenerateClientInfoString(networkStream, clientProcessId), networkStream, buffer);

                    // Checked only after both chances to start TLS, the SCP flag and the TLS
                    // capability, have passed; a Required preference then fails with 15126.
                    if (this.ClientInfo.TlsPreference == TlsPreferenceOptions.Required && !networkStream.TransportLayerSecurity)
                    {
                        throw new EcfConnectionException(Resources.EcfConnection_ConnectionExpectedTLSNegotiationToSucceed, this.HostName, this.Port, this.ServerInfo.ProcessId, "15126");
                    }

                    if (serverCapabilities.Contains("TLSLogCRL"))
                    {
                        networkStream.ConnectionStep = "Sending CRL Logging";
                        // Tells the server whether CRL checking was skipped during the TLS
                        // handshake.
                        this.WriteStringWithLength(networkStream.TlsSkippedCrl.ToMBoolString(), networkStream, buffer);
                    }

                    // get and test encryption key
                    string encryptionKey = this.NegotiateEncryption(networkStream, eTime);

                    // get the server class information
                    networkStream.ConnectionStep = "Reading ProcessInformation";
                    len = this.ReadHandshakeData(buffer, eTime, networkStream);

                    // check for empty response
                    if (buffer[0] == 0x00)
                    {
                        throw new EcfConnectionException(Resources.EcfConnection_UnableToGetServerKey, this.HostName, this.Port, this.ServerInfo.ProcessId, "15128");
                    }

                    // This text is treated as hexadecimal by GetSessionHash and is also passed to
                    // GetAuthenticationData for the machine identity below.
                    string serverClassInformation = Encoding.GetString(buffer, 0, len);

                    // generate application hash
                    string appHash = GetSessionHash(ApplicationInfo.Current.ApplicationName, this._fixedKey, serverClassInformation);

                    // send application auth handshake
                    networkStream.ConnectionStep = "Sending ApplicationHash";
                    this.WriteStringWithLength(appHash, networkStream, buffer);

                    // send machine capabilities if EKI is supported
                    if (this.ServerInfo.EkiSupport)
                    {
                        networkStream.ConnectionStep = "Sending Machine Identifier + Signature";

                        // EKIv1 servers receive six ^-separated fields: format, mode, machine
                        // guid, current signature, previous signature and public key. The public
                        // key is left empty when the key infrastructure maps to the default guid
                        // key pair. Older EKI servers receive guid^signature only.
                        if (this.ServerInfo.Ekiv1Support)
                        {
                            // Send <EKI Format>^<Process Security Mode>^<Machine Identification Info>
                            if (this._keyInfrastructure == null)
                            {
                                // Created once and reused by later Opens until Close disposes and
                                // clears it.
                                this._keyInfrastructure = new EpicKeyInfrastructure(this.ClientInfo.ServerIdentifierForEki);
                            }

                            var authData = this._keyInfrastructure.GetAuthenticationData(serverClassInformation);

                            string publicKey = this._keyInfrastructure.IsMappedToDefaultGuidKeyPair ? string.Empty : this._keyInfrastructure.GetPublicKey(true);

                            this.WriteStringWithLength(
                                string.Format("{0}^{1}^{2}^{3}^{4}^{5}", EkiFormat, EkiMode, authData.MachineGuid, authData.Base64EncodedSignature, authData.PrevBase64EncodedSignature, publicKey), networkStream, buffer);
                        }
                        else
                        {
                            if (this._keyInfrastructure == null)
                            {
                                this._keyInfrastructure = new EpicKeyInfrastructure();
                            }

                            var authData = this._keyInfrastructure.GetAuthenticationData(serverClassInformation);

                            // Send <Machine Identification Info>^<Signature using current key>
                            this.WriteStringWithLength(authData.MachineGuid + "^" + authData.Base64EncodedSignature, networkStream, buffer);
                        }
                    }

                    // send application info
                    int bufferPos = 0;
                    // Extra client settings are written as length-prefixed entries, ended with a
                    // zero length, and sent raw in one write.
                    this.GenerateAdditionalClientInfo(buffer, persistentMode, ref bufferPos);
                    buffer[bufferPos++] = 0x00;
                    buffer[bufferPos++] = 0x00;
                    networkStream.Write(buffer, 0, bufferPos);

                    // did we pass through the security?
                    networkStream.ConnectionStep = "Reading AuthorizationResult";
                    try
                    {
                        len = this.ReadHandshakeData(buffer, eTime, networkStream);
                    }
                    catch (Exception ex)
                    {
                        throw new EcfConnectionException(
                            string.Format(Resources.EcfConnection_UnathorizedClient, ApplicationInfo.Current.ApplicationName), this.HostName, this.Port, this.ServerInfo.ProcessId, ex, "15131");
                    }

                    // Authorization byte: 1 accepts; 2 asks the client to rotate its key material;
                    // anything else fails with 15131.
                    if (buffer[0] != 1)
                    {
                        // security material must be updated
                        if (buffer[0] == 2)
                        {
                            // Rotation is only carried out when the server advertised
                            // EKIv1Rotation; otherwise a rotation request fails like a refusal.
                            if (this.ServerInfo.EkiRotationSupport == false)
                            {
                                throw new EcfConnectionException(
                                    string.Format(Resources.EcfConnection_UnathorizedClient, ApplicationInfo.Current.ApplicationName), this.HostName, this.Port, this.ServerInfo.ProcessId, "15131");
                            }

                            IDisposable keyLock = null;
                            // Rotation is refused by sending "-1" when the key lock cannot be
                            // taken or DidGuidOrPubKeyChange reports a change. Otherwise a new key
                            // pair is created and saved, and its public key is sent. No
                            // acknowledgement is read; the handshake goes straight on to the
                            // application flags.
                            if (!this._keyInfrastructure.TryObtainLock(out keyLock))
                            {
                                this.WriteStringWithLength(RejectEkiAutoKeyRotationFromClient, networkStream, buffer);
                            }
                            else
                            {
                                using (keyLock)
                                {
                                    if (this._keyInfrastructure.DidGuidOrPubKeyChange())
                                    {
                                        this.WriteStringWithLength(RejectEkiAutoKeyRotationFromClient, networkStream, buffer);
                                    }
                                    else
                                    {
                                        this._keyInfrastructure.CreateAndSaveKeyPairForGuid();
                                        this.WriteStringWithLength(this._keyInfrastructure.GetPublicKey(true), networkStream, buffer);
                                    }
                                }
                            }
                        }
                        else
                        {
                            throw new EcfConnectionException(
                                string.Format(Resources.EcfConnection_UnathorizedClient, ApplicationInfo.Current.ApplicationName), this.HostName, this.Port, this.ServerInfo.ProcessId, "15131");
                        }
                    }

                    networkStream.ConnectionStep = "Reading ApplicationFlags";
                    len = this.ReadHandshakeData(buffer, eTime, networkStream);
                    if (len > 0)
                    {
                        string applicationFlags = Encoding.GetString(buffer, 0, len);
                        // An 'A' anywhere in the flags allows multiple logins.
                        if (applicationFlags.IndexOf("A", StringComparison.Ordinal) >= 0)
                        {
                            this.AllowMultipleLogins = true;
                        }
                    }

                    networkStream.ConnectionStep = "Reading Server Process Global Information";
                    len = this.ReadHandshakeData(buffer, eTime, networkStream);
                    string serverInfo = Encoding.GetString(buffer, 0, len);

                    // All good
                    this.ProcessServerInfo(serverCapabilities, serverInfo, Thread.CurrentThread.CurrentCulture.Name);

                    if (this._connShare && this._scpSettings.UseScpServer)
                    {
                        networkStream.ConnectionStep = "Sending READY signal to SCP";
                        // The SCP is told the handshake is complete before the stream is pooled or
                        // kept.
                        this.WriteStringWithLength("READY", networkStream, buffer);
                    }

                    this.State = ConnectionState.Open;
                    networkStream.ConnectionStep = "";

                    // Tracing: connection to
                    if (networkStream.ByteLogger != null)
                    {
                        networkStream.ByteLogger.LogString(
                            "Open connection to " + networkStream.HostName + ":" + networkStream.Port + " successful - " + DateTime.Now.ToString(null, null) + " (" + DateTime.Now.Ticks.ToString(null, null) + ")\r\n\r\n");
                    }

                    // Persistent SCP connections hand the stream to the pool and switch to pooled
                    // mode, after which Open refuses to run again. Otherwise the stream becomes
                    // the dedicated stream.
                    if ((this._connShare && this._scpSettings.UseScpServer) && persistentMode)
                    {
                        ReusableNetworkStreams.ReturnToPool(networkStream);
                        this._useReusableNetworkStreams = true;
                    }
                    else
                    {
                        this._streamFromOpen = networkStream;
                    }

                    // Completes the key exchange using the encryption key from NegotiateEncryption
                    // as the key, and the server process id joined with the client process id as
                    // the IV argument.
                    this._keyExchanger.ValidateKeyExchange(this, this.ServerInfo, this.ServerInfo.EncryptionMode, encryptionKey, this.ServerInfo.ProcessId + clientProcessId, true);
                    return;
                }
                catch
                {
                    // A failed handshake closes its stream and leaves the connection Broken.
                    if (networkStream != null)
                    {
                        networkStream.Close();
                    }

                    this.State = ConnectionState.Broken;
                    throw;
                }
            }
        }

        /// <summary>
        /// Pieces 0 to 16 of the \x01-separated data are indexed without bounds checks, so the
        /// server must send at least 17. Pieces from 18 on are each optional and read only behind a
        /// length test.
        /// </summary>
        private void ProcessServerInfo(string serverCapabilities, string serverInfo, string cultureName)
        {
            //ProcessID, ProcessPrivateGlobal, EnvironmentName, ManagerDir, Namespace, MaxPacketSize, MaxCacheString, TimeZone, Culture, Version, ConnectionInstant, SCPList, SCPPort, SharedConnectionSessionId, OidEnvironmentType, VersionDisplayName, MaximumRecentSelections, ...

            string[] serverInfoArray = serverInfo.Split('\x0001');
            this.ServerInfo.ProcessId = serverInfoArray[0];
            this.ServerInfo.ProcessPrivateGlobal = serverInfoArray[1];
            this.ServerInfo.EnvironmentName = serverInfoArray[2];
            this.ServerInfo.ManagerDir = serverInfoArray[3];
            this.ServerInfo.Namespace = serverInfoArray[4];
            // An unparsable packet size or string limit falls back to 32000; GenerateRpcBytes and
            // the request paths size their buffers and packets from these values.
            if (!int.TryParse(serverInfoArray[5], out int val))
            {
                val = 32000;
            }

            this.ServerInfo.MaxPacketSize = val;

            if (!int.TryParse(serverInfoArray[6], out val))
            {
                val = 32000;
            }

            this.ServerInfo.MaxCacheString = val;

            this.ServerInfo.TimeZone = serverInfoArray[7];
            // The culture piece is a flag and a culture name separated by \x05. A flag of "0"
            // marks an incompatible culture, rejected with 15137 unless culture verification is
            // disabled, in which case Locale is left unchanged.
            string[] cultureInfo = serverInfoArray[8].Split('\u0005');
            if (cultureInfo.Length <= 1)
            {
                throw new EcfConnectionException(
                    string.Format(Resources.EcfConnection_FailedSettingServerCulture, cultureName),
                    this.HostName,
                    this.Port,
                    this.ServerInfo.ProcessId,
                    "15134");
            }

            if (cultureInfo[0] == "0")
            {
                if (!this._connDisableCultureVerify)
                {
                    throw new EcfConnectionException(
                        string.Format(Resources.EcfConnection_IncompatableCultureInformation, cultureName, cultureInfo[1]),
                        this.HostName,
                        this.Port,
                        this.ServerInfo.ProcessId,
                        "15137");
                }
            }
            else
            {
                // Server cultures are always in uppercase, so make sure our cached ServerInfo Locale
                // is normalized that way.
                this.ServerInfo.Locale = cultureInfo[1].ToUpper();
            }

            this.ServerInfo.Version = serverInfoArray[9];
            this.ClientInfo.ConnectionInstant = serverInfoArray[10];

            if (serverInfoArray.Length < 12)
            {
                throw new EcfConnectionException(Resources.EcfConnection_UnableCompleteConnection, this.HostName, this.Port, this.ServerInfo.ProcessId, "15138");
            }

            // Sharing on the database server. The SCP is either the server's own host and port, or
            // the first address of the IP list in piece 11 with the port from piece 12 (0 if
            // unparsable). ConnShareOnDB then makes ConnectToExistingProcess take its
            // direct-stream path.
            if (this._connShare && !this._scpSettings.UseScpServer)
            {
                if (this._alwaysUseHostName)
                {
                    this.ClientInfo.ScpHostName = this.ClientInfo.ServerHostName;
                    this.ClientInfo.ScpPort = this.ClientInfo.ServerPort;
                }
                else
                {
                    string[] ipList = serverInfoArray[11].Split(',');
                    this.ClientInfo.ScpHostName = ipList[0];
                    this.ClientInfo.SharedConnIPList = serverInfoArray[11];
                    int.TryParse(serverInfoArray[12], out val);
                    this.ClientInfo.ScpPort = val;
                }

                this.ClientInfo.SharedConnectionSessionId = serverInfoArray[13];
                this.ClientInfo.ConnShareOnDB = true;
            }

            int.TryParse(serverInfoArray[14], out val);
            this.ServerInfo.OidEnvironmentType = (OidEnvironmentType)val;
            this.ServerInfo.VersionDisplayName = serverInfoArray[15];

            int.TryParse(serverInfoArray[16], out val);
            this.ServerInfo.MaximumRecentSelections = val;

            // Piece 18, the keep-alive interval, is used only when the server advertised
            // KeepAlive, which the client offers only without a debugger.
            if (serverCapabilities.Contains("KeepAlive") && serverInfoArray.Length > 18)
            {
                if (int.TryParse(serverInfoArray[18], out int keepAlive))
                {
                    this.ClientInfo.KeepAliveInterval = keepAlive;
                }
            }

            if (serverInfoArray.Length > 19)
            {
                this.ServerInfo.ServerPublicKey = serverInfoArray[19];
            }

            if (serverInfoArray.Length > 20)
            {
                this.ServerInfo.KeyExcValidation = serverInfoArray[20];
            }

            if (serverInfoArray.Length > 21)
            {
                // An unrecognised mode name or number falls back to the old encryption mode.
                if (!Enum.TryParse(serverInfoArray[21], out EncryptionMode mode))
                {
                    mode = EncryptionMode.Old;
                }

                this.ServerInfo.EncryptionMode = mode;
            }

            if (serverInfoArray.Length > 22)
            {
                this.ServerInfo.IsInternalEnvironment = serverInfoArray[22] == "1";
            }
            else
            {
                // Older servers that do not send piece 22 are classed as internal from their
                // environment type.
                this.ServerInfo.IsInternalEnvironment = this.ServerInfo.OidEnvironmentType == OidEnvironmentType.Epic;
            }

            if (serverInfoArray.Length > 23)
            {
                this.ServerInfo.EncryptedSecondaryHandshakeKey = serverInfoArray[23];
            }
        }

        /// <summary>
        /// Writes the extra settings as length-prefixed "Name=value" entries from position 0 of
        /// buffer and returns the end position through bufferPos; Open appends the zero terminator.
        /// Example: "EcfVersion=2" takes 12 bytes plus 2 length bytes.
        /// </summary>
        private void GenerateAdditionalClientInfo(byte[] buffer, bool persistentMode, ref int bufferPos)
        {
            bufferPos = 0;

            if (!string.IsNullOrEmpty(this.ClientInfo.TimeZone))
            {
                bufferPos = this.AppendStringToBufferWithLength("TimeZone=" + this.ClientInfo.TimeZone, buffer, bufferPos);
            }

            // Pooled and database-side sharing are exclusive: a pooled connection never announces
            // SharedConnectionsOnDB or persistent mode.
            if (this.IsPooled)
            {
                bufferPos = this.AppendStringToBufferWithLength("Pooled=1", buffer, bufferPos);
            }
            else if (this._connShare && !this._scpSettings.UseScpServer)
            {
                bufferPos = this.AppendStringToBufferWithLength("SharedConnectionsOnDB=1", buffer, bufferPos);
                bufferPos = this.AppendStringToBufferWithLength("SharedConnIPList=1", buffer, bufferPos);

                if (persistentMode)
                {
                    bufferPos = this.AppendStringToBufferWithLength("PersistentMode=1", buffer, bufferPos);
                }
            }

            // The "ReadTimeout" property sets the server's idle connection timeout;
            // it is only sent when a positive value is configured.
            if (this.ConnectionConfiguration.ServerReadTimeoutSeconds > 0)
            {
                bufferPos = this.AppendStringToBufferWithLength(
                    "ReadTimeout=" + this.ConnectionConfiguration.ServerReadTimeoutSeconds.ToString(CultureInfo.InvariantCulture),
                    buffer,
                    bufferPos);
            }

            // send client culture information
            var cultureName = new StringBuilder();
            // The culture entry is \x01-separated pieces; day and month positions of 0 are sent as
            // empty pieces.
            var epicCulture = EpicCultureInfo.CalculateCulture();
            const char pieceSeparator = '\x0001';
            cultureName.Append("Culture=");                   // index  0 label
            cultureName.Append(epicCulture.Name);             // index  1, string
            cultureName.Append(pieceSeparator);
            cultureName.Append(epicCulture.NumberDecimalSeparator); // index  2, char
            cultureName.Append(pieceSeparator);
            cultureName.Append(epicCulture.NumberGroupSeparator); // index  3, char
            cultureName.Append(pieceSeparator);
            cultureName.Append(epicCulture.CurrencySymbol);   // index  4, string
            cultureName.Append(pieceSeparator);
            cultureName.Append(epicCulture.FirstDayOfWeek); // index  5, int
            cultureName.Append(pieceSeparator);
            string dayPos = string.Empty;
            string monthPos = string.Empty;
            if (epicCulture.DayPosition != 0)
            {
                dayPos = epicCulture.DayPosition.ToString();
            }

            if (epicCulture.MonthPosition != 0)
            {
                monthPos = epicCulture.MonthPosition.ToString();
            }

            cultureName.Append(dayPos);                          // index  6, int
            cultureName.Append(pieceSeparator);
            cultureName.Append(monthPos);                          // index  7, int
            bufferPos = this.AppendStringToBufferWithLength(cultureName.ToString(), buffer, bufferPos);

            bufferPos = this.AppendStringToBufferWithLength("EcfVersion=2", buffer, bufferPos);

            int lm = (int)this.ServerInfo.LicensingModel;
            // No separator is used: licensing model 2 and application name "App" give
            // "LicMode=2App".
            string clientLicenseModel = "LicMode=" + lm + this.ServerInfo.ApplicationName;
            bufferPos = this.AppendStringToBufferWithLength(clientLicenseModel, buffer, bufferPos);

            if (!string.IsNullOrWhiteSpace(ClientInfo.ApplicationVersion))
            {
                bufferPos = this.AppendStringToBufferWithLength("AppVersion=" + ClientInfo.ApplicationVersion, buffer, bufferPos);
            }

            // generate Ephemeral ECDH key pair
            try
            {
                // The ECDH key pair is created once and reused. Its public key and curve are sent
                // here, together with the request for the new encryption mode.
                if (this._keyExchanger.KeyExchange == null)
                {
                    this._keyExchanger.KeyExchange = ECDiffieHellmanFactory.GetKeyObj();
                }

                bufferPos = this.AppendStringToBufferWithLength("ClientPubKey=" + this._keyExchanger.KeyExchange.PublicKey, buffer, bufferPos);
                bufferPos = this.AppendStringToBufferWithLength("KeyExcType=" + this._keyExchanger.KeyExchange.Curve.ToString(), buffer, bufferPos);
                bufferPos = this.AppendStringToBufferWithLength("EncMode=" + (int)EncryptionMode.New, buffer, bufferPos);
            }
            catch (Exception exKeyExc)
            {
                // The failure is stored on the key exchanger instead of thrown. The handshake then
                // continues without the key entries, and the key exchanger's ValidateKeyExchange
                // runs at the end of Open.
                this._keyExchanger.KeyExchangeErr = "Client failed to initialize ECDH object.";
                this._keyExchanger.KeyExchangeException = exKeyExc;
            }
        }

        /// <summary>
        /// Example: ("PC1", "Term") gives "PC1/Term", ("PC1", null) gives "PC1", (null, "Term")
        /// gives "/Term", and both empty give null.
        /// </summary>
        private static string GenerateClientHostName(string machineName, string remoteMachineName)
        {
            if (string.IsNullOrEmpty(machineName) && string.IsNullOrEmpty(remoteMachineName))
            {
                return null;
            }

            if (string.IsNullOrEmpty(remoteMachineName))
            {
                return machineName;
            }

            return machineName + "/" + remoteMachineName;
        }

        /// <summary>
        /// Generates a string containing all of the client's capabilities.
        /// </summary>
        /// <returns>Client capabilities</returns>
        private string GenerateClientCapabilitiesString()
        {
            // The fixed list is always sent. The TLS preference adds TLSRequired or TLSPreferred,
            // and KeepAlive is offered only when no debugger is attached.
            const string capabilities = "BulkRPC,RPC,PB,TLS,EMPSec,SelectiveEnc,ServerMetrics,BulkRPCv2,Stream,EncryptedBulk,EKI,EKIv1,EKIv1Rotation,InstantTypes,AESSecondaryHandshake,TLSLogCRL";

            // Add TLS Preference Options
            string clientCapabilitiesResult = capabilities;
            switch (this.ClientInfo.TlsPreference)
            {
                case TlsPreferenceOptions.Required:
                    clientCapabilitiesResult += ",TLSRequired";
                    break;
                case TlsPreferenceOptions.Preferred:
                    clientCapabilitiesResult += ",TLSPreferred";
                    break;
                default:
                    break;
            }

            // Add Debugger Status
            if (!s_DebuggerAttached)
            {
                clientCapabilitiesResult += ",KeepAlive";
            }

            return clientCapabilitiesResult;
        }

        /// <summary>
        /// Generates a string containing information about the client.
        /// </summary>
        /// <param name="networkStream"> Network stream used to extract plaintext local IP address. </param>
        /// <param name="processId"> The local process id.</param>
        /// <returns>Client information string</returns>
        private string GenerateClientInfoString(INetworkStream networkStream, string processId)
        {
            // Builds \x02-separated "Name=value" pieces: host name, local IP, executable,
            // workstation and process id, plus App= with the upper-cased behavior override when
            // one is set.
            StringBuilder clientInformation = new StringBuilder();
            const char PieceSeparator = '\x0002';

            //send client host name
            clientInformation.Append("Hostname=");
            clientInformation.Append(this.ClientInfo.ClientHostName);
            clientInformation.Append(PieceSeparator);

            // send client IP address
            clientInformation.Append("IP=");
            clientInformation.Append(networkStream.LocalAddress.ToString());
            clientInformation.Append(PieceSeparator);

            // send the client application name
            clientInformation.Append("Exe=");
            clientInformation.Append(ApplicationInfo.Current.ApplicationName);
            clientInformation.Append(PieceSeparator);

            // send the client application workstation
            clientInformation.Append("WS=");
            clientInformation.Append(this.WorkstationId);
            clientInformation.Append(PieceSeparator);

            // send client process ID
            clientInformation.Append("Pid=");
            clientInformation.Append(processId);

            // if the behavior was overridden, append it
            if (!string.IsNullOrEmpty(this.DefaultBehaviorOverrideName))
            {
                clientInformation.Append(PieceSeparator);
                clientInformation.Append("App=");
                clientInformation.Append(this.DefaultBehaviorOverrideName.ToUpper());
            }

            return (clientInformation.ToString());
        }

        /// <summary>
        /// Accepts a one- or two-byte frame whose first byte is non-zero; Open reads the byte order
        /// from the second byte.
        /// </summary>
        private void ValidateEndianSetting(INetworkStream networkStream, int dataLength, byte[] buffer)
        {
            if (dataLength < 1 || dataLength > 2)
            {
                throw new EcfConnectionException(Resources.EcfConnection_UnableToDetermineEndianness, networkStream.HostName, networkStream.Port, this.ServerInfo.ProcessId, "15122");
            }

            if (buffer[0] == 0x00)
            {
                throw new EcfConnectionException(Resources.EcfConnection_UnableToDetermineEndianness, networkStream.HostName, networkStream.Port, this.ServerInfo.ProcessId, "15122");
            }
        }

        private void ValidateProtocolVersion(INetworkStream networkStream, string serverProtocolVersion)
        {
            // An empty version fails with 15115 before any numeric comparison.
            if (string.IsNullOrEmpty(serverProtocolVersion))
            {
                throw new EcfConnectionException(Resources.EcfConnection_UnableToGetProtocolVersion, networkStream.HostName, networkStream.Port, this.ServerInfo.ProcessId, "15115");
            }

            // Dots become zeros and the result is compared as an integer, and the first two
            // characters must also match. Example: "02.00.01" gives 2000001, lower than the
            // client's 2000002, and fails with 15118. "02.01.00" gives 2001000 and passes, while
            // "03.00.00" fails on its first two characters.
            int serverVersion = Convert.ToInt32(serverProtocolVersion.Replace('.', '0'), CultureInfo.InvariantCulture);
            int clientVersion = Convert.ToInt32(ClientVersion.Replace('.', '0'), CultureInfo.InvariantCulture);

            if (clientVersion > serverVersion || serverProtocolVersion.Substring(0, 2) != ClientVersion.Substring(0, 2))
            {
                throw new EcfConnectionException(Resources.EcfConnection_UnknownProtocol, networkStream.HostName, networkStream.Port, this.ServerInfo.ProcessId, "15118");
            }
        }

        /// <summary>
        /// Returns a network stream that is either a new one or one that is cached for
        /// this connection
        /// </summary>
        private INetworkStream GetNetworkStream()
        {
            // Pooled mode borrows a stream keyed by SCP host, port, session id and server host and
            // port, which callers must hand back with ReturnToPool; the first borrowed stream
            // fills ClientInfo's addresses when both are empty. Otherwise the dedicated stream is
            // returned, or null if none was opened.
            INetworkStream networkStream;
            if (this._useReusableNetworkStreams)
            {
                networkStream = ReusableNetworkStreams.GetOne(this.ClientInfo.ScpHostName, this.ClientInfo.ScpPort, this.ClientInfo.SharedConnectionSessionId, this.ClientInfo.ServerHostName, this.ClientInfo.ServerPort);
                if (this.ClientInfo.RemoteAddress == null && this.ClientInfo.LocalAddress == null)
                {
                    this.ClientInfo.RemoteAddress = networkStream.RemoteAddress;
                    this.ClientInfo.LocalAddress = networkStream.LocalAddress;
                }
            }
            else
            {
                networkStream = this._streamFromOpen;
            }

            return networkStream;
        }

        /// <summary>
        /// Hashes the fixed key's bytes, followed by the session key's hexadecimal bytes, with
        /// SHA-1. The 20-byte digest is sent as five unsigned big-endian integers after the
        /// application name, shaped like "App,123,456,789,10,11".
        /// </summary>
        private string GetSessionHash(string applicationName, string fixedKey, string sessionKey)
        {
            byte[] hashBytes;

            using (MemoryStream combinedKeys = new MemoryStream())
            {
                byte[] keyBytes = Encoding.GetBytes(fixedKey);
                combinedKeys.Write(keyBytes, 0, keyBytes.Length);
                byte[] sessionKeyBytes = FromHexString(sessionKey);
                combinedKeys.Write(sessionKeyBytes, 0, sessionKeyBytes.Length);

                combinedKeys.Position = 0;
                using (SHA1Cng sha1 = new SHA1Cng())
                {
                    hashBytes = sha1.ComputeHash(combinedKeys);
                }
            }

            List<string> sessionHashes = new List<string>() { applicationName };
            for (int intOffset = 0; intOffset < hashBytes.Length; intOffset += 4)
            {
                sessionHashes.Add(ToUnsignedInt(hashBytes, intOffset).ToString());
            }

            return string.Join(",", sessionHashes);
        }

        /// <summary>
        /// Big-endian read of four bytes whatever this machine's byte order: 00 00 01 02 gives 258.
        /// </summary>
        private static uint ToUnsignedInt(byte[] bytes, int offset)
        {
            uint result = 0;
            for (int i = 3; i >= 0; i--)
            {
                result += ((uint)bytes[offset + i]) << (8 * (3 - i));
            }

            return result;
        }

        /// <summary>
        /// An odd-length string gets a leading zero, so "ABC" becomes "0ABC" and yields 0x0A, 0xBC.
        /// A non-hex character throws FormatException from byte.Parse.
        /// </summary>
        private static byte[] FromHexString(string hexString)
        {
            if (hexString.Length % 2 == 1)
            {
                hexString = "0" + hexString;
            }

            byte[] bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(hexString.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            return bytes;
        }

        /// <summary>
        /// Executing is accepted as well as Open, and the returned state is what
        /// CleanupConnectionState restores afterwards. The error names the SCP endpoint for shared
        /// connections and the database server otherwise.
        /// </summary>
        private ConnectionState VerifyConnectionState()
        {
            if (this.State != ConnectionState.Open && this.State != ConnectionState.Executing)
            {
                string hostName = this._connShare ? this.ClientInfo.ScpHostName : this.ClientInfo.ServerHostName;
                int port = this._connShare ? this.ClientInfo.ScpPort : this.ClientInfo.ServerPort;
                throw new EcfConnectionException(
                    string.Format(Resources.EcfConnection_ConnectionStateIsInvalid, this.State), hostName, port);
            }

            return this.State;
        }

        /// <summary>
        /// Only undoes the Executing mark; a Broken or Closed state set during the call is kept.
        /// </summary>
        private void CleanupConnectionState(ConnectionState prevState)
        {
            if (this.State == ConnectionState.Executing)
            {
                this.State = prevState;
            }
        }

        /// <summary>
        /// Writes a two-byte length and the encoded text in one write, using buffer as scratch. The
        /// character count is used as the byte count, so the text must encode to one byte per
        /// character. Example: "READY" goes out as 7 bytes.
        /// </summary>
        private void WriteStringWithLength(string str, INetworkStream networkStream, byte[] buffer)
        {
            int strLength = str.Length;
            this.SetLength(buffer, strLength, 0);
            Encoding.GetBytes(str, 0, strLength, buffer, 2);
            networkStream.Write(buffer, 0, strLength + 2);
        }

        /// <summary>
        /// Same framing written into buffer at pos; returns the position after the bytes actually
        /// encoded.
        /// </summary>
        private int AppendStringToBufferWithLength(string str, byte[] buffer, int pos)
        {
            int strLength = str.Length;
            this.SetLength(buffer, strLength, pos);
            pos = pos + 2;
            pos += Encoding.GetBytes(str, 0, strLength, buffer, pos);
            return pos;
        }

        /// <summary>
        /// Add properties to an ECF rpc header. Increments index to point to end of added bytes
        /// </summary>
        private void AddToRPCHeader(byte[] buffer, byte[] val, ref int index)
        {
            // Example: a 3-byte value at index 3 puts its length in bytes 3 and 4, the value in
            // bytes 5 to 7, and leaves index at 8.
            this.SetLength(buffer, val.Length, index);
            index = index + 2;
            val.CopyTo(buffer, index);
            index = index + val.Length;
        }

        /// <summary>
        /// Add property to an ECF rpc body. Increments index to point to end of added bytes
        /// </summary>
        private void AddToRPCBody(byte[] buffer, byte[] val, ref int index)
        {
            this.AddToRPCHeader(buffer, val, ref index);
        }

        /// <summary>
        /// Writes a 16 bit length at the given index, endian encoded.
        /// </summary>
        private void SetLength(byte[] bytes, int length, int startIndex)
        {
            // Only the low 16 bits are kept: 300 becomes 0x2C, 0x01 before byte-order conversion,
            // and 70000 wraps to 4464.
            bytes[startIndex] = (byte)(length & 0xff);
            bytes[startIndex + 1] = (byte)((length & 0xff00) >> 8);
            this.EndianEncode(bytes, startIndex, 2);
        }

        /// <summary>
        /// Read a 16 bit int from network stream and optionally put that number into the memstream
        /// </summary>
        /// <param name="networkStream">NetWork Stream</param>
        /// <param name="endTime">End Time</param>
        /// <param name="writeToMemStream">write to memory stream</param>
        /// <returns>length of bytes read</returns>
        private int ReadLengthFromStream(INetworkStream networkStream, long endTime, bool writeToMemStream)
        {
            // With writeToMemStream set, the raw length bytes go into _memStream first, so the
            // packet read after them follows its own length, as the packet builders expect.
            byte[] lenBytes = new byte[2];
            int startIndex = 0;
            networkStream.Read(lenBytes, 0, 2, endTime);
            if (writeToMemStream)
            {
                this._memStream.Write(lenBytes, 0, 2);
            }

            return this.GetLengthFromBuffer(lenBytes, ref startIndex);
        }

        /// <summary>
        /// Read a 16-bit length from the bytes passed given index, and properly endian encodes it.
        /// index is incremented by 2
        /// </summary>
        /// <param name="bytes">data buffer</param>
        /// <param name="index">byte index</param>
        /// <returns>read length</returns>
        private int GetLengthFromBuffer(byte[] bytes, ref int index)
        {
            // endian encode if necessary.
            this.EndianEncode(bytes, index, 2);
            // Converts the two bytes in place before reading them little-endian, so the buffer
            // itself changes; code that later copies those bytes runs EndianEncode on them again
            // first. Example: 2C 01 reads as 300 when no swap applies.
            return ((bytes[index++]) | (bytes[index++] << 8));
        }

        /// <summary>
        /// Gets an int from the buffer
        /// <param name="bytes">data buffer</param>
        /// <param name="index">current index position</param>
        /// </summary>
        /// <returns>read 4 bytes from an array and return them as an int</returns>
        private static int GetPropertyId(byte[] bytes, ref int index)
        {
            // Four bytes little-endian with no byte-order conversion: 05 01 00 00 gives 261.
            return bytes[index++] | (bytes[index++] << 8) | (bytes[index++] << 16) | (bytes[index++] << 24);
        }

        /// <summary>
        /// This will actually do the closing of the connection and send the call to destroy request to the server.
        /// </summary>
        /// <param name="keepDbProcessAlive">Whether to keep the Database process alive</param>
        internal override void Close(bool keepDbProcessAlive)
        {
            // Keeping the server process alive is only allowed for shareable connections.
            if (keepDbProcessAlive && !this._connShare)
            {
                throw new InvalidOperationException("This connection does not support sharing. You cannot release the connection while keeping the Database process alive.");
            }

            if (this.State == ConnectionState.Closed)
            {
                return;
            }

            // Pooled mode has no stream of its own; one is borrowed only for a full close below.
            INetworkStream networkStream = this._useReusableNetworkStreams ? null : this._streamFromOpen;

            // A connection that was never opened is just marked Closed.
            if (!this._useReusableNetworkStreams && networkStream == null)
            {
                this.State = ConnectionState.Closed;
                return;
            }

            try
            {
                // Zero length header
                if (keepDbProcessAlive)
                {
                    // In pooled mode nothing is sent when keeping the process alive. Either way
                    // the ServerInfo is cached, so ConnectToExistingProcess can attach later
                    // without a new key exchange.
                    if (!this._useReusableNetworkStreams)
                    {
                        networkStream.Write(CloseNoTerminateHeader, 0, CloseNoTerminateHeader.Length);
                    }

                    s_serverInfoCache[this.ClientInfo.ServerHostName, this.ClientInfo.ServerPort, this.ClientInfo.SharedConnectionSessionId] = this.ServerInfo;
                }
                else
                {
                    // A logged-in user is logged out first. Any failure is ignored, so the close
                    // always goes on.
                    if (!string.IsNullOrEmpty(this.ClientInfo.LoggedInUserId))
                    {
                        try
                        {
                            ConnectionWrapper.Logout(true);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    if (this._useReusableNetworkStreams)
                    {
                        networkStream = ReusableNetworkStreams.GetOne(this.ClientInfo.ScpHostName, this.ClientInfo.ScpPort, this.ClientInfo.SharedConnectionSessionId, this.HostName, this.Port);
                    }

                    // Sends the terminating two-byte header; afterwards the cache entry for this
                    // session is removed.
                    networkStream.Write(CloseConnectionHeader, 0, CloseConnectionHeader.Length);

                    // Tracing: ended
                    if (networkStream.ByteLogger != null)
                    {
                        networkStream.ByteLogger.LogString("Closed connection to " + networkStream.HostName + ":" + networkStream.Port + " - " + DateTime.Now.ToString(null, null) + " (" + DateTime.Now.Ticks.ToString(null, null) + ")\r\n\r\n");
                    }

                    if (this._useReusableNetworkStreams)
                    {
                        ReusableNetworkStreams.ReturnToPool(networkStream);
                        networkStream = null;
                    }

                    s_serverInfoCache.Remove(this.ClientInfo.ServerHostName, this.ClientInfo.ServerPort, this.ClientInfo.SharedConnectionSessionId);
                }

                return;
            }
            catch
            {
                // Errors while closing are swallowed; the finally block still closes and clears
                // everything.
                return;
            }
            finally
            {
                // The stream is closed unless it went back to the pool, and State becomes Closed
                // even after an error.
                this._streamFromOpen = null;
                if (networkStream != null)
                {
                    networkStream.Close();
                }

                this.State = ConnectionState.Closed;

                // _memStream stays for a later Open; the command crypto and the key
                // infrastructure are made again by it.
                if (this._keyExchanger.CmdCrypto != null)
                {
                    this._keyExchanger.CmdCrypto.Dispose();
                    this._keyExchanger.CmdCrypto = null;
                }

                if (this._keyInfrastructure != null)
                {
                    this._keyInfrastructure.Dispose();
                    this._keyInfrastructure = null;
                }
            }
        }

        /// <summary>
        /// Sends request to the server and builds the client object from the server's response.
        /// </summary>
        /// <param name="command">Command to build the response for.</param>
        /// <param name="instrumentationHeader">A string with network metrics for the JSON header to be sent to the server</param>
        protected internal override void Execute(Command command, string instrumentationHeader)
        {
            // Sends one command and fills its Response. SendCommandBytes serializes the request;
            // packets are then read until a footer, a zero length or a stop from a stream
            // delegate. ObjectSerializer types, and untyped non-stream commands, go through
            // BuildResponseFromPacket and FinalizeResponse. StreamCommand goes through
            // BuildStreamResponseFromPacket, and other types through BuildUpResponseFromPacket and
            // Deserialize.
            ConnectionState state = this.VerifyConnectionState();

            if (this.CommandHistory != null)
            {
                this.CommandHistory.Log(command.Name);
            }

            using (TraceWriter.StartBlock(typeof(EcfConnection), "Execute"))
            {
                TraceWriter.WriteProperty("Command", command.Name);
                TraceWriter.WriteProperty("Connection.IsPooled", this.IsPooled);
                TraceWriter.WriteProperty("Connection.ServerInfo.ProcessId", this.ServerInfo?.ProcessId);

                IEcfDynamicObject ecfDynObj = null;
                if (command.Response != null)
                {
                    ecfDynObj = command.Response as IEcfDynamicObject;
                }

                IEcfDynamicObject requestEcfDynObj = null;
                if (command.Request != null)
                {
                    requestEcfDynObj = command.Request as IEcfDynamicObject;
                }

                Thread currentThread = Thread.CurrentThread;
                CultureInfo prevCulture = currentThread.CurrentCulture;
                // Requests run under the invariant culture, so numbers and dates are formatted the
                // same whatever the caller's culture. The caller's culture is handed to the
                // serializer and restored in the finally block.
                currentThread.CurrentCulture = CultureInfo.InvariantCulture;

                bool usedMemStream = false;
                bool responseExpected = false;
                bool streamCommand = false;
                StreamCommand streamCmd = null;
                bool encrypted = false;

                try
                {
                    this.State = ConnectionState.Executing;
                    if (command.EncoderFallback != null)
                    {
                        this.ChangeEncoderFallback(command.EncoderFallback);
                    }

                    // Encrypted when ServerInfo lists the command name as encrypted or the request
                    // object marks itself encrypted.
                    if (this.ServerInfo.IsCommandEncrypted(command.Name))
                    {
                        encrypted = true;
                    }
                    else if (requestEcfDynObj != null && requestEcfDynObj.IsEncrypted)
                    {
                        encrypted = true;
                    }

                    // Same packet limit as the RPC paths: the smaller of packet size and string
                    // limit.
                    int maxPacketSize = this.ServerInfo.MaxPacketSize;
                    if (maxPacketSize > this.ServerInfo.MaxCacheString)
                    {
                        maxPacketSize = this.ServerInfo.MaxCacheString;
                    }

                    ProcessState processState = ProcessState.Default;

                    // Generally we call once and we're done, but if we get a pause
                    // response we call back again (potentially in response to events).
                    string pauseMessage = "";
                    do
                    {
                        INetworkStream networkStream;
                        long endTime = this.GetEndTime();
                        EcfSerializer ecfSerializer;

                        try
                        {
                            networkStream = this.GetNetworkStream();
                            if (encrypted)
                            {
                                // With encryption the serializer receives the command cipher;
                                // either way it writes into _memStream and is given the caller's
                                // culture.
                                ecfSerializer = new EcfSerializer(Encoding, this.EndianEncode, maxPacketSize, this._keyExchanger.CmdCrypto, networkStream, this._memStream, prevCulture);
                            }
                            else
                            {
                                ecfSerializer = new EcfSerializer(Encoding, this.EndianEncode, maxPacketSize, null, networkStream, this._memStream, prevCulture);
                            }

                            Dictionary<string, object> connectionContexts = ((IEcfSerializer)ecfSerializer).ConnectionContexts;
                            bool serverSupportsInstantTypes = this.ServerInfo.InstantTypesSupport;
                            // Connection contexts tell value serializers how to treat times: UTC
                            // when the command requires it, otherwise the server's time zone, and
                            // whether the server lacks instant types.
                            if (command.RequireUtc)
                            {
                                connectionContexts.Add("RequiresUtc", true);
                            }
                            else
                            {
                                connectionContexts.Add("ServerTimeZone", this.ServerInfo.TimeZone);
                            }

                            if (!serverSupportsInstantTypes)
                            {
                                connectionContexts.Add(InstantEcfUtils.InstantTypesNotSupportedContextKey, true);
                            }

                            // Serialization errors are wrapped as EcfCommandException; other
                            // errors propagate and leave the connection Broken.
                            this.SendCommandBytes(command, ecfSerializer, networkStream, encrypted, instrumentationHeader);
                        }
                        catch (EcfSerializerException serEx)
                        {
                            throw new EcfCommandException(
                                Resources.EcfConnection_RequestCouldNotBeSerialized, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, serEx);
                        }

                        bool cloneCommand = false;
                        usedMemStream = false;
                        streamCommand = false;
                        Type responseDataType = null;

                        // The response type comes from the Response object, or from ResponseType
                        // when that is set and is not object.
                        if (command.Response != null)
                        {
                            responseDataType = command.Response.GetType();
                        }
                        else if (command.ResponseType != null && command.ResponseType != typeof(object))
                        {
                            responseDataType = command.ResponseType;
                        }

                        if (responseDataType != null)
                        {
                            responseExpected = true;

                            SerializerRegistry.FinishRegisteringSerializers();
                            // ObjectSerializer types use the tree deserializer, other known types
                            // the legacy one. With no type, stream commands use their delegates
                            // and everything else takes the tree path, where responseExpected is
                            // false, so any property definition is rejected as unexpected.
                            usedMemStream = SerializerRegistry.GetComplexSerializer(responseDataType).GetType() == typeof(ObjectSerializer);
                        }
                        else
                        {
                            streamCmd = command as StreamCommand;
                            if (streamCmd != null)
                            {
                                streamCommand = true;
                            }
                            else
                            {
                                usedMemStream = true;
                            }
                        }

                        if (usedMemStream)
                        {
                            // Create the response from the response type when none was given
                            if (command.Response == null)
                            {
                                // A missing Response is created from ResponseType, and
                                // cloneCommand records that the object was created here.
                                if (command.ResponseType != null && command.ResponseType != typeof(object))
                                {
                                    command.Response = Activator.CreateInstance(command.ResponseType);
                                    cloneCommand = true;
                                }
                            }

                            if (command.Response != null)
                            {
                                // The response object is the root of the tree under id 0;
                                // definitions with parent id 0 attach to it.
                                DeserializationObject deserializable = new DeserializationObject(command.Response, cloneCommand, responseDataType);
                                this._parents.Add(0, deserializable);
                            }
                        }

                        // Each packet is read into _memStream from position 0, its length bytes
                        // first.
                        this._memStream.Position = 0;
                        bool lastPacket;

                        do
                        {
                            // Each packet is preceded by an error length, which must be 0, and its
                            // own length; a packet length of zero ends the response.
                            int length = this.ReadLengthFromStream(networkStream, endTime, false);
                            if (length > 0)
                            {
                                this.ThrowUnexpectedException(length, endTime, networkStream);
                            }

                            length = this.ReadLengthFromStream(networkStream, endTime, true);
                            if (length == 0)
                            {
                                break;
                            }

                            networkStream.Read(this._memStream, length, endTime);
                            this._memStream.SetLength(this._memStream.Position);
                            this._memStream.Position = 0;
                            byte[] response = this._memStream.GetBuffer();
                            int index = 0;

                            if (usedMemStream)
                            {
                                try
                                {
                                    // index is 0 here; passing it as the packet length makes the
                                    // builder read the length from the first two bytes of the
                                    // buffer.
                                    lastPacket = this.BuildResponseFromPacket(index, response, command, networkStream, endTime, responseExpected, ref processState, ref pauseMessage);
                                }
                                catch (InvalidOperationException ex)
                                {
                                    // The remaining packets are drained before throwing, so the
                                    // stream holds nothing stale for the next request.
                                    this.FlushResponse(endTime, networkStream);
                                    throw new EcfCommandException(ex.Message, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                                }
                                catch (EcfSerializerException serEx)
                                {
                                    this.FlushResponse(endTime, networkStream);
                                    throw new EcfCommandException(
                                        Resources.EcfConnection_ResponseCouldNotBeDeserialized, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, serEx);
                                }
                            }
                            else if (streamCommand)
                            {
                                lastPacket = this.BuildStreamResponseFromPacket(index, response, streamCmd, networkStream, endTime, ref processState, ref pauseMessage, currentThread, prevCulture);
                            }
                            else
                            {
                                lastPacket = this.BuildUpResponseFromPacket(index, response, command, ecfSerializer, networkStream, endTime, ref processState, ref pauseMessage);
                            }
                        }
                        while (!lastPacket);

                        if (this._useReusableNetworkStreams)
                        {
                            ReusableNetworkStreams.ReturnToPool(networkStream);
                            networkStream = null;
                        }

                        // After the last packet, the tree is finalized from the bottom up and set
                        // into the response.
                        if (usedMemStream)
                        {
                            try
                            {
                                if (command.Response != null)
                                {
                                    this.FinalizeResponse(ecfSerializer);
                                }
                            }
                            catch (InvalidOperationException ex)
                            {
                                throw new EcfCommandException(ex.Message, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                            }
                            catch (EcfSerializerException serEx)
                            {
                                throw new EcfCommandException(
                                    Resources.EcfConnection_ResponseCouldNotBeDeserialized, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, serEx);
                            }
                        }
                        else if (!streamCommand)
                        {
                            // Create the response from the response type when none was given
                            if (command.Response == null)
                            {
                                if (command.ResponseType != null && command.ResponseType != typeof(object))
                                {
                                    command.Response = Activator.CreateInstance(command.ResponseType);
                                    cloneCommand = true;
                                }
                            }

                            if (command.Response != null)
                            {
                                // Combine the child objects if the response came in multiple chunks.
                                if (this._parentList.Values.Count > 1)
                                {
                                    this.CombineObjects();
                                }

                                // Stop the raising of events while our data is in an inconsistent state.
                                if (ecfDynObj != null)
                                {
                                    ecfDynObj.DisablePropertyChangedEvents();
                                }

                                try
                                {
                                    object response = command.Response;
                                    ((IEcfInternalSerializer)ecfSerializer).Deserialize(this._paramValues, this._paramNames, response, cloneCommand);
                                }
                                catch (InvalidOperationException ex)
                                {
                                    throw new EcfCommandException(ex.Message, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                                }
                                catch (EcfSerializerException serEx)
                                {
                                    throw new EcfCommandException(
                                        Resources.EcfConnection_ResponseCouldNotBeDeserialized, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, serEx);
                                }
                            }
                        }

                        // Paused: the tree state is cleared so the root can be added again,
                        // HandlePause waits, and the loop sends the command again. PauseGrace: the
                        // grace message is raised as a piggyback event and the loop ends.
                        if (processState != ProcessState.Default)
                        {
                            if (usedMemStream)
                            {
                                this.ClearDeserializationContext();
                            }

                            if (processState == ProcessState.Paused)
                            {
                                this.HandlePause(pauseMessage);
                            }
                            else
                            {
                                this.HandlePauseGrace(pauseMessage);
                            }
                        }
                    }
                    while (processState == ProcessState.Paused);
                    return;
                }
                catch
                {
                    this.State = ConnectionState.Broken;
                    throw;
                }
                finally
                {
                    if (command != null && command.EncoderFallback != null)
                    {
                        this.RestoreEncoderFallback();
                    }

                    // Reset the culture for future requests
                    if (currentThread.CurrentCulture != prevCulture)
                    {
                        currentThread.CurrentCulture = prevCulture;
                    }

                    // Deserializer state is always cleared, so the next command starts empty;
                    // otherwise _parents.Add(0, ...) would throw on a duplicate root.
                    if (usedMemStream)
                    {
                        this.ClearDeserializationContext();
                    }
                    else if (!streamCommand)
                    {
                        this._paramValues.Clear();
                        this._paramNames.Clear();
                        this._parentList.Clear();
                        this._paramFlags.Clear();
                    }

                    // Property-changed events are switched back on even after a failure.
                    if (ecfDynObj != null)
                    {
                        ecfDynObj.EnablePropertyChangedEvents();
                    }

                    this.CleanupConnectionState(state);
                }
            }
        }

        // Create and store a field object for a new complex (non transient) property.
        private void HandleNewProperty(DataStore dataStore, Command command)
        {
            // Works out the type of _currentProperty from its parent. For a collection parent it
            // is the element type, and non-dictionary collections also record the child id in
            // CollectionContents. For an object parent, InitializeProperty returns the type and
            // may supply an existing property object. With no parent or no type the method
            // returns, and the value is handled later.
            object propertyObject = null;
            Type propertyType = null;
            DeserializationObject parent = this._currentProperty.Parent;
            if (parent != null)
            {
                DeserializationObject.CollectionInformation collInfo = parent.CollectionInfo;
                if (collInfo != null)
                {
                    propertyType = collInfo.ElementType;
                    if (parent.DataStore != DataStore.Dictionary)
                    {
                        if (collInfo.CollectionContents == null)
                        {
                            throw new EcfSerializerException(parent.Name, parent.DataType);
                        }

                        collInfo.CollectionContents.Add(this._currentProperty.Id);
                    }
                }
                else
                {
                    propertyType = parent.InitializeProperty(this._currentProperty.Name, out propertyObject, this._currentProperty.Context);
                }
            }

            // If the type could not be determined yet, the value is set later.
            if (propertyType == null)
            {
                return;
            }

            this._currentProperty.DataType = propertyType;

            // Data added here is provided in exception data on errors.
            if (SerializerExtension.ShouldSuppressDeserializingException != null)
            {
                this._currentProperty.Context.Add("CommandName", command.Name);
                this._currentProperty.Context.Add("ParentClassName", this._currentProperty.Parent.DataType.FullName);
                this._currentProperty.Context.Add("PropertyName", this._currentProperty.Name);
            }

            // Each property gets the same time and instant-type context that Execute gives the
            // serializer.
            if (command.RequireUtc)
            {
                this._currentProperty.Context.Add("RequiresUtc", true);
            }
            else
            {
                this._currentProperty.Context.Add("ServerTimeZone", this.ServerInfo.TimeZone);
            }

            if (!this.ServerInfo.InstantTypesSupport)
            {
                this._currentProperty.Context.Add(InstantEcfUtils.InstantTypesNotSupportedContextKey, true);
            }

            // Save string properties to dictionary
            if (this._currentProperty.IsTypePrimitive())
            {
                // Primitive values are only valid in a Single store. String properties are
                // registered so that later value segments with this id find this same property.
                if (dataStore != DataStore.Single)
                {
                    throw new EcfSerializerException(this._currentProperty.Name, this._currentProperty.DataType);
                }

                if (this._currentProperty.DataType == s_stringType)
                {
                    this._stringProperties.Add(this._currentProperty.Id, this._currentProperty);
                }
            }
            else
            {
                // A repeated name replaces the earlier property: the earlier one and its
                // descendants are removed before the new id is mapped to the name.
                if (!string.IsNullOrEmpty(this._currentProperty.Name))
                {
                    // Remove a property of the same name that was already added, along with its children.
                    int? existingPropertyId = parent.GetPropertyIdFromName(this._currentProperty.Name);
                    if (existingPropertyId != null)
                    {
                        this.RemoveProperty(parent, this._currentProperty.Name, existingPropertyId);
                    }

                    parent.ObjectPropertyNameToId.Add(this._currentProperty.Name, this._currentProperty.Id);
                }

                DeserializationObject elementObject = new DeserializationObject(propertyObject, this._currentProperty);

                // The store declared in the packet must match the object's, except that a
                // List-typed object may arrive as an Array store.
                if (dataStore != DataStore.Single && elementObject.DataStore != dataStore)
                {
                    if (elementObject.DataStore != DataStore.List || dataStore != DataStore.Array)
                    {
                        throw new EcfSerializerException(this._currentProperty.Name, this._currentProperty.DataType);
                    }
                }

                // Add to DeserializeObject list for later auxilary data encounters
                this._parents.Add(this._currentProperty.Id, elementObject);
                // Complex properties become parents for later definitions, and FinalizeResponse
                // finishes them in the reverse of this order.
                this._parentsSort.Add(this._currentProperty.Id);
            }
        }

        /// <summary>
        /// Converts the gathered text of a non-table property with the value serializer for its
        /// type and sets it through SetProperty; with no serializer nothing is set. Enums go
        /// through their underlying type, then Enum.Parse on the resulting text, and nullable enums
        /// keep null. Example: a byte-backed enum with text "2" becomes the byte 2, then the member
        /// whose value is 2.
        /// </summary>
        private static void DeserializeProperty(DeserializationProperty property)
        {
            if (property.DataType != null && !property.IsTable)
            {
                Type enumType = null;
                bool nullableEnum = false; // Need because we must preserve null for nullable types
                if (property.DataType.IsEnum)
                {
                    enumType = property.DataType;
                    property.DataType = Enum.GetUnderlyingType(property.DataType);
                }
                else if (!property.DataType.IsPrimitive)
                {
                    Type nullableType = Nullable.GetUnderlyingType(property.DataType);
                    if (nullableType != null && nullableType.IsEnum)
                    {
                        enumType = nullableType;
                        nullableEnum = true;
                        property.DataType = typeof(Nullable<>).MakeGenericType(Enum.GetUnderlyingType(nullableType));
                    }
                }

                IValueSerializer serializer = SerializerRegistry.GetValueSerializer(property.DataType);
                if (serializer != null)
                {
                    object intermediateValue = null;

                    try
                    {
                        serializer.DeserializeValue(property.SerializedValue.ToString(), property.DataType, property.Context, ref intermediateValue);
                    }
                    catch (EcfSerializerException serEx)
                    {
                        throw new EcfSerializerException(property.Name, property.DataType, property.Parent.DataType.FullName, serEx);
                    }

                    if (enumType != null)
                    {
                        if (intermediateValue != null || !nullableEnum)
                        {
                            intermediateValue = Enum.Parse(enumType, intermediateValue.ToString());
                        }
                    }

                    property.SetProperty(intermediateValue);
                }
            }
        }

        /// <summary>
        /// Clears the property on the parent object first, then drops its tracked subtree.
        /// </summary>
        private void ResetProperty(DeserializationObject parent, string propertyName, int? propertyId)
        {
            parent.ResetProperty(propertyName);
            this.RemoveProperty(parent, propertyName, propertyId);
        }

        /// <summary>
        /// Drops a property and its descendants from _parents and _parentsSort. With an id, the
        /// scan starts just after that id. Without one, it starts just after the parent, or at the
        /// start for the root or an unknown id, looking for the first entry with this name under
        /// this parent. From there, any later entry whose parent is being removed goes too.
        /// Example: order [3, 5, 7, 9] with 5 under 3, 7 under 5 and 9 under 0; removing 3 leaves
        /// [9].
        /// </summary>
        private void RemoveProperty(DeserializationObject parent, string propertyName, int? propertyId)
        {
            var removeKeys = new List<int>();
            int startingIndex = 0;
            bool reachedProperty = false;

            if (propertyId == null)
            {
                if (parent.Id > 0)
                {
                    startingIndex = this._parentsSort.IndexOf(parent.Id) + 1;
                }
            }
            else
            {
                reachedProperty = true;
                startingIndex = this._parentsSort.IndexOf(propertyId.Value) + 1;
                removeKeys.Add(propertyId.Value);
                parent.ObjectPropertyNameToId.Remove(propertyName);
            }

            for (int i = startingIndex; i < this._parentsSort.Count; i++)
            {
                int key = this._parentsSort[i];
                if (this._parents.TryGetValue(key, out DeserializationObject po))
                {
                    if (reachedProperty)
                    {
                        if (removeKeys.Contains(po.Parent.Id))
                        {
                            removeKeys.Add(po.Id);
                        }
                    }
                    else
                    {
                        if (po.Name == propertyName && po.Parent.Id == parent.Id)
                        {
                            removeKeys.Add(po.Id);
                            reachedProperty = true;
                        }
                    }
                }
            }

            foreach (int removeKey in removeKeys)
            {
                this._parents.Remove(removeKey);
                this._parentsSort.Remove(removeKey);
            }
        }

        /// <summary>
        /// Finalizes the deserialized objects, from the deepest level up, and sets them on their parents.
        /// </summary>
        /// <param name="serializer">Serializer used to deserialize collection values</param>
        private void FinalizeResponse(EcfSerializer serializer)
        {
            // A property whose segments were still being gathered when the last packet arrived is
            // converted first; the root (id 0) never is.
            if (this._currentProperty != null && this._currentProperty.Id != 0)
            {
                DeserializeProperty(this._currentProperty);
            }

            // Walking the arrival order backwards finishes every child before its parent, so
            // collection parents find their elements' PropertyValue already built.
            for (int i = this._parentsSort.Count - 1; i >= 0; i--)
            {
                int key = this._parentsSort[i];
                DeserializationObject po = this._parents[key];
                DeserializationObject parent = po.Parent;
                DeserializationObject.CollectionInformation collInfo = po.CollectionInfo;

                // Check for finalized collection
                if (collInfo != null)
                {
                    // Deserialize Collection Elements
                    if (collInfo.IsElementTypePrimitive)
                    {
                        // Collections of primitive elements are parsed from the collection's own
                        // text. Arrays receive a new array; lists and dictionaries are filled in
                        // place.
                        if (po.DataStore == DataStore.Array)
                        {
                            object converted = null;
                            IValueSerializer valueSerializer = SerializerRegistry.GetValueSerializer(collInfo.ElementUnderlyingType);
                            try
                            {
                                serializer.DeserializeCollection(
                                    po.SerializedValue.ToString(), ref converted, collInfo.ElementType, collInfo.ElementUnderlyingType, DataStore.Array, valueSerializer, po.Context);
                            }
                            catch (EcfSerializerException serEx)
                            {
                                throw new EcfSerializerException(po.Name, po.DataType, po.Parent.DataType.FullName, serEx);
                            }

                            po.PropertyValue = converted;
                        }
                        else if (po.DataStore == DataStore.List)
                        {
                            object converted = po.PropertyValue;
                            IValueSerializer valueSerializer = SerializerRegistry.GetValueSerializer(collInfo.ElementUnderlyingType);
                            try
                            {
                                serializer.DeserializeCollection(
                                    po.SerializedValue.ToString(), ref converted, collInfo.ElementType, collInfo.ElementUnderlyingType, DataStore.List, valueSerializer, po.Context);
                            }
                            catch (EcfSerializerException serEx)
                            {
                                throw new EcfSerializerException(po.Name, po.DataType, po.Parent.DataType.FullName, serEx);
                            }
                        }
                        else if (po.DataStore == DataStore.Dictionary)
                        {
                            IDictionary dictionary = po.PropertyValue as IDictionary;
                            IValueSerializer valueSerializer = SerializerRegistry.GetValueSerializer(collInfo.ElementUnderlyingType);
                            try
                            {
                                serializer.DeserializeDictionary(
                                    po.SerializedValue.ToString(), dictionary, collInfo.ElementType, collInfo.ElementUnderlyingType, valueSerializer, po.Context);
                            }
                            catch (EcfSerializerException serEx)
                            {
                                throw new EcfSerializerException(po.Name, po.DataType, po.Parent.DataType.FullName, serEx);
                            }
                        }
                    }
                    else
                    {
                        // Complex collections must not have serialized values of their own
                        if (po.SerializedValue.Length > 0)
                        {
                            throw new EcfSerializerException(po.Name, po.DataType);
                        }

                        if (po.DataStore == DataStore.Array)
                        {
                            // Elements are gathered in CollectionContents order into an
                            // ObservableCollection of the element type and then copied into a
                            // typed array. An id missing from _parents fails the response.
                            IList convertedCollection = (IList)Activator.CreateInstance(typeof(ObservableCollection<>).MakeGenericType(new Type[] { collInfo.ElementType }));
                            foreach (int eleKey in collInfo.CollectionContents)
                            {
                                if (!this._parents.TryGetValue(eleKey, out DeserializationObject ele))
                                {
                                    throw new EcfSerializerException(po.Name, po.DataType);
                                }

                                convertedCollection.Add(ele.PropertyValue);
                            }

                            Array arrayCollection = Array.CreateInstance(collInfo.ElementType, convertedCollection.Count);
                            convertedCollection.CopyTo(arrayCollection, 0);

                            po.PropertyValue = arrayCollection;
                        }
                        else if (po.DataStore == DataStore.List)
                        {
                            // Lists are filled in place, after whatever the list already holds.
                            IList convertedCollection = (IList)po.PropertyValue;
                            foreach (int eleKey in collInfo.CollectionContents)
                            {
                                if (!this._parents.TryGetValue(eleKey, out DeserializationObject ele))
                                {
                                    throw new EcfSerializerException(po.Name, po.DataType);
                                }

                                convertedCollection.Add(ele.PropertyValue);
                            }
                        }
                    }
                }

                // Check for finalized table
                else if (po.IsTable)
                {
                    // Tables are read by their value serializer into the existing object.
                    // NewCreatedObject records whether the serializer returned a different
                    // instance.
                    IValueSerializer serializerTable = SerializerRegistry.GetValueSerializer(po.DataType);
                    if (serializerTable != null)
                    {
                        object toTable = po.PropertyValue;
                        object previousValue = toTable;
                        serializerTable.DeserializeValue(po.SerializedValue.ToString(), po.DataType, null, ref toTable);
                        po.PropertyValue = toTable;

                        // Tells whether a new object was created
                        if (previousValue != toTable)
                        {
                            po.NewCreatedObject = true;
                        }
                        else
                        {
                            po.NewCreatedObject = false;
                        }
                    }
                }

                po.EndDeserialization();

                // Dictionary parents receive the element under its name, and a duplicate name
                // throws from Add. List and array parents gather their elements in their own step,
                // which this walk reaches later. Any other parent gets the value set on its
                // property.
                if (parent.DataStore == DataStore.Dictionary)
                {
                    IDictionary pcoll = (IDictionary)parent.PropertyValue;
                    pcoll.Add(po.Name, po.PropertyValue);
                }
                else if (parent.DataStore != DataStore.List && parent.DataStore != DataStore.Array)
                {
                    po.SetProperty(po.PropertyValue);
                }
            }

            // The root must exist; it does, because Execute calls this only when Response is set.
            this._parents[0].EndDeserialization();
        }

        private void ClearDeserializationContext()
        {
            // Resets all tree-deserializer state between commands, and before a paused command is
            // sent again.
            this._stringProperties.Clear();
            this._parents.Clear();
            this._parentsSort.Clear();
            this._currentProperty = null;
        }

        /// <summary>
        /// Combines a multi-packet response into the root level with its child objects.
        /// </summary>
        private void CombineObjects()
        {
            this.BuildProperties(0);
        }

        /// <summary>
        /// Depth-first merge of legacy values: each child's own subtree is merged into it first,
        /// then the text of every non-root child is appended to its parent's through
        /// AddParameterString. Root-level children stay separate entries for Deserialize.
        /// </summary>
        private void BuildProperties(int parentLevel)
        {
            // Go through each level, starting from the root parameter of the request
            // Instead of combining and renumbering all child values into the top level, this adds the
            // data on a per level basis.
            foreach (int serializedParameterValue in this._parentList[parentLevel])
            {
                // Handle complex types with more inner levels to combine any children
                if (this._parentList.ContainsKey(serializedParameterValue))
                {
                    this.BuildProperties(serializedParameterValue);
                }

                // Only add on non-root levels
                if (parentLevel != 0)
                {
                    this.AddParameterString(parentLevel, serializedParameterValue);
                }
            }
        }

        /// <summary>
        /// Appends a child to its parent's text as a 9-byte header, the name and the child's text,
        /// then removes the child's name and text. The header is a four-byte little-endian length
        /// (text plus name plus 4), the parent's store byte, the child's three flag bytes and the
        /// name length. Example: name "Id" with 5 characters of text gives length 11 and
        /// name-length byte 2.
        /// </summary>
        private void AddParameterString(int valueToAddTo, int serializedParameterValue)
        {
            // Construct initial property header
            long valueLength = this._paramValues[serializedParameterValue].Length + this._paramNames[serializedParameterValue].Length + 1 + 3;
            byte[] messageBuffer = new byte[9];
            messageBuffer[0] = (byte)(valueLength & 0xFF);
            messageBuffer[1] = (byte)((valueLength & 0xFF00) >> 8);
            messageBuffer[2] = (byte)((valueLength & 0xFF0000) >> 16);
            messageBuffer[3] = (byte)((valueLength & 0xFF000000) >> 24);
            messageBuffer[4] = this._paramFlags[valueToAddTo][1];
            messageBuffer[5] = this._paramFlags[serializedParameterValue][0];
            messageBuffer[6] = this._paramFlags[serializedParameterValue][1];
            messageBuffer[7] = this._paramFlags[serializedParameterValue][2];
            messageBuffer[8] = (byte)this._paramNames[serializedParameterValue].Length;

            // add to value
            this._paramValues[valueToAddTo].Append(Windows1252Encoding.GetString(messageBuffer, 0, 9));
            this._paramValues[valueToAddTo].Append(this._paramNames[serializedParameterValue]);
            this._paramValues[valueToAddTo].Append(this._paramValues[serializedParameterValue]);

            // cleanup
            this._paramValues.Remove(serializedParameterValue);
            this._paramNames.Remove(serializedParameterValue);
        }

        /// <summary>
        /// Writes one request header element to _memStream: a two-byte length that counts the type
        /// byte, the type byte, then the encoded value. Example: value "1" with type 0x45 writes
        /// length 2, 0x45, '1'.
        /// </summary>
        private void AddHeaderElementToStream(string val, byte type, byte[] lenBuffer)
        {
            byte[] subheaderByte = Encoding.GetBytes(val);
            this.SetLength(lenBuffer, subheaderByte.Length + 1, 0); // plus one for the type
            lenBuffer[2] = type;
            this._memStream.Write(lenBuffer, 0, 3);
            this._memStream.Write(subheaderByte, 0, subheaderByte.Length);
        }

        /// <summary>
        /// Builds the request bytes for a command and sends them to the server.
        /// </summary>
        internal void SendCommandBytes(Command command, IEcfInternalSerializer ecfSerializer, INetworkStream networkStream, bool isEncrypted, string instrumentationHeader)
        {
            // Request layout: two length bytes, a header type byte (2 when encrypted, 1
            // otherwise), the header elements, then the serializer's body and a zero length. The
            // header length is written last, once it is known.
            int bodyLen;

            // Build packet  (Optimized to do minimal memory allocations/copies).
            byte[] workBuffer = new byte[4];
            // Bytes 0 and 1 are reserved for the header length filled in below.
            this._memStream.Position = 2;

            if (isEncrypted)
            {
                workBuffer[0] = 0x02;
            }
            else
            {
                workBuffer[0] = 0x01;
            }

            // count for header type
            this._memStream.Write(workBuffer, 0, 1);

            // add command
            string encryptedCmdName = command.Name;
            // With encryption the command name itself is sent encrypted.
            if (isEncrypted)
            {
                encryptedCmdName = this._keyExchanger.CmdCrypto.Encrypt(command.Name);
            }

            this.AddHeaderElementToStream(encryptedCmdName, 0x43, workBuffer);

            // add server serialization version
            if (command is StreamCommand)
            {
                this.AddHeaderElementToStream("1", 0x45, workBuffer); // E for serializer version
            }

            // add batch id
            string headerValue = command.BatchId;
            // The command's own batch id wins; otherwise the current one from the last footer is
            // sent, and none at all when both are empty.
            if (string.IsNullOrEmpty(headerValue))
            {
                headerValue = this.ClientInfo.CurrentBatchId;
            }

            if (!string.IsNullOrEmpty(headerValue))
            {
                this.AddHeaderElementToStream(headerValue, 0x42, workBuffer); // 0x42 type is batch ID (B)
            }

            // add the userid
            headerValue = this.ClientInfo.LoggedInUserId;
            if (!string.IsNullOrEmpty(headerValue))
            {
                this.AddHeaderElementToStream(headerValue, 0x54, workBuffer); // 0x54 User ID (T)
            }

            // add the server userid when it changed or the connection is pooled
            headerValue = null;
            // The server user id goes out on every pooled request, and otherwise only when
            // LoggedInUserId changed since the last one sent. _previousUserId is shared with
            // GenerateRpcBytes.
            if (!this.IsPooled)
            {
                if (this._previousUserId != this.ClientInfo.LoggedInUserId)
                {
                    this._previousUserId = this.ClientInfo.LoggedInUserId;
                    headerValue = this._previousUserId;
                }
            }
            else
            {
                headerValue = this.ClientInfo.LoggedInUserId;
            }

            if (headerValue != null)
            {
                this.AddHeaderElementToStream(headerValue, 0x55, workBuffer); // 0x55 is server Userid (U)
            }

            // add the setting to swap to a secured user if authenticated against a directory
            if (this.ClientInfo.SwitchToSecuredUser)
            {
                this.AddHeaderElementToStream("1", 0x57, workBuffer);
            }

            // add request id
            headerValue = command.RequestId;
            if (!string.IsNullOrEmpty(headerValue))
            {
                this.AddHeaderElementToStream(headerValue, 0x52, workBuffer); // 0x52 is Request ID (R)
            }

            // add server state
            string stateStr = this.GetServerSaveState();
            // GetServerSaveState has consumed any pending SAVE or REVERT, so only this request
            // carries it.
            if (!string.IsNullOrEmpty(stateStr))
            {
                this.AddHeaderElementToStream(stateStr, 0x73, workBuffer); // 0x73 is server save (s)
            }

            // add instrumentation settings and commands
            if (!string.IsNullOrEmpty(instrumentationHeader))
            {
                this.AddHeaderElementToStream(instrumentationHeader, 0x48, workBuffer); // 0x48 is instrumentation (H)
            }
            else
            {
                this.AddHeaderElementToStream("0", 0x48, workBuffer);
            }

            // add the piggyback response flag
            if (this.PiggybackResponseReceived != null)
            {
                this.AddHeaderElementToStream("1", 0x70, workBuffer); // 0x70 is Piggyback Response (p)
            }

            // build actual header
            bodyLen = (int)this._memStream.Position - 2;
            // Example: if the type byte and elements end at position 23, bodyLen is 21; the length
            // counts the type byte and elements but not the two length bytes themselves.
            this.SetLength(workBuffer, bodyLen, 0); // put in header length
            this._memStream.Position = 0;
            this._memStream.Write(workBuffer, 0, 2);

            // The serializer appends the body after the header, with the context values following
            // the request object.
            long lastHeaderBytesIdx = bodyLen + 2;
            this._memStream.Position = lastHeaderBytesIdx;
            ecfSerializer.InitializeSerialization();
            if (command.Request != null)
            {
                ecfSerializer.Serialize(command.Request);
            }

            ecfSerializer.SerializeContextValues(command.ContextValuesInternal);

            ecfSerializer.FinalizeSerialization();
            workBuffer[0] = 0x00;
            workBuffer[1] = 0x00;
            this._memStream.Write(workBuffer, 0, 2);

            // update memStream length
            this._memStream.SetLength(this._memStream.Position);

            // ensure the request timer is only reflecting the last connection to server
            this._ecfRequestTimer = PerformanceTimer.StartNewTimer();

            // The whole request goes out in one write of _memStream, trimmed to its current
            // length.
            networkStream.Write(this._memStream);
        }

        /// <summary>
        /// Gets the server save state to send with the next request.
        /// </summary>
        private string GetServerSaveState()
        {
            // One-shot flags: a pending SAVE wins and also cancels a pending REVERT. Each call
            // consumes what it returns, so callers read it once per request and pass the value on.
            if (this.SaveStateNextCommand)
            {
                this.SaveStateNextCommand = false;
                this.RevertStateNextCommand = false;
                return "SAVE";
            }

            if (this.RevertStateNextCommand)
            {
                this.RevertStateNextCommand = false;
                return "REVERT";
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets or sets Connection State of this instance
        /// </summary>
        protected internal override ConnectionState State
        {
            get
            {
                // A dedicated stream that has been disposed makes the connection report Broken
                // even while _state says Open, so VerifyConnectionState rejects further calls.
                EcfNetworkStream s = this._streamFromOpen as EcfNetworkStream;
                if (s != null && s.Disposed)
                {
                    return ConnectionState.Broken;
                }

                return this._state;
            }

            set
            {
                this._state = value;
            }
        }

        /// <summary>
        /// Checks the server connection and returns its status.
        /// </summary>
        /// <returns>The status returned by the server</returns>
        protected internal override string CheckServerStatus()
        {
            // Sends a one-byte request (0x07 behind a length of 1) and returns the reply text
            // after its first byte. A zero-length reply yields a fixed marker string. An 'E' reply
            // throws through HandleErrorPacket, and a non-zero error length through
            // ThrowUnexpectedException.
            ConnectionState state = this.VerifyConnectionState();

            try
            {
                this.State = ConnectionState.Executing;
                long endTime = this.GetEndTime();
                byte[] header = new byte[2];

                // Build packet  (Optimized to do minimal memory allocations/copies)
                this._memStream.Position = 0;
                header[0] = 0x01;
                header[1] = 0x00;
                // The length goes through EndianEncode so the server reads it in its own byte
                // order.
                this.EndianEncode(header, 0, 2);
                this._memStream.Write(header, 0, 2);
                this._memStream.WriteByte(0x07);

                // update memStream length
                this._memStream.SetLength(this._memStream.Position);
                INetworkStream networkStream = this.GetNetworkStream();
                networkStream.Write(this._memStream);

                int length = this.ReadLengthFromStream(networkStream, endTime, false);
                if (length > 0)
                {
                    this.ThrowUnexpectedException(length, endTime, networkStream);
                }

                length = this.ReadLengthFromStream(networkStream, endTime, false);
                if (length == 0)
                {
                    return "SERVER-RESULT-NOT-RETURNED";
                }

                header = new byte[length];
                networkStream.Read(header, 0, length, endTime);
                if (header[0] == 'E')
                {
                    this.HandleErrorPacket(header, header.Length, 1, null, endTime, networkStream);
                }

                if (this._useReusableNetworkStreams)
                {
                    ReusableNetworkStreams.ReturnToPool(networkStream);
                    networkStream = null;
                }

                return Encoding.GetString(header, 1, length - 1);
            }
            finally
            {
                this.CleanupConnectionState(state);
            }
        }

        /// <summary>
        /// Sends a one-byte request (0x03 behind a length of 1) and reads nothing back.
        /// </summary>
        protected internal override void SendKeepAlive()
        {
            ConnectionState state = this.VerifyConnectionState();

            try
            {
                this.State = ConnectionState.Executing;
                byte[] header = new byte[2];

                // Build packet  (Optimized to do minimal memory allocations/copies)
                this._memStream.Position = 0;
                header[0] = 0x01;
                header[1] = 0x00;
                this.EndianEncode(header, 0, 2);
                this._memStream.Write(header, 0, 2);
                this._memStream.WriteByte(0x03);

                // update memStream length
                this._memStream.SetLength(this._memStream.Position);

                INetworkStream networkStream = this.GetNetworkStream();
                networkStream.Write(this._memStream);
            }
            finally
            {
                this.CleanupConnectionState(state);
            }
        }

        /// <summary>
        /// Reads the key frame. Its first byte must be 0 unless the server enabled selective
        /// encryption, and the key is the rest of the frame. Example: a frame 00 'k' '1' gives the
        /// key "k1".
        /// </summary>
        private string NegotiateEncryption(INetworkStream networkStream, long endTime)
        {
            int len;
            byte[] buffer = null;

            networkStream.ConnectionStep = "Reading EncryptionKey";
            len = this.ReadHandshakeData(ref buffer, endTime, networkStream);

            // get server key
            if (len < 1)
            {
                throw new EcfConnectionException(Resources.EcfConnection_UnableToGetServerKey, this.HostName, this.Port, this.ServerInfo.ProcessId, "15162");
            }

            if (!this.ServerInfo.EnabledForSelectiveEnc && buffer[0] != 0)
            {
                throw new EcfConnectionException(Resources.EcfConnection_StrongEncryptionIsNotSupported, this.HostName, this.Port, this.ServerInfo.ProcessId, "15116");
            }

            string encryptionKey = Encoding.GetString(buffer, 1, len - 1);

            if (this.ServerInfo.EnabledForSelectiveEnc)
            {
                // With selective encryption the server then sends encrypted command names, one per
                // item, until an empty item. Each item gets a buffer of its own length, as the key did.
                while ((len = this.ReadHandshakeData(ref buffer, endTime, networkStream)) > 0)
                {
                    string cmdName = Encoding.GetString(buffer, 0, len);
                    this.ServerInfo.AddEncryptedCommand(cmdName);
                }
            }

            return encryptionKey;
        }

        /// <summary>
        /// Writes the string passed in to the networkStream
        /// </summary>
        /// <param name="data">data to write</param>
        /// <param name="networkStream">network stream to write to</param>
        private void WriteString(string data, INetworkStream networkStream)
        {
            // No length prefix is written, unlike WriteStringWithLength.
            byte[] dataBytes = Encoding.GetBytes(data);
            networkStream.Write(dataBytes, 0, dataBytes.Length);
        }

        /// <summary>
        /// Legacy parser for one packet. It stores raw property text in _paramValues, names in
        /// _paramNames, flags in _paramFlags and the tree in _parentList for the serializer's
        /// Deserialize, and returns true only for the footer packet.
        /// </summary>
        private bool BuildUpResponseFromPacket(int packetLength, byte[] response, Command command, IEcfInternalSerializer ecfSerializer, INetworkStream networkStream, long endTime, ref ProcessState state, ref string pauseMessage)
        {
            byte flag;
            byte val2;
            byte val3;
            string keyValue;
            int pos = 0;
            int propId;
            int parentId;
            int structFlag;
            short len;
            DataStore dataStore;
            DataStore mode;
            StringBuilder val;
            List<int> list;
            int lengthOfData;
            string header;
            byte[] lengthBuffer = new byte[2];
            bool lastPacket = false;

            // Execute passes 0, so the length is read from the packet's first two bytes.
            if (packetLength == 0)
            {
                packetLength = this.GetLengthFromBuffer(response, ref pos);
            }

            keyValue = Windows1252Encoding.GetString(response, pos++, 1);
            switch (keyValue)
            {
                // A header packet must have 0x01 next; anything else drains the response and
                // fails.
                case "H":
                    if (response[pos++] != 0x01)
                    {
                        this.FlushResponse(endTime, networkStream);
                        throw new EcfCommandException(
                            Resources.EcfConnection_UnknownResponseFormat, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                    }

                    pos += packetLength;
                    return lastPacket;

                case "L":
                    break;

                case "F":
                    this.ReadTerminatingPacket(networkStream);
                    lastPacket = true;

                    // End of all responses from server for this command
                    this.HandleFooterPacket(packetLength, response, ref pos, ref state, ref pauseMessage);
                    return lastPacket;

                case "E":
                    this.HandleErrorPacket(response, packetLength, pos, command, endTime, networkStream);
                    return lastPacket;

                // Packets of any other type are ignored.
                default:
                    return lastPacket;
            }

            while (pos < packetLength)
            {
                // Each element starts with a flag byte, a store byte and a third byte. The top
                // three bits of the flag say how many extra bytes to skip before the four-byte
                // property id, and the store is the high nibble of the second byte. Example: flag
                // 0x22 is a definition (low bits 2) with one extra byte skipped.
                header = Windows1252Encoding.GetString(response, pos, 3);

                flag = response[pos++];
                val2 = response[pos++];
                val3 = response[pos++];
                pos += (flag & 0xE0) >> 5;
                propId = GetPropertyId(response, ref pos);
                dataStore = (DataStore)((val2 & 0xF0) >> 4);

                if ((flag & 0x07) == 0x02)
                {
                    // Property definition
                    structFlag = val2 & 0x0F;
                    // A low nibble of 3 or more in the second byte marks a definition this parser
                    // skips; its length is two bytes when flag bit 0x10 is set, else one byte.
                    if (structFlag >= 3)
                    {
                        if ((flag & 0x10) == 0x10)
                        {
                            lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                        }
                        else
                        {
                            lengthOfData = response[pos++];
                        }

                        pos += lengthOfData;
                    }
                    else
                    {
                        // Definitions carry the parent id. The child is listed under that parent,
                        // and its flags and an empty text are stored.
                        parentId = GetPropertyId(response, ref pos);
                        if (!this._parentList.TryGetValue(parentId, out list))
                        {
                            list = new List<int>();
                            this._parentList[parentId] = list;
                        }

                        list.Add(propId);
                        this._paramFlags[propId] = new byte[3];
                        this._paramFlags[propId][0] = flag;
                        this._paramFlags[propId][1] = val2;
                        this._paramFlags[propId][2] = val3;
                        mode = (DataStore)(structFlag & 0x0F);
                        this._paramValues[propId] = new StringBuilder();
                        // Array elements have no name. A child's low nibble must equal its
                        // parent's store, the high nibble, so elements can only sit under array
                        // parents; a mismatch drains and fails.
                        if (mode == DataStore.Array)
                        {
                            this._paramNames[propId] = string.Empty;

                            if (parentId > 0)
                            {
                                if (!this._paramFlags.TryGetValue(parentId, out byte[] parentFlags))
                                {
                                    this.FlushResponse(endTime, networkStream);
                                    throw new EcfCommandException(
                                        string.Format(Resources.EcfConnection_InvalidParentPropertyId, parentId, propId), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                                }

                                if ((parentFlags[1] & 0xF0) != (byte)(structFlag << 4))
                                {
                                    this.FlushResponse(endTime, networkStream);
                                    throw new EcfCommandException(
                                        string.Format(Resources.EcfConnection_InvalidAddArrayLine, this._paramNames[parentId], ((DataStore)((this._paramFlags[parentId][1] & 0xF0) >> 4)).ToString()), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                                }
                            }
                        }
                        else
                        {
                            // Key is specifically sent; get it
                            len = response[pos++];
                            // Named properties have a one-byte name length, where 0 is invalid,
                            // then the name, which is decrypted when bit 0x80 of the third flag
                            // byte is set.
                            if (len == 0)
                            {
                                this.FlushResponse(endTime, networkStream);
                                throw new EcfCommandException(
                                    Resources.EcfConnection_NullNamedParameter, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                            }

                            keyValue = Encoding.GetString(response, pos, len);

                            // Decrypt encrypted element names.
                            if ((this._paramFlags[propId][2] & 0x80) == 0x80)
                            {
                                try
                                {
                                    keyValue = this._keyExchanger.CmdCrypto.Decrypt(keyValue);
                                }
                                catch (System.FormatException ex)
                                {
                                    this.FlushResponse(endTime, networkStream);
                                    throw new EcfCommandException(
                                        string.Format(Resources.EcfConnection_UnableToDecryptPropertyName, propId), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                                }
                            }

                            pos += len;
                            this._paramNames[propId] = keyValue;
                            if (parentId > 0)
                            {
                                if (!this._paramFlags.TryGetValue(parentId, out byte[] parentFlags))
                                {
                                    this.FlushResponse(endTime, networkStream);
                                    throw new EcfCommandException(
                                        string.Format(Resources.EcfConnection_InvalidParentPropertyId, parentId, propId), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                                }

                                if ((parentFlags[1] & 0xF0) != (byte)(structFlag << 4))
                                {
                                    this.FlushResponse(endTime, networkStream);
                                    var exBadMixedParents = new EcfCommandException(
                                        string.Format(Resources.EcfConnection_MixedParentDatastore, this._paramNames[propId], mode.ToString(), this._paramNames[parentId], ((DataStore)(this._paramFlags[parentId][1] & 0x0F)).ToString()), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                                    exBadMixedParents.AddAdditionalTraceDetails(Encoding.GetString(response), propId, parentId);
                                    throw exBadMixedParents;
                                }
                            }

                            // A named property in a response with no target object is data the
                            // command did not expect.
                            if (command.Response == null && command.ResponseType == null)
                            {
                                this.FlushResponse(endTime, networkStream);
                                throw new EcfCommandException(
                                    string.Format(Resources.EcfConnection_UnexpectedResponse, keyValue), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                            }
                        }
                    }
                }
                else if ((flag & 0x07) == 0x01)
                {
                    // Single byte length value
                    val = this._paramValues[propId];
                    // The element header, the next two bytes and a value with a one-byte length
                    // are appended raw to the property's text. An encrypted value is decrypted and
                    // re-prefixed with its new length as a single character.
                    val.Append(header);
                    val.Append(Windows1252Encoding.GetString(response, pos, 2));
                    pos += 2;

                    if ((this._paramFlags[propId][2] & 0x80) == 0x80)
                    {
                        len = response[pos++];
                        try
                        {
                            keyValue = this._keyExchanger.CmdCrypto.Decrypt(Encoding.GetString(response, pos, len));
                        }
                        catch (System.FormatException ex)
                        {
                            this.FlushResponse(endTime, networkStream);
                            string invalidColumnName;
                            if (!this._paramNames.TryGetValue(propId, out invalidColumnName))
                            {
                                invalidColumnName = string.Format(Resources.EcfConnection_UnknownPropertyID, propId);
                            }

                            throw new EcfCommandException(
                                string.Format(Resources.EcfConnection_UnableToDecryptColumnName, invalidColumnName), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                        }

                        pos += len;
                        val.Append((char)keyValue.Length);
                        val.Append(keyValue);
                    }
                    else
                    {
                        val.Append(Windows1252Encoding.GetString(response, pos, 1));
                        len = response[pos++];
                        val.Append(Encoding.GetString(response, pos, len));
                        pos += len;
                    }
                }
                else if ((flag & 0x07) == 0x03)
                {
                    // Reset of a property
                    parentId = propId;
                    // For a reset, the id is the parent's and the name follows. The property is
                    // reset on the live object found through GetParentObject, and the matching
                    // child and its subtree are dropped from the tracked data.
                    len = response[pos++];
                    keyValue = Encoding.GetString(response, pos, len);
                    pos += len;

                    if ((this._paramFlags[propId][2] & 0x80) == 0x80)
                    {
                        try
                        {
                            keyValue = this._keyExchanger.CmdCrypto.Decrypt(keyValue);
                        }
                        catch (System.FormatException ex)
                        {
                            this.FlushResponse(endTime, networkStream);
                            string invalidColumnName;
                            if (!this._paramNames.TryGetValue(propId, out invalidColumnName))
                            {
                                invalidColumnName = string.Format(Resources.EcfConnection_UnknownPropertyID, propId);
                            }

                            throw new EcfCommandException(
                                string.Format(Resources.EcfConnection_UnableToDecryptEcfNewParamName, invalidColumnName), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                        }
                    }

                    object parentObject = this.GetParentObject(command, parentId, true, endTime, keyValue, networkStream);
                    if (parentObject != null)
                    {
                        ecfSerializer.ResetProperty(parentObject, keyValue);
                    }

                    if (this._parentList.TryGetValue(parentId, out list))
                    {
                        int? id = null;
                        foreach (int item in list)
                        {
                            if (this._paramNames[item] == keyValue)
                            {
                                id = item;
                                break;
                            }
                        }

                        if (id.HasValue)
                        {
                            this.RemoveChildValues(id.Value);
                            list.Remove(id.Value);
                        }
                    }
                }
                else if ((flag & 0x07) == 0x04)
                {
                    // Table property
                    byte elementDataSize = (byte)(val2 & 0xF0);
                    // Table elements have a two-byte length when flag bit 0x10 is set, else one
                    // byte. High nibble 0x40 defines a table, and its length includes the
                    // four-byte parent id, so the name is 4 bytes shorter. 0x50 and 0x60 carry
                    // table data; anything else is skipped.
                    if ((flag & 0x10) == 0x10)
                    {
                        lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                    }
                    else
                    {
                        lengthOfData = response[pos++];
                    }

                    if (elementDataSize == 0x40)
                    {
                        parentId = GetPropertyId(response, ref pos);
                        if (!this._parentList.TryGetValue(parentId, out list))
                        {
                            list = new List<int>();
                            this._parentList[parentId] = list;
                        }

                        list.Add(propId);
                        this._paramFlags[propId] = new byte[3];
                        this._paramFlags[propId][0] = flag;
                        this._paramFlags[propId][1] = val2;
                        this._paramFlags[propId][2] = val3;
                        this._paramValues[propId] = new StringBuilder();
                        len = (short)(lengthOfData - 4);
                        if (len == 0)
                        {
                            this.FlushResponse(endTime, networkStream);
                            throw new EcfCommandException(
                                Resources.EcfConnection_NullNamedParameter, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                        }

                        keyValue = Encoding.GetString(response, pos, len);
                        if ((this._paramFlags[propId][2] & 0x80) == 0x80)
                        {
                            try
                            {
                                keyValue = this._keyExchanger.CmdCrypto.Decrypt(keyValue);
                            }
                            catch (System.FormatException ex)
                            {
                                this.FlushResponse(endTime, networkStream);
                                throw new EcfCommandException(
                                    string.Format(Resources.EcfConnection_UnableToDecryptPropertyName, propId), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                            }
                        }

                        pos += len;
                        this._paramNames[propId] = keyValue;
                        if (parentId > 0)
                        {
                            if (!this._paramFlags.TryGetValue(parentId, out byte[] parentFlags))
                            {
                                this.FlushResponse(endTime, networkStream);
                                throw new EcfCommandException(
                                    string.Format(Resources.EcfConnection_InvalidParentPropertyId, parentId, propId), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                            }

                            // Tables may only sit under parents whose store is Single, a high
                            // nibble of 0.
                            if ((parentFlags[1] & 0xF0) != 0)
                            {
                                this.FlushResponse(endTime, networkStream);
                                var exBadMixedParents = new EcfCommandException(
                                    string.Format(Resources.EcfConnection_MixedParentDatastore, this._paramNames[propId], DataStore.Single.ToString(), this._paramNames[parentId], ((DataStore)(this._paramFlags[parentId][1] & 0x0F)).ToString()), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                                exBadMixedParents.AddAdditionalTraceDetails(Encoding.GetString(response), propId, parentId);
                                throw exBadMixedParents;
                            }
                        }

                        if (command.Response == null && command.ResponseType == null)
                        {
                            this.FlushResponse(endTime, networkStream);
                            throw new EcfCommandException(
                                string.Format(Resources.EcfConnection_UnexpectedResponse, keyValue), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                        }
                    }
                    else if (elementDataSize == 0x50 || elementDataSize == 0x60)
                    {
                        // Table data is decrypted when needed and appended with the element header
                        // and a newly encoded two-byte length.
                        val = this._paramValues[propId];
                        keyValue = Encoding.GetString(response, pos, lengthOfData);
                        pos += lengthOfData;
                        if ((this._paramFlags[propId][2] & 0x80) == 0x80)
                        {
                            keyValue = this._keyExchanger.CmdCrypto.Decrypt(keyValue);
                        }

                        byte[] valueLength = new byte[2];
                        this.SetLength(valueLength, keyValue.Length, 0);
                        val.Append(header);
                        val.Append(Windows1252Encoding.GetString(valueLength));
                        val.Append(keyValue);
                    }
                    else
                    {
                        pos += lengthOfData;
                    }
                }
                else if ((flag & 0x07) != 0)
                {
                    // Unknown element types are skipped
                    if ((flag & 0x10) == 0x10)
                    {
                        lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                    }
                    else
                    {
                        lengthOfData = response[pos++];
                    }

                    pos += lengthOfData;
                }
                else
                {
                    // Low bits 0: a value for an already defined property, laid out according to
                    // its store.
                    val = this._paramValues[propId];
                    switch (dataStore)
                    {
                        case DataStore.Single:
                            // Single values are appended without a header, so pieces arriving in
                            // several elements join into one text.
                            lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                            if ((this._paramFlags[propId][2] & 0x80) == 0x80)
                            {
                                try
                                {
                                    val.Append(this._keyExchanger.CmdCrypto.Decrypt(Windows1252Encoding.GetString(response, pos, lengthOfData)));
                                }
                                catch (System.FormatException ex)
                                {
                                    this.FlushResponse(endTime, networkStream);
                                    string decryptProblem;
                                    if (!this._paramNames.TryGetValue(propId, out decryptProblem))
                                    {
                                        decryptProblem = string.Format(Resources.EcfConnection_UnknownPropertyID, propId);
                                    }

                                    throw new EcfCommandException(
                                        string.Format(Resources.EcfConnection_UnableToDecryptValue, decryptProblem), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                                }
                            }
                            else
                            {
                                val.Append(Encoding.GetString(response, pos, lengthOfData));
                            }

                            pos += lengthOfData;
                            break;
                        case DataStore.Array:
                            // Array values keep their header and two-byte length. An encrypted
                            // value is re-prefixed with the decrypted length.
                            val.Append(header);
                            lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                            if ((this._paramFlags[propId][2] & 0x80) == 0x80)
                            {
                                try
                                {
                                    keyValue = this._keyExchanger.CmdCrypto.Decrypt(Windows1252Encoding.GetString(response, pos, lengthOfData));
                                }
                                catch (System.FormatException ex)
                                {
                                    this.FlushResponse(endTime, networkStream);
                                    string decryptProblem;
                                    if (!this._paramNames.TryGetValue(propId, out decryptProblem))
                                    {
                                        decryptProblem = string.Format(Resources.EcfConnection_UnknownPropertyID, propId);
                                    }

                                    throw new EcfCommandException(
                                        string.Format(Resources.EcfConnection_UnableToDecryptValue, decryptProblem), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                                }

                                this.SetLength(lengthBuffer, keyValue.Length, 0);
                                val.Append(Windows1252Encoding.GetString(lengthBuffer) + keyValue);
                            }
                            else
                            {
                                // GetLengthFromBuffer converted these two length bytes in place;
                                // converting them again restores them before they are copied with
                                // the data.
                                this.EndianEncode(response, pos - 2, 2);
                                val.Append(Encoding.GetString(response, pos - 2, lengthOfData + 2));
                            }

                            pos += lengthOfData;
                            break;
                        case DataStore.Dictionary:
                            // Dictionary entries: the header, the key with its one-byte length,
                            // then the value with its two-byte length.
                            val.Append(header);

                            // If the key was encrypted...
                            if ((this._paramFlags[propId][2] & 0x80) == 0x80)
                            {
                                len = response[pos++];
                                try
                                {
                                    keyValue = this._keyExchanger.CmdCrypto.Decrypt(Windows1252Encoding.GetString(response, pos, len));
                                }
                                catch (System.FormatException ex)
                                {
                                    this.FlushResponse(endTime, networkStream);
                                    string decryptProblem;
                                    if (!this._paramNames.TryGetValue(propId, out decryptProblem))
                                    {
                                        decryptProblem = string.Format(Resources.EcfConnection_UnknownPropertyID, propId);
                                    }

                                    throw new EcfCommandException(
                                        string.Format(Resources.EcfConnection_UnableToDecryptValue, decryptProblem), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                                }

                                pos += len;
                                val.Append((char)keyValue.Length);
                                val.Append(keyValue);
                            }
                            else
                            {
                                // Key bytes plus length byte.
                                len = (short)(response[pos] + 1);
                                val.Append(Encoding.GetString(response, pos, len));
                                pos += len;
                            }

                            lengthOfData = this.GetLengthFromBuffer(response, ref pos);

                            if ((this._paramFlags[propId][2] & 0x80) == 0x80)
                            {
                                try
                                {
                                    keyValue = this._keyExchanger.CmdCrypto.Decrypt(Windows1252Encoding.GetString(response, pos, lengthOfData));
                                }
                                catch (System.FormatException ex)
                                {
                                    this.FlushResponse(endTime, networkStream);
                                    string decryptProblem;
                                    if (!this._paramNames.TryGetValue(propId, out decryptProblem))
                                    {
                                        decryptProblem = string.Format(Resources.EcfConnection_UnknownPropertyID, propId);
                                    }

                                    throw new EcfCommandException(
                                        string.Format(Resources.EcfConnection_UnableToDecryptValue, decryptProblem), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                                }

                                this.SetLength(lengthBuffer, keyValue.Length, 0);
                                val.Append(Windows1252Encoding.GetString(lengthBuffer) + keyValue);
                            }
                            else
                            {
                                this.EndianEncode(response, pos - 2, 2);
                                val.Append(Encoding.GetString(response, pos - 2, lengthOfData + 2));
                            }

                            pos += lengthOfData;
                            break;
                        case DataStore.List:
                            // Lists: a non-zero two-byte marker comes before each element, which
                            // is a two-byte length and the data, and a zero marker ends the list;
                            // every marker is appended too. Example: 01 00 | 01 00 'a' | 01 00 |
                            // 02 00 'b' 'c' | 00 00 holds "a" and "bc".
                            val.Append(header);
                            val.Append(Windows1252Encoding.GetString(response, pos, 2));
                            lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                            while (lengthOfData != 0)
                            {
                                // The element length is read from a copy, so the response bytes
                                // appended below stay as they arrived.
                                lengthBuffer[0] = response[pos];
                                lengthBuffer[1] = response[pos + 1];
                                int index = 0;
                                lengthOfData = this.GetLengthFromBuffer(lengthBuffer, ref index);
                                if ((this._paramFlags[propId][2] & 0x80) == 0x80)
                                {
                                    pos += 2;
                                    try
                                    {
                                        keyValue = this._keyExchanger.CmdCrypto.Decrypt(Windows1252Encoding.GetString(response, pos, lengthOfData));
                                    }
                                    catch (System.FormatException ex)
                                    {
                                        this.FlushResponse(endTime, networkStream);
                                        string decryptProblem;
                                        if (!this._paramNames.TryGetValue(propId, out decryptProblem))
                                        {
                                            decryptProblem = string.Format(Resources.EcfConnection_UnknownPropertyID, propId);
                                        }

                                        throw new EcfCommandException(
                                            string.Format(Resources.EcfConnection_UnableToDecryptValue, decryptProblem), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                                    }

                                    this.SetLength(lengthBuffer, keyValue.Length, 0);
                                    val.Append(Windows1252Encoding.GetString(lengthBuffer) + keyValue);
                                }
                                else
                                {
                                    val.Append(Windows1252Encoding.GetString(response, pos, 2));
                                    pos += 2;
                                    val.Append(Encoding.GetString(response, pos, lengthOfData));
                                }

                                pos += lengthOfData;
                                val.Append(Windows1252Encoding.GetString(response, pos, 2));
                                lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                            }

                            break;
                        default:
                            // An unknown store drains the response and fails.
                            this.FlushResponse(endTime, networkStream);
                            throw new EcfCommandException(
                                Resources.EcfConnection_UnknownDataStore, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                    }
                }
            }

            return lastPacket;
        }

        /// <summary>
        /// Tree parser used with ObjectSerializer types. The packet layout is the same as in
        /// BuildUpResponseFromPacket, but values gather in DeserializationProperty objects under
        /// the tree in _parents. A property is converted through DeserializeProperty as soon as an
        /// element for another property arrives, and _currentProperty carries an unfinished one
        /// into the next packet.
        /// </summary>
        private bool BuildResponseFromPacket(int packetLength, byte[] response, Command command, INetworkStream networkStream, long endTime, bool responseExpected, ref ProcessState state, ref string pauseMessage)
        {
            byte flag;
            byte val2;
            byte val3;
            string keyValue;
            int pos = 0;
            int propId;
            int parentId;
            int structFlag;
            short len;
            DataStore dataStore;
            DataStore mode;
            int lengthOfData;
            string header;
            DeserializationObject element;
            bool lastPacket = false;
            byte[] lengthBuffer = new byte[2];

            if (packetLength == 0)
            {
                packetLength = this.GetLengthFromBuffer(response, ref pos);
            }

            keyValue = Windows1252Encoding.GetString(response, pos++, 1);
            switch (keyValue)
            {
                case "H":
                    if (response[pos++] != 0x01)
                    {
                        this.FlushResponse(endTime, networkStream);
                        throw new EcfCommandException(
                            Resources.EcfConnection_UnknownResponseFormat, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                    }

                    pos += packetLength;
                    return lastPacket;

                case "L":
                    break;

                case "F":
                    this.ReadTerminatingPacket(networkStream);
                    lastPacket = true;

                    // End of all responses from server for this command
                    this.HandleFooterPacket(packetLength, response, ref pos, ref state, ref pauseMessage);
                    return lastPacket;

                case "E":
                    this.HandleErrorPacket(response, packetLength, pos, command, endTime, networkStream);
                    return lastPacket;

                default:
                    return lastPacket;
            }

            while (pos < packetLength)
            {
                header = Windows1252Encoding.GetString(response, pos, 3);

                flag = response[pos++];
                val2 = response[pos++];
                val3 = response[pos++];
                pos += (flag & 0xE0) >> 5;
                propId = GetPropertyId(response, ref pos);
                dataStore = (DataStore)((val2 & 0xF0) >> 4);

                if ((flag & 0x07) == 0x02)
                {
                    // Property definition
                    if (this._currentProperty != null && this._currentProperty.Id != 0 && this._currentProperty.Id != propId)
                    {
                        // A new definition first finishes the property being gathered, unless that
                        // is the root or has the same id.
                        DeserializeProperty(this._currentProperty);
                    }

                    this._currentProperty = new DeserializationProperty();
                    structFlag = val2 & 0x0F;
                    if (structFlag >= 3)
                    {
                        if ((flag & 0x10) == 0x10)
                        {
                            lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                        }
                        else
                        {
                            lengthOfData = response[pos++];
                        }

                        pos += lengthOfData;
                    }
                    else
                    {
                        parentId = GetPropertyId(response, ref pos);
                        // An unknown parent id leaves Parent null, and HandleNewProperty then
                        // leaves the type undetermined.
                        this._parents.TryGetValue(parentId, out element);
                        this._currentProperty.Parent = element;
                        this._currentProperty.Id = propId;
                        this._currentProperty.Flags[0] = flag;
                        this._currentProperty.Flags[1] = val2;
                        this._currentProperty.Flags[2] = val3;
                        mode = (DataStore)(structFlag & 0x0F);
                        if (mode != DataStore.Array)
                        {
                            // Key is specifically sent; get it
                            len = response[pos++];
                            if (len == 0)
                            {
                                this.FlushResponse(endTime, networkStream);
                                throw new EcfCommandException(
                                    Resources.EcfConnection_NullNamedParameter, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                            }

                            keyValue = Encoding.GetString(response, pos, len);
                            if (this._currentProperty.IsEncrypted())
                            {
                                try
                                {
                                    keyValue = this._keyExchanger.CmdCrypto.Decrypt(keyValue);
                                }
                                catch (System.FormatException ex)
                                {
                                    this.FlushResponse(endTime, networkStream);
                                    throw new EcfCommandException(
                                        string.Format(Resources.EcfConnection_UnableToDecryptPropertyName, this._currentProperty.Id), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                                }
                            }

                            pos += len;
                            this._currentProperty.Name = keyValue;
                        }

                        // When the IsValidParent check fails, the response is drained and the
                        // child and parent stores are reported as mixed.
                        if (parentId > 0 && !this._currentProperty.IsValidParent(structFlag))
                        {
                            this.FlushResponse(endTime, networkStream);
                            var exBadMixedParents = new EcfCommandException(
                                string.Format(Resources.EcfConnection_MixedParentDatastore, this._currentProperty.Name, mode.ToString(), this._currentProperty.Parent.Name, ((DataStore)(this._currentProperty.Parent.Flags[1] & 0x0F)).ToString()), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                            exBadMixedParents.AddAdditionalTraceDetails(Encoding.GetString(response), this._currentProperty.Id, parentId);
                            throw exBadMixedParents;
                        }

                        // HandleNewProperty runs before the expected-response check, so an
                        // unexpected first definition is still registered before the command
                        // fails.
                        this.HandleNewProperty(dataStore, command);
                        if (!responseExpected)
                        {
                            this.FlushResponse(endTime, networkStream);
                            throw new EcfCommandException(
                                string.Format(Resources.EcfConnection_UnexpectedResponse, keyValue), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                        }
                    }
                }
                else if ((flag & 0x07) == 0x01)
                {
                    // Single byte length value
                    if (propId != this._currentProperty.Id)
                    {
                        // A value for another property switches to that property's tree entry
                        // without finishing the current one.
                        this._parents.TryGetValue(propId, out element);
                        this._currentProperty = element;
                    }

                    this._currentProperty.SerializedValue.Append(header);
                    this._currentProperty.SerializedValue.Append(Windows1252Encoding.GetString(response, pos, 2));
                    pos += 2;
                    if (this._currentProperty.IsEncrypted())
                    {
                        len = response[pos++];
                        try
                        {
                            keyValue = this._keyExchanger.CmdCrypto.Decrypt(Encoding.GetString(response, pos, len));
                        }
                        catch (System.FormatException ex)
                        {
                            this.FlushResponse(endTime, networkStream);
                            string invalidColumnName = this._currentProperty.Name;
                            if (string.IsNullOrEmpty(invalidColumnName))
                            {
                                invalidColumnName = string.Format(Resources.EcfConnection_UnknownPropertyID, propId);
                            }

                            throw new EcfCommandException(
                                string.Format(Resources.EcfConnection_UnableToDecryptColumnName, invalidColumnName), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                        }

                        pos += len;
                        this._currentProperty.SerializedValue.Append((char)keyValue.Length);
                        this._currentProperty.SerializedValue.Append(keyValue);
                    }
                    else
                    {
                        this._currentProperty.SerializedValue.Append(Windows1252Encoding.GetString(response, pos, 1));
                        len = response[pos++];
                        this._currentProperty.SerializedValue.Append(Encoding.GetString(response, pos, len));
                        pos += len;
                    }
                }
                else if ((flag & 0x07) == 0x03)
                {
                    // Reset of a property
                    parentId = propId;
                    len = response[pos++];
                    keyValue = Encoding.GetString(response, pos, len);
                    pos += len;
                    // There is no current property for a reset's parent, so encryption is read
                    // straight from the third flag byte.
                    if (DeserializationProperty.IsEncrypted(val3))
                    {
                        try
                        {
                            keyValue = this._keyExchanger.CmdCrypto.Decrypt(keyValue);
                        }
                        catch (System.FormatException ex)
                        {
                            this.FlushResponse(endTime, networkStream);
                            string invalidColumnName = string.Format(Resources.EcfConnection_UnknownPropertyID, propId);
                            throw new EcfCommandException(
                                string.Format(Resources.EcfConnection_UnableToDecryptEcfNewParamName, invalidColumnName), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                        }
                    }

                    // Only parents already in the tree are reset; a pending property with another
                    // id is finished and cleared first.
                    if (this._parents.TryGetValue(parentId, out element))
                    {
                        if (this._currentProperty != null && this._currentProperty.Id != 0 && this._currentProperty.Id != propId)
                        {
                            DeserializeProperty(this._currentProperty);
                            this._currentProperty = null;
                        }

                        int? existingPropertyId = element.GetPropertyIdFromName(keyValue);
                        this.ResetProperty(element, keyValue, existingPropertyId);
                    }
                }
                else if ((flag & 0x07) == 0x04)
                {
                    // Table property
                    byte elementDataSize = (byte)(val2 & 0xF0);
                    if ((flag & 0x10) == 0x10)
                    {
                        lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                    }
                    else
                    {
                        lengthOfData = response[pos++];
                    }

                    // Any table element first finishes a pending property with another id.
                    if (this._currentProperty != null && this._currentProperty.Id != 0 && this._currentProperty.Id != propId)
                    {
                        DeserializeProperty(this._currentProperty);
                    }

                    if (elementDataSize == 0x40)
                    {
                        parentId = GetPropertyId(response, ref pos);
                        this._parents.TryGetValue(parentId, out element);
                        this._currentProperty = new DeserializationProperty();
                        this._currentProperty.Id = propId;
                        this._currentProperty.Parent = element;
                        this._currentProperty.Flags[0] = flag;
                        this._currentProperty.Flags[1] = val2;
                        this._currentProperty.Flags[2] = val3;
                        this._currentProperty.IsTable = true;
                        len = (short)(lengthOfData - 4);
                        if (len == 0)
                        {
                            this.FlushResponse(endTime, networkStream);
                            throw new EcfCommandException(
                                Resources.EcfConnection_NullNamedParameter, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                        }

                        keyValue = Encoding.GetString(response, pos, len);
                        if (this._currentProperty.IsEncrypted())
                        {
                            try
                            {
                                keyValue = this._keyExchanger.CmdCrypto.Decrypt(keyValue);
                            }
                            catch (System.FormatException ex)
                            {
                                this.FlushResponse(endTime, networkStream);
                                throw new EcfCommandException(
                                    string.Format(Resources.EcfConnection_UnableToDecryptPropertyName, propId), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                            }
                        }

                        pos += len;
                        this._currentProperty.Name = keyValue;
                        if (parentId > 0 && !this._currentProperty.IsValidParent(0))
                        {
                            this.FlushResponse(endTime, networkStream);
                            var exBadMixedParents = new EcfCommandException(
                                string.Format(Resources.EcfConnection_MixedParentDatastore, this._currentProperty.Name, DataStore.Single.ToString(), this._currentProperty.Parent.Name, ((DataStore)(this._currentProperty.Parent.Flags[1] & 0x0F)).ToString()), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                            exBadMixedParents.AddAdditionalTraceDetails(Encoding.GetString(response), this._currentProperty.Id, parentId);
                            throw exBadMixedParents;
                        }

                        if (!responseExpected)
                        {
                            this.FlushResponse(endTime, networkStream);
                            throw new EcfCommandException(
                                string.Format(Resources.EcfConnection_UnexpectedResponse, keyValue), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                        }

                        this.HandleNewProperty(dataStore, command);
                    }
                    else if (elementDataSize == 0x50 || elementDataSize == 0x60)
                    {
                        // Data for a table not in the tree is read past with continue.
                        if (propId != this._currentProperty.Id)
                        {
                            if (!this._parents.TryGetValue(propId, out element))
                            {
                                keyValue = Encoding.GetString(response, pos, lengthOfData);
                                pos += lengthOfData;
                                continue;
                            }

                            this._currentProperty = element;
                        }

                        keyValue = Encoding.GetString(response, pos, lengthOfData);
                        pos += lengthOfData;
                        if (this._currentProperty.IsEncrypted())
                        {
                            keyValue = this._keyExchanger.CmdCrypto.Decrypt(keyValue);
                        }

                        this.SetLength(lengthBuffer, keyValue.Length, 0);
                        this._currentProperty.SerializedValue.Append(header);
                        this._currentProperty.SerializedValue.Append(Windows1252Encoding.GetString(lengthBuffer));
                        this._currentProperty.SerializedValue.Append(keyValue);
                    }
                    else
                    {
                        pos += lengthOfData;
                    }
                }
                else if ((flag & 0x07) != 0)
                {
                    // Unknown element types are skipped
                    if ((flag & 0x10) == 0x10)
                    {
                        lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                    }
                    else
                    {
                        lengthOfData = response[pos++];
                    }

                    pos += lengthOfData;
                }
                else
                {
                    switch (dataStore)
                    {
                        case DataStore.Single:
                            // A Single value for a new id finishes the pending property, then
                            // starts on the registered string property, or on a new property
                            // carrying only the id when none was registered. Its text is cleared
                            // and IsAppend set.
                            if (propId != this._currentProperty.Id)
                            {
                                DeserializeProperty(this._currentProperty);
                                DeserializationProperty stringProperty;
                                if (!this._stringProperties.TryGetValue(propId, out stringProperty))
                                {
                                    stringProperty = new DeserializationProperty
                                    {
                                        Id = propId
                                    };
                                }

                                this._currentProperty = stringProperty;
                                this._currentProperty.SerializedValue.Clear();
                                this._currentProperty.IsAppend = true;
                            }

                            lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                            if (this._currentProperty.IsEncrypted())
                            {
                                try
                                {
                                    this._currentProperty.SerializedValue.Append(this._keyExchanger.CmdCrypto.Decrypt(Windows1252Encoding.GetString(response, pos, lengthOfData)));
                                }
                                catch (System.FormatException ex)
                                {
                                    this.FlushResponse(endTime, networkStream);
                                    string invalidValue = this._currentProperty.Name;
                                    if (string.IsNullOrEmpty(invalidValue))
                                    {
                                        invalidValue = string.Format(Resources.EcfConnection_UnknownPropertyID, this._currentProperty.Id);
                                    }

                                    throw new EcfCommandException(
                                        string.Format(Resources.EcfConnection_UnableToDecryptValue, invalidValue), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                                }
                            }
                            else
                            {
                                this._currentProperty.SerializedValue.Append(Encoding.GetString(response, pos, lengthOfData));
                            }

                            // For a complex type stored as one value, empty text resets and
                            // removes the property; otherwise a value serializer must exist for
                            // its type.
                            if (this._currentProperty.DataType != null && !this._currentProperty.IsTypePrimitive())
                            {
                                if (this._currentProperty.SerializedValue.Length == 0)
                                {
                                    this.ResetProperty(this._currentProperty.Parent, this._currentProperty.Name, this._currentProperty.Id);
                                }
                                else
                                {
                                    // get serializer object
                                    IValueSerializer serializer = SerializerRegistry.GetValueSerializer(this._currentProperty.DataType);
                                    if (serializer == null)
                                    {
                                        throw new EcfSerializerException(this._currentProperty.Name, this._currentProperty.DataType);
                                    }
                                }
                            }

                            pos += lengthOfData;
                            break;
                        case DataStore.Array:
                            // Array, dictionary and list values for ids missing from the tree are
                            // read past (lists into a throwaway property), so parsing stays
                            // aligned with the packet.
                            if (this._currentProperty.Id != propId)
                            {
                                DeserializeProperty(this._currentProperty);
                                if (this._parents.TryGetValue(propId, out element))
                                {
                                    this._currentProperty = element;
                                }
                                else
                                {
                                    lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                                    pos += lengthOfData;
                                    break;
                                }
                            }

                            this._currentProperty.SerializedValue.Append(header);
                            lengthOfData = this.GetLengthFromBuffer(response, ref pos);

                            if (this._currentProperty.IsEncrypted())
                            {
                                try
                                {
                                    keyValue = this._keyExchanger.CmdCrypto.Decrypt(Windows1252Encoding.GetString(response, pos, lengthOfData));
                                }
                                catch (System.FormatException ex)
                                {
                                    this.FlushResponse(endTime, networkStream);
                                    string invalidValue = this._currentProperty.Name;
                                    if (string.IsNullOrEmpty(invalidValue))
                                    {
                                        invalidValue = string.Format(Resources.EcfConnection_UnknownPropertyID, propId);
                                    }

                                    throw new EcfCommandException(
                                        string.Format(Resources.EcfConnection_UnableToDecryptValue, invalidValue), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                                }

                                this.SetLength(lengthBuffer, keyValue.Length, 0);
                                this._currentProperty.SerializedValue.Append(Windows1252Encoding.GetString(lengthBuffer) + keyValue);
                            }
                            else
                            {
                                this.EndianEncode(response, pos - 2, 2);
                                this._currentProperty.SerializedValue.Append(Encoding.GetString(response, pos - 2, lengthOfData + 2));
                            }

                            pos += lengthOfData;
                            break;

                        case DataStore.Dictionary:
                            if (this._currentProperty.Id != propId)
                            {
                                DeserializeProperty(this._currentProperty);
                                if (this._parents.TryGetValue(propId, out element))
                                {
                                    this._currentProperty = element;
                                }
                                else
                                {
                                    len = (short)(response[pos] + 1);
                                    pos += len;
                                    lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                                    pos += lengthOfData;
                                    break;
                                }
                            }

                            this._currentProperty.SerializedValue.Append(header);
                            if (this._currentProperty.IsEncrypted())
                            {
                                len = response[pos++];
                                try
                                {
                                    keyValue = this._keyExchanger.CmdCrypto.Decrypt(Windows1252Encoding.GetString(response, pos, len));
                                }
                                catch (System.FormatException ex)
                                {
                                    this.FlushResponse(endTime, networkStream);
                                    string invalidValue = this._currentProperty.Name;
                                    if (string.IsNullOrEmpty(invalidValue))
                                    {
                                        invalidValue = string.Format(Resources.EcfConnection_UnknownPropertyID, propId);
                                    }

                                    throw new EcfCommandException(
                                        string.Format(Resources.EcfConnection_UnableToDecryptValue, invalidValue), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                                }

                                pos += len;
                                this._currentProperty.SerializedValue.Append((char)keyValue.Length);
                                this._currentProperty.SerializedValue.Append(keyValue);
                            }
                            else
                            {
                                // Key bytes plus length byte.
                                len = (short)(response[pos] + 1);
                                this._currentProperty.SerializedValue.Append(Encoding.GetString(response, pos, len));
                                pos += len;
                            }

                            lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                            if (this._currentProperty.IsEncrypted())
                            {
                                try
                                {
                                    keyValue = this._keyExchanger.CmdCrypto.Decrypt(Windows1252Encoding.GetString(response, pos, lengthOfData));
                                }
                                catch (System.FormatException ex)
                                {
                                    this.FlushResponse(endTime, networkStream);
                                    string invalidValue = this._currentProperty.Name;
                                    if (string.IsNullOrEmpty(invalidValue))
                                    {
                                        invalidValue = string.Format(Resources.EcfConnection_UnknownPropertyID, propId);
                                    }

                                    throw new EcfCommandException(
                                        string.Format(Resources.EcfConnection_UnableToDecryptValue, invalidValue), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                                }

                                this.SetLength(lengthBuffer, keyValue.Length, 0);
                                this._currentProperty.SerializedValue.Append(Windows1252Encoding.GetString(lengthBuffer) + keyValue);
                            }
                            else
                            {
                                this.EndianEncode(response, pos - 2, 2);
                                this._currentProperty.SerializedValue.Append(Encoding.GetString(response, pos - 2, lengthOfData + 2));
                            }

                            pos += lengthOfData;
                            break;
                        case DataStore.List:
                            if (this._currentProperty.Id != propId)
                            {
                                DeserializeProperty(this._currentProperty);
                                if (this._parents.TryGetValue(propId, out element))
                                {
                                    this._currentProperty = element;
                                }
                                else
                                {
                                    this._currentProperty = new DeserializationProperty();
                                }
                            }

                            this._currentProperty.SerializedValue.Append(header);
                            this._currentProperty.SerializedValue.Append(Windows1252Encoding.GetString(response, pos, 2));
                            lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                            while (lengthOfData != 0)
                            {
                                lengthBuffer[0] = response[pos];
                                lengthBuffer[1] = response[pos + 1];
                                int index = 0;
                                lengthOfData = this.GetLengthFromBuffer(lengthBuffer, ref index);
                                if (this._currentProperty.IsEncrypted())
                                {
                                    pos += 2;
                                    try
                                    {
                                        keyValue = this._keyExchanger.CmdCrypto.Decrypt(Windows1252Encoding.GetString(response, pos, lengthOfData));
                                    }
                                    catch (System.FormatException ex)
                                    {
                                        this.FlushResponse(endTime, networkStream);
                                        string invalidValue = this._currentProperty.Name;
                                        if (string.IsNullOrEmpty(invalidValue))
                                        {
                                            invalidValue = string.Format(Resources.EcfConnection_UnknownPropertyID, propId);
                                        }

                                        throw new EcfCommandException(
                                            string.Format(Resources.EcfConnection_UnableToDecryptValue, invalidValue), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                                    }

                                    this.SetLength(lengthBuffer, keyValue.Length, 0);
                                    this._currentProperty.SerializedValue.Append(Windows1252Encoding.GetString(lengthBuffer) + keyValue);
                                }
                                else
                                {
                                    this._currentProperty.SerializedValue.Append(Windows1252Encoding.GetString(response, pos, 2));
                                    pos += 2;
                                    this._currentProperty.SerializedValue.Append(Encoding.GetString(response, pos, lengthOfData));
                                }

                                pos += lengthOfData;
                                this._currentProperty.SerializedValue.Append(Windows1252Encoding.GetString(response, pos, 2));
                                lengthOfData = this.GetLengthFromBuffer(response, ref pos);
                            }

                            break;
                        default:
                            this.FlushResponse(endTime, networkStream);
                            throw new EcfCommandException(
                                Resources.EcfConnection_UnknownDataStore, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                    }
                }
            }

            return lastPacket;
        }

        /// <summary>
        /// Stream parser. The header packet calls RaiseDelegateBegin, each data packet passes its
        /// text to RaiseDelegateData under the caller's culture, and the footer calls
        /// RaiseDelegateEnd. A false return from the begin or data delegate makes this the last
        /// packet; after a data stop the rest of the response is drained.
        /// </summary>
        private bool BuildStreamResponseFromPacket(int packetLength, byte[] response, StreamCommand command, INetworkStream networkStream, long endTime, ref ProcessState state, ref string pauseMessage, Thread currentThread, CultureInfo previousCulture)
        {
            int pos = 0;
            string propertyType;
            bool lastPacket = false;

            if (packetLength == 0)
            {
                packetLength = this.GetLengthFromBuffer(response, ref pos);
            }

            propertyType = Windows1252Encoding.GetString(response, pos++, 1);
            switch (propertyType)
            {
                case "H":
                    if (response[pos++] != 0x01)
                    {
                        this.FlushResponse(endTime, networkStream);
                        throw new EcfCommandException(Resources.EcfConnection_UnknownResponseFormat, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                    }

                    lastPacket = !command.RaiseDelegateBegin();
                    break;

                case "L":
                    try
                    {
                        // The text is everything after the type byte: packetLength - 1 bytes.
                        int streamPacketLength = packetLength - 1;
                        string data = Encoding.GetString(response, pos, streamPacketLength);
                        currentThread.CurrentCulture = previousCulture;
                        lastPacket = !command.RaiseDelegateData(data);

                        // Reset the culture for future requests in the loop
                        currentThread.CurrentCulture = CultureInfo.InvariantCulture;

                        if (lastPacket)
                        {
                            this.FlushResponse(endTime, networkStream);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the data delegate drains the response and is wrapped as
                        // EcfCommandException.
                        this.FlushResponse(endTime, networkStream);
                        throw new EcfCommandException("Error reading streamed data", command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId, ex);
                    }

                    break;
                case "F":
                    this.ReadTerminatingPacket(networkStream);
                    command.RaiseDelegateEnd();
                    lastPacket = true;

                    // End of all responses from server for this command
                    this.HandleFooterPacket(packetLength, response, ref pos, ref state, ref pauseMessage);
                    break;
                case "E":
                    this.HandleErrorPacket(response, packetLength, pos, command, endTime, networkStream);
                    break;
                default:
                    break;
            }

            return lastPacket;
        }

        /// <summary>
        /// Adapter for the RPC paths: a grace notice is raised at once through HandlePauseGrace,
        /// and a pause is reported to the caller through isPaused.
        /// </summary>
        private int HandleFooterPacket(int packetLength, byte[] response, ref int i, ref bool isPaused, ref string pauseMessage)
        {
            ProcessState state = ProcessState.Default;
            isPaused = false;
            int retVal = this.HandleFooterPacket(packetLength, response, ref i, ref state, ref pauseMessage);
            if (state == ProcessState.PauseGrace)
            {
                this.HandlePauseGrace(pauseMessage);
            }
            else if (state == ProcessState.Paused)
            {
                isPaused = true;
            }

            return retVal;
        }

        /// <summary>
        /// Footer entries are a two-byte length that counts the type character, then the type
        /// character and the value. Example: 04 00 'B' '1' '2' '3' sets the current batch id to
        /// "123". R entries are metrics and P a piggyback message, the last one kept; other types
        /// are skipped. Returns the length of the last entry read.
        /// </summary>
        private int HandleFooterPacket(int packetLength, byte[] response, ref int i, ref ProcessState state, ref string pauseMessage)
        {
            state = ProcessState.Default;
            pauseMessage = "";
            int retVal = i;
            string piggyBackValue = "";

            string propertyType;
            string value;

            while (i < packetLength)
            {
                retVal = this.GetLengthFromBuffer(response, ref i);
                propertyType = Encoding.GetString(response, i++, 1);
                value = Encoding.GetString(response, i, retVal - 1);
                i += retVal - 1;
                switch (propertyType)
                {
                    // performance footer
                    case "R":
                        this.HandlePerfFooter(value);
                        break;

                    // batch ID
                    case "B":
                        this.ClientInfo.CurrentBatchId = value;
                        break;

                    // piggyback message
                    case "P":
                        piggyBackValue = value;
                        break;
                }
            }

            // Handle Piggyback
            if (piggyBackValue.Length > 0)
            {
                // PiggybackInProgress is raised around the handler, so metrics from requests made
                // inside it are added to the outer request's list instead of replacing it.
                if (this.ConnectionWrapper != null)
                {
                    this.ConnectionWrapper.PiggybackInProgress++;
                    this.OnPiggybackResponseReceived(this.ConnectionWrapper, new PiggybackResponseReceivedEventArgs(piggyBackValue), ref state, ref pauseMessage);
                    this.ConnectionWrapper.PiggybackInProgress--;
                }
                else
                {
                    this.OnPiggybackResponseReceived(null, new PiggybackResponseReceivedEventArgs(piggyBackValue), ref state, ref pauseMessage);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Records the server performance metrics sent in a request footer.
        /// </summary>
        private void HandlePerfFooter(string value)
        {
            // Metrics have no meaning when there is no managed connection wrapper
            if (this.ConnectionWrapper == null)
            {
                return;
            }

            // Stopping the timer here gives the client end-to-end time. The timer is then cleared,
            // so each request needs a new one.
            this._ecfRequestTimer.Stop();
            int clientEnd2End = (int)this._ecfRequestTimer.GetElapsedDurationMs();
            this._ecfRequestTimer = null;

            // Pieces are separated by \x01. The first holds the current metrics and, after '|',
            // the previous request's, each ^-separated; pieces 1 to 3 hold server data, session id
            // and request id. Example: "10^2^5^0.5^3^100^0^0^1^0^0|8^1^4" gives grefs 10,
            // blockReads 2, dbTime 5, lockWait 0.5 and previous values 8, 1 and 4.
            string[] perfCommandValue = value.Split('\x0001');
            string[] values = perfCommandValue[0].Split('|');
            string[] clientServerMetrics = values[0].Split('^');

            string requestId = "";
            string sessionId = "";
            string userId = "";
            string processId = "";
            int grefs = 0;
            int blockReads = 0;
            int dbTime = 0;
            int blockWrites = 0;
            int journalEntries = 0;
            int blocksAllocated = 0;
            int mCommands = 0;
            int locksGranted = 0;
            int locksFailed = 0;
            int networkUpdates = 0;
            int networkCacheMisses = 0;
            double lockWait = 0;
            int dbCpuTime = 0;
            int memoryDifference = 0;
            int previousGrefs = 0;
            int previousBlockReads = 0;
            int previousDbTime = 0;
            // Fewer than 11 current values leave every metric at 0.
            if (clientServerMetrics.Length >= 11)
            {
                int.TryParse(clientServerMetrics[0], out grefs);
                int.TryParse(clientServerMetrics[1], out blockReads);
                int.TryParse(clientServerMetrics[2], out dbTime);
                double.TryParse(clientServerMetrics[3], out lockWait);
                int.TryParse(clientServerMetrics[4], out dbCpuTime);
                int.TryParse(clientServerMetrics[5], out mCommands);
                int.TryParse(clientServerMetrics[6], out networkUpdates);
                int.TryParse(clientServerMetrics[7], out networkCacheMisses);
                int.TryParse(clientServerMetrics[8], out blockWrites);
                int.TryParse(clientServerMetrics[9], out journalEntries);
                int.TryParse(clientServerMetrics[10], out blocksAllocated);
                if (values.Length >= 2)
                {
                    string[] previousValues = values[1].Split('^');
                    if (previousValues.Length >= 3)
                    {
                        int.TryParse(previousValues[0], out previousGrefs);
                        int.TryParse(previousValues[1], out previousBlockReads);
                        int.TryParse(previousValues[2], out previousDbTime);
                    }
                }
                else
                {
                    // Without a previous part, the previous values equal the current ones.
                    previousGrefs = grefs;
                    previousBlockReads = blockReads;
                    previousDbTime = dbTime;
                }
            }

            // Locks, memory, session, request, user and process are filled only when there are at
            // least four pieces and seven server fields. A blank user id is recorded as '-'.
            if (perfCommandValue.Length >= 4)
            {
                string[] serverData = perfCommandValue[1].Split('^');
                if (serverData.Length >= 7)
                {
                    int.TryParse(serverData[4], out locksGranted);
                    int.TryParse(serverData[5], out locksFailed);
                    int.TryParse(serverData[6], out memoryDifference);
                    sessionId = perfCommandValue[2];
                    requestId = perfCommandValue[3];
                    userId = this.ConnectionWrapper.UserId;
                    if (string.IsNullOrWhiteSpace(userId))
                    {
                        userId = "-";
                    }

                    processId = this.ServerInfo.ProcessId;
                }
            }

            // The arguments follow the ServerRequest constructor order, not the order of the pieces
            // they were read from.
            ServerRequest req = new ServerRequest(
                sessionId,
                requestId,
                userId,
                processId,
                grefs,
                blockReads,
                blockWrites,
                journalEntries,
                blocksAllocated,
                mCommands,
                locksGranted,
                locksFailed,
                memoryDifference,
                dbTime,
                clientEnd2End,
                previousGrefs,
                previousBlockReads,
                previousDbTime,
                networkUpdates,
                networkCacheMisses,
                lockWait,
                dbCpuTime);

            // Metrics from a request made inside a piggyback handler are added to the list; any
            // other request starts a new list.
            if (this.ConnectionWrapper.ServerMetricsForLastRequest != null && this.ConnectionWrapper.PiggybackInProgress > 0)
            {
                this.ConnectionWrapper.ServerMetricsForLastRequest.Add(req);
            }
            else
            {
                this.ConnectionWrapper.ServerMetricsForLastRequest = new List<ServerRequest>();
                this.ConnectionWrapper.ServerMetricsForLastRequest.Add(req);
            }
        }

        /// <summary>
        /// Waits for environment to no longer be paused.
        /// </summary>
        private void HandlePause(string pauseMessage)
        {
            // The message, as cut by OnPiggybackResponseReceived, starts with \x05, and the part
            // after \x06 holds the grace period and time frame separated by '^'. Example:
            // "\x05Msg1\x05Msg2\x0630^120" gives messages Msg1 and Msg2, grace 30 and time frame
            // 120. Unparsable numbers become 0.
            int gracePeriod;
            int pauseTimeframe;
            string pauseMessageInfo = pauseMessage.Piece('\x0006', 2);
            pauseMessage = pauseMessage.Piece('\x0006', 1);
            pauseMessage = pauseMessage.Substring(1);
            int.TryParse(pauseMessageInfo.Piece("^", 1), out gracePeriod);
            int.TryParse(pauseMessageInfo.Piece("^", 2), out pauseTimeframe);

            // Unpack pause message and trigger the event
            string[] pauseMessages = pauseMessage.Split('\x0005');
            // Without a connection wrapper nothing can wait for the pause, so it is reported as an
            // exception tagged 15072.
            if (this.ConnectionWrapper == null)
            {
                EcfConnectionException toThrow = new EcfConnectionException("Environment paused.", this.ClientInfo.ServerHostName, this.ClientInfo.ServerPort);
                toThrow.Data["ExceptionReason"] = "15072";
                throw toThrow;
            }

            // When OnEnvironmentPaused returns true, nothing more happens here. Otherwise the
            // environment is polled every 2 seconds until it is no longer paused, and then
            // resumption is raised. A timeout flagged for pause handling becomes the same 15072
            // exception.
            if (!this.ConnectionWrapper.OnEnvironmentPaused(pauseMessages, gracePeriod, pauseTimeframe))
            {
                bool envPaused;
                do
                {
                    Thread.Sleep(2000);
                    try
                    {
                        int gracePeriodLeft;
                        int pauseTimeframeLeft;
                        envPaused = this.ConnectionWrapper.EnvironmentIsPaused(out gracePeriodLeft, out pauseTimeframeLeft);
                    }
                    catch (OperationCanceledException ex) when (ex.Data.Contains(Connection.TreatTimeoutDuringEnvironmentPauseAsECFExceptionDataKey))
                    {
                        EcfConnectionException toThrow = new EcfConnectionException("Environment paused.", this.ClientInfo.ServerHostName, this.ClientInfo.ServerPort);
                        toThrow.Data["ExceptionReason"] = "15072";
                        throw toThrow;
                    }
                }
                while (envPaused);

                this.ConnectionWrapper.OnEnvironmentResumed();
            }
        }

        private void HandlePauseGrace(string pauseMessage)
        {
            // OnPiggybackResponseReceived only produces a grace state when a handler is attached,
            // so the event is not null here.
            this.PiggybackResponseReceived(this.ConnectionWrapper, new PiggybackResponseReceivedEventArgs(pauseMessage));
        }

        /// <summary>
        /// Reads the next 4 bytes on a stream as a terminating packet and verifies the contents to be all zeros.
        /// </summary>
        /// <param name="networkStream">Steam to read from.</param>
        private void ReadTerminatingPacket(INetworkStream networkStream)
        {
            // Reads with a new deadline; any non-zero byte closes the stream and fails.
            byte[] lengthAndTerminator = new byte[4];
            networkStream.Read(lengthAndTerminator, 0, 4, this.GetEndTime());
            if (lengthAndTerminator[0] > 0 || lengthAndTerminator[1] > 0 || lengthAndTerminator[2] > 0 || lengthAndTerminator[3] > 0)
            {
                networkStream.Close();
                throw new EcfConnectionException(
                    string.Format(Resources.EcfConnection_UnexpectedError, "Expected terminating packet after footer packet."), this.HostName, this.Port, this.ServerInfo.ProcessId);
            }
        }

        /// <summary>
        /// Parses an error packet from the server and throws an exception with the proper information.
        /// </summary>
        /// <param name="response">Response bytes from the server</param>
        /// <param name="packetLength">Length of the packet</param>
        /// <param name="startIndex">Where the error message begins</param>
        /// <param name="command">The command whose response produced the errors</param>
        /// <param name="endTime">Time to wait until timing out</param>
        /// <param name="networkStream">The stream that is being read</param>
        private void HandleErrorPacket(byte[] response, int packetLength, int startIndex, Command command, long endTime, INetworkStream networkStream)
        {
            // Pieces are separated by \x01, and the first is the message. Later pieces starting
            // with \x02 carry a termination value and those starting with \x03 a property name.
            // Any other piece is server exception text, appended to the message, with the last
            // such piece kept. Example: "Bad value\x01\x02-1\x01\x03Name" gives termination value
            // -1 and property Name.
            string[] errorPieces = Encoding.GetString(response, startIndex, packetLength - 1).Split('\x0001');
            string serverException = null;
            int? terminateRequest = null;
            string propertyName = null;
            StringBuilder error = new StringBuilder(errorPieces[0]);

            string terminateRequestStartCharacter = ((char)0x02).ToString();

            string propertyNameStartCharacter = ((char)0x03).ToString();
            for (int i = 1; i < errorPieces.Length; i++)
            {
                if (!string.IsNullOrEmpty(errorPieces[i]))
                {
                    if (errorPieces[i].StartsWith(terminateRequestStartCharacter, StringComparison.Ordinal))
                    {
                        int terminationRequestValue;
                        if (int.TryParse(errorPieces[i].Substring(1), out terminationRequestValue))
                        {
                            terminateRequest = terminationRequestValue;
                        }
                    }
                    else if (errorPieces[i].StartsWith(propertyNameStartCharacter, StringComparison.Ordinal))
                    {
                        propertyName = errorPieces[i].Substring(1);
                    }
                    else
                    {
                        serverException = errorPieces[i];
                        error.Append(" details: ").Append(serverException);
                    }
                }
            }

            // A termination value of -1 skips draining and is passed on as null; any other value,
            // or none, drains the rest of the response first.
            if (terminateRequest != -1)
            {
                this.FlushResponse(endTime, networkStream);
            }
            else
            {
                terminateRequest = null;
            }

            // Always throws: a recognised server status becomes EcfServerException, anything else
            // EcfCommandException carrying the parsed pieces.
            if (!string.IsNullOrEmpty(serverException) && IsEcfServerException(serverException))
            {
                // Only interpret the relevant ECF networking %Status codes that could have come back from $ZU(189).
                throw new EcfServerException(string.Format(Resources.EcfConnection_ServerFailure, this.HostName + ":" + this.Port, serverException), serverException, this.HostName, this.Port, this.ServerInfo.ProcessId);
            }
            else
            {
                throw new EcfCommandException(
                    string.Format(Resources.EcfConnection_ErrorPacket, error.ToString()), command?.Name ?? "", this.HostName, this.Port, this.ServerInfo.ProcessId, errorPieces[0], serverException, terminateRequest, propertyName);
            }
        }

        // Removes a parameter together with all of its child values.
        private void RemoveChildValues(int paramNumber)
        {
            // Step 1: Remove child references recursively
            if (this._parentList.TryGetValue(paramNumber, out List<int> children))
            {
                // Children are removed depth first. The id itself is not removed from its parent's
                // child list here; the reset path does that itself.
                foreach (int childParamNum in children)
                {
                    this.RemoveChildValues(childParamNum);
                }
            }

            // Step 2: Remove property and child object values
            this._paramNames.Remove(paramNumber);
            this._paramValues.Remove(paramNumber);
            this._paramFlags.Remove(paramNumber);
            this._parentList.Remove(paramNumber);
        }

        /// <summary>
        /// Rebuilds the property path of a legacy parent id by walking up _paramNames and
        /// _parentList to the root, then follows those names from the response object. Returns null
        /// for an unnamed parent outside a reset, a null step, or a generic or array value, so
        /// resets inside collections are not applied to live objects. An unknown id, or an unnamed
        /// parent during a reset, drains and fails.
        /// </summary>
        private object GetParentObject(Command command, int parentNum, bool isReset, long endTime, string propertyName, INetworkStream networkStream)
        {
            object obj = command.Response;

            // Walk the parents of the property up to the root of the response
            if (parentNum != 0)
            {
                List<string> parentNames = new List<string>();
                while (parentNum != 0)
                {
                    if (!this._paramNames.TryGetValue(parentNum, out string parentName))
                    {
                        this.FlushResponse(endTime, networkStream);
                        throw new EcfCommandException(
                            string.Format(Resources.EcfConnection_ErrorDuringResetBadParent, propertyName, parentNum.ToString()), command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                    }

                    if (string.IsNullOrEmpty(parentName))
                    {
                        if (isReset)
                        {
                            this.FlushResponse(endTime, networkStream);
                            throw new EcfCommandException(
                                Resources.EcfConnection_ErrorDuringResetComplexType, command.Name, this.HostName, this.Port, this.ServerInfo.ProcessId);
                        }

                        return null;
                    }

                    parentNames.Add(this._paramNames[parentNum]);
                    // The parent's own parent is found by searching every child list for this id.
                    foreach (KeyValuePair<int, List<int>> parKV in this._parentList)
                    {
                        if (parKV.Value.Contains(parentNum))
                        {
                            parentNum = parKV.Key;
                            break;
                        }
                    }
                }

                // start at the root and drill down through the property names
                parentNames.Reverse();
                foreach (string name in parentNames)
                {
                    if (obj == null)
                    {
                        return null;
                    }

                    obj = SerializableTypeInfo.GetPropertyValue(obj, name);
                    if (obj?.GetType().IsGenericType == true || obj?.GetType().IsArray == true)
                    {
                        return null;
                    }
                }
            }

            return obj;
        }

        /// <summary>
        /// Take the info on the stream and drop it to get the stream will all pending data read. We want to ensure there is
        /// never any information left on the stream when we begin reading a packet.
        /// </summary>
        private void FlushResponse(long endTime, INetworkStream networkStream)
        {
            // Reads packets until a zero length and discards them. _memStream is reused from
            // position 0, so whatever it held is overwritten. A non-zero error length closes the
            // stream and reports the server's text.
            this._memStream.Position = 0;
            while (true)
            {
                int length = this.ReadLengthFromStream(networkStream, endTime, true);
                if (length > 0)
                {
                    byte[] response = new byte[length];
                    networkStream.Read(response, 0, length, endTime);
                    string serverException = Encoding.GetString(response, 0, length);
                    networkStream.Close();
                    throw new EcfConnectionException(
                        string.Format(Resources.EcfConnection_UnexpectedError, serverException), this.HostName, this.Port, this.ServerInfo.ProcessId);
                }

                length = this.ReadLengthFromStream(networkStream, endTime, true);
                if (length == 0)
                {
                    break;
                }

                networkStream.Read(this._memStream, length, endTime);
                this._memStream.SetLength(this._memStream.Position);
                this._memStream.Position = 0;
            }
        }

        /// <summary>
        /// Calculate the end time for a user specified time out period
        /// </summary>
        /// <returns>Maximum timeout duration</returns>
        private long GetEndTime()
        {
            // Ticks are 100 ns, so seconds are multiplied by 10,000,000: a 30-second timeout puts
            // the deadline 300,000,000 ticks ahead.
            return DateTime.Now.Ticks + this.ClientInfo.DefaultCommandTimeout * 10000000L;
        }

        /// <summary>
        /// Sets the connections network stream.
        /// </summary>
        /// <param name="stream">The stream to be used for network traffic</param>
        internal void SetNetworkStream(INetworkStream stream)
        {
            // Adopts a ready stream and marks the connection Open without running a handshake, so
            // ServerInfo and the keys are whatever was set before.
            this._streamFromOpen = stream;
            this.State = ConnectionState.Open;
        }

        /// <summary>
        /// Sets the connections key exchange object.
        /// </summary>
        /// <param name="keyExchange">The key exchange object used for secure communication with the server.</param>
        internal void OverrideKeyExchange(IEECDiffieHellman keyExchange)
        {
            // GenerateAdditionalClientInfo and ConnectToExistingProcess use an object set here
            // instead of creating their own.
            this._keyExchanger.KeyExchange = keyExchange;
        }

        internal void OverrideKeyInfrastructure(IKeyInfrastructure keyInfrastructure)
        {
            // Open keeps a key infrastructure set here instead of creating one, until Close
            // disposes it.
            this._keyInfrastructure = keyInfrastructure;
        }

        /// <summary>
        /// Sets the string crypto object used across the socket.
        /// </summary>
        /// <param name="crypto">String crypto to use.</param>
        internal void OverrideStringCrypto(IEDBCommCryptWrapper crypto)
        {
            // Replaces the command cipher; Close and Dispose dispose whatever is set here.
            this._keyExchanger.CmdCrypto = crypto;
        }

        /// <summary>
        /// Marks a running unit test as inconclusive, if a test action is set.
        /// </summary>
        internal static void ThrowAssertInconclusiveIfUnitTest()
        {
            if (AssertInconclusiveUnitTestAction != null)
            {
                AssertInconclusiveUnitTestAction.Invoke();
            }
        }

        internal static void RethrowAssertInconclusiveIfUnitTest(Exception ex)
        {
            // Passes the exception to the hook when one is set; the hook decides whether to throw.
            if (RethrowIfAssertInconclusiveUnitTestExceptionAction != null)
            {
                RethrowIfAssertInconclusiveUnitTestExceptionAction.Invoke(ex);
            }
        }

        internal void ThrowAesEncryptionOnlyException()
        {
            // The hook runs first and may throw its own exception; otherwise the AES-only error is
            // thrown.
            ThrowAssertInconclusiveIfUnitTest();
            throw new EcfConnectionException(Resources.EcfConnection_AESEncryptionOnly, this.HostName, this.Port, this.ServerInfo.ProcessId);
        }

        /// <summary>
        /// Occurs when a piggyback response is ready to be processed.
        /// </summary>
        public event EventHandler<PiggybackResponseReceivedEventArgs> PiggybackResponseReceived;

        /// <summary>
        /// Raises the PiggybackResponseReceived event.
        /// </summary>
        /// <param name="connection">The connection the response was received for.</param>
        /// <param name="e">Event arguments containing the response.</param>
        /// <param name="state">Output as "ProcessState" indicating wheter the server is current "Paused" or "PauseGrace".</param>
        /// <param name="pauseMessage">Output as a "string" indicating the pause message from the server when the ProcessState parameter is not "Default".</param>
        internal void OnPiggybackResponseReceived(Connection connection, PiggybackResponseReceivedEventArgs e, ref ProcessState state, ref string pauseMessage)
        {
            // A pause notice sets Paused even with no handler attached, keeping the text from the
            // first \x05; "zEnvPause\x05Msg" gives Paused with "\x05Msg". Grace notices and other
            // messages need a handler: grace notices come back as PauseGrace, and others are
            // raised at once.
            if (e.Response.StartsWith("zEnvPause", StringComparison.Ordinal))
            {
                state = ProcessState.Paused;
                pauseMessage = e.Response.Substring(e.Response.IndexOf('\x0005'));
            }
            else if (this.PiggybackResponseReceived != null)
            {
                if (e.Response.StartsWith("zEnvGrace", StringComparison.Ordinal))
                {
                    state = ProcessState.PauseGrace;
                    pauseMessage = e.Response;
                }
                else
                {
                    this.PiggybackResponseReceived(connection, e);
                }
            }
        }

        public void Dispose()
        {
            if (this._memStream != null)
            {
                this._memStream.Dispose();
            }

            if (this._streamFromOpen != null)
            {
                this._streamFromOpen.Dispose();
            }

            if (this._keyExchanger.CmdCrypto != null)
            {
                this._keyExchanger.CmdCrypto.Dispose();
            }

            if (this._keyInfrastructure != null)
            {
                this._keyInfrastructure.Dispose();
            }
        }
    }
}
