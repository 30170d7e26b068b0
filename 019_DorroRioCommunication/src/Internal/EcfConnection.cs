/*
 * Implements the client end of a length-prefixed binary request/response protocol over an
 * INetworkStream. Open runs a fixed handshake covering optional SCP routing, version, byte order,
 * capabilities, encryption key, application hash, authorization and server info.
 * ConnectToExistingProcess instead reattaches to a shared session; either one leaves a stream in
 * _streamFromOpen or switches to pooled streams. Rpc and BuildBulkRpc send code strings and join
 * the strings found in the returned list packets. Execute serializes a Command and passes each
 * response packet to one of three builders, which fill a response object, call a stream delegate,
 * or collect text per property id. Every request reuses _memStream, Execute's finally clears the
 * deserialization maps, a static cache keeps ServerInfo per host, port and shared session, and a
 * paused environment reported in a footer makes each request method wait and resend.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using DorroRio.Communication.Configuration;
using DorroRio.Communication.Security;
using DorroRio.Communication.Serialization;
using DorroRio.Extensions;
using DorroRio.Performance;
using DorroRio.Security.Cryptography;
using DorroRio.Security.KeyExchange;
using DorroRio.Security.KeyInfrastructure;
using DorroRio.TimeZone;

namespace DorroRio.Communication.Internal
{
	/// <summary>
	/// No locking appears in this class: Rpc, BuildBulkRpc, Execute, CheckServerStatus and
	/// SendKeepAlive all build their request in the same _memStream, and Execute parses into the
	/// same instance maps, so calls on one instance must not overlap.
	/// </summary>
	internal sealed class EcfConnection : InternalConnection, IDisposable
	{
		/// <summary>
		/// Written by Close when the session is ended; it is the same two-zero-byte pair that
		/// terminates each request built in this class.
		/// </summary>
		private static readonly byte[] CloseConnectionHeader = new byte[] { 0, 0 };
		/// <summary>
		/// Written by Close(true) on a stream this connection owns, so the connection is released
		/// while the server-side process is kept.
		/// </summary>
		private static readonly byte[] CloseNoTerminateHeader = new byte[] { 1, 0, 2 };

		/// <summary>
		/// Sent unframed with a (char)28 separator right after the version byte is read; Open may
		/// append ':S:T', ':W:T' and ':P', and ConnectToExistingProcess appends ':R'.
		/// </summary>
		internal const string ClientType = "<EPICCF>";
		/// <summary>
		/// Sent length-prefixed during Open. The server answers with its own list, which Open tests
		/// by substring, and ',KeepAlive' is appended unless s_DebuggerAttached is set.
		/// </summary>
		private const string ClientCapabilities = "BulkRPC,RPC,PB,TLS,EMPSec,SelectiveEnc,ServerMetrics,BulkRPCv2,Stream,EncryptedBulk,EKI,InstantTypes,AESSecondaryHandshake";
		/// <summary>
		/// Sent unframed in both handshakes and checked by ValidateProtocolVersion against the
		/// version string the server returns.
		/// </summary>
		private const string ClientVersion = "02.00.02";
        private static readonly Type s_stringType = typeof(string);

		/// <summary>
		/// Static, so every instance in the process shares it, keyed by server host, port and
		/// shared session id. Close(true) stores the current ServerInfo, Close(false) removes it,
		/// and ConnectToExistingProcess reuses it to skip the key exchange.
		/// </summary>
		private static readonly ServerInfoCache s_serverInfoCache = new ServerInfoCache();

		/// <summary>
		/// One buffer serves every outgoing request and the incoming packets in Execute and
		/// FlushResponse. Each user rewinds Position to 0 and truncates with SetLength, so bytes
		/// left from a longer earlier message are neither sent nor parsed.
		/// </summary>
		private readonly MemoryStream _memStream = new MemoryStream();

		/// <summary>
		/// Objects being built by BuildResponseFromPacket, keyed by wire property id. Id 0 is the
		/// root response that Execute adds, and FinalizeResponse reads the entries back to assemble
		/// the result.
		/// </summary>
		internal Dictionary<int, DeserializationObject> _parents = new Dictionary<int, DeserializationObject>();
		/// <summary>
		/// Ids in the order their objects were registered, so a child always comes after its
		/// parent; FinalizeResponse walks it backwards and RemoveProperty scans forward from a
		/// parent's index.
		/// </summary>
		internal List<int> _parentsSort = new List<int>();

		/// <summary>
		/// String-typed primitive properties by id, so a later Single value entry for an id that is
		/// not the current property can be appended to the right DeserializationProperty.
		/// </summary>
		internal Dictionary<int, DeserializationProperty> _stringProperties = new Dictionary<int, DeserializationProperty>();
		/// <summary>
		/// Text collected per property id by BuildUpResponseFromPacket; AddParameterString folds
		/// child entries into their parent's text before the serializer's Deserialize reads this
		/// map.
		/// </summary>
		internal Dictionary<int, StringBuilder> _paramValues = new Dictionary<int, StringBuilder>();

		/// <summary>
		/// Property names by id for the text-map path. Array elements get an empty name, which
		/// GetParentObject treats as a path it cannot follow.
		/// </summary>
		internal Dictionary<int, string> _paramNames = new Dictionary<int, string>();

		/// <summary>
		/// Parent id to child ids for the text-map path. Key 0 holds the top-level properties, and
		/// BuildProperties recurses from it.
		/// </summary>
		internal Dictionary<int, List<int>> _parentList = new Dictionary<int, List<int>>();

		/// <summary>
		/// Each entry holds flag bytes 1 to 3 exactly as received. The 0x80 bit of byte 3 marks
		/// encrypted names and values, and AddParameterString copies the bytes into the folded
		/// header.
		/// </summary>
		internal Dictionary<int, byte[]> _paramFlags = new Dictionary<int, byte[]>();						// Contains the parameter flags

		/// <summary>
		/// Evaluated once per process when the type is initialized; when true, Open neither uses
		/// pooled streams nor requests KeepAlive.
		/// </summary>
		private static readonly bool s_DebuggerAttached = Debugger.IsAttached && !EnvironmentConfiguration.DisableEcfDebugBehavior;

		/// <summary>
		/// Chains to the private constructor with an empty workstation id, so the host and port
		/// checks run before the behavior name, time zone and share flag are set.
		/// </summary>
		internal EcfConnection(EnvironmentConfig connectionConfiguration, string behaviorConfiguration, bool connShare, CacheLicensingModel licensingModel, string applicationName)
 : this(connectionConfiguration, licensingModel, applicationName, "")
		{
			DefaultBehaviorOverrideName = behaviorConfiguration;
			ClientInfo.TimeZone = connectionConfiguration.TimeZone;
			_connShare = connShare;
		}

		/// <summary>
		/// Option values take precedence over the environment configuration: a null or empty option
		/// time zone falls back to the configured one.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public EcfConnection(EnvironmentConfig connectionConfiguration, ConnectionOptions connectionOptions)
		: this(connectionConfiguration, connectionOptions.Licensing, connectionOptions.ApplicationName, connectionOptions.WorkstationId)
		{
			DefaultBehaviorOverrideName = connectionOptions.BehaviorConfiguration;
			string timeZone = connectionOptions.TimeZone;
			if (string.IsNullOrEmpty(timeZone))
			{
				timeZone = connectionConfiguration.TimeZone;
			}
			ClientInfo.TimeZone = timeZone;
			// GenerateClientHostName gives null when both names are empty, the machine name alone
			// when there is no remote name, and 'machine/remote' otherwise.
			ClientInfo.ClientHostName = GenerateClientHostName(connectionOptions.MachineName, connectionOptions.RemoteMachineName);
			_connShare = connectionOptions.Shareable;
			_connDisableCultureVerify = connectionOptions.DisableCultureVerify;
		}

		/// <summary>
		/// Shared by both outer constructors. It rejects an empty host (reason 15023) and a port
		/// outside 1 to 65535 (reason 15026) before any field is assigned.
		/// </summary>
		private EcfConnection(EnvironmentConfig connectionConfiguration, CacheLicensingModel licensingModel, string applicationName, string workstationId)
			: base(connectionConfiguration.HostName, connectionConfiguration.Port, licensingModel, applicationName, workstationId)
		{
			if (string.IsNullOrEmpty(HostName))
			{
				throw new ConfigurationException(string.Format(Properties.Resources.EcfConnection_HostnameNotSpecified, connectionConfiguration.ParentLogicalEnvironmentId), "15023");
			}

			if (Port < 1 || Port > 65535)
			{
				throw new ConfigurationException(string.Format(Properties.Resources.EcfConnection_PortIsInvalid, connectionConfiguration.ParentLogicalEnvironmentId), "15026");
			}

			ConnectionConfiguration = connectionConfiguration;
			_fixedKey = connectionConfiguration.FixedKey;
			_alwaysUseHostName = connectionConfiguration.AlwaysUseHostName;
			ClientInfo.DefaultCommandTimeout = connectionConfiguration.CommandTimeoutSeconds;
			// When the configuration has no provider settings, the lazily created per-instance
			// GlobalScpSettings is used, so _scpSettings is non-null after this constructor.
			_scpSettings = connectionConfiguration.SharedConnectionProvider ?? GlobalScpSettings;

			if (connectionConfiguration.SharedConnectionProvider != null)
			{
				// Reading WirelessMode creates its settings object on first use; the local proxy
				// port is copied only when the configuration supplies provider settings.
				WirelessMode.LocalProxyPort = connectionConfiguration.SharedConnectionProvider.WirelessProxyClientPort;
			}
		}

		/// <summary>
		/// Builds on an existing ClientInfo and marks the connection shareable;
		/// ConnectToExistingProcess then reads that ClientInfo's server, session and key fields.
		/// _scpSettings stays null on this path.
		/// </summary>
		internal EcfConnection(ClientInfo clientInfo) : base(clientInfo)
		{
			_connShare = true;
		}

		/// <summary>
		/// Reattaches to a shared session. Without ConnShareOnDB there is no handshake here, and
		/// every later call borrows a pooled stream. With it, a short handshake on the SCP port
		/// proves the client by answering the server's key challenge. The ServerInfo is then either
		/// taken from the static cache or rebuilt through a key exchange.
		/// </summary>
		internal override void ConnectToExistingProcess()
		{
			var cInfo = ClientInfo;
			// A null result means this process holds no ServerInfo for the session, and control
			// goes to the key exchange below.
			var sInfo = s_serverInfoCache[cInfo.ServerHostName, cInfo.ServerPort, cInfo.SharedConnectionSessionId];
			// Built from the key and IV stored in ClientInfo. It answers the server challenge when
			// no secondary key exists, and it becomes _cmdCrypto for a cached session in the old
			// encryption mode.
			var encrypter = CryptoFactory.Create(ClientInfo.EncryptionKey, ClientInfo.EncryptionIV);

			if (!cInfo.ConnShareOnDB)
			{
				_useReusableNetworkStreams = true;
			}
			else
			{
				// Every handshake field read on this path lands in these 256 bytes through the
				// fixed-buffer ReadHandshakeData, which does not grow the buffer.
				var buffer = new byte[256];
				var sharedConnIPList = ClientInfo.SharedConnIPList;

				// Without an IP list, the SCP host name alone is handed to the stream factory.
				if (string.IsNullOrEmpty(sharedConnIPList))
				{
					sharedConnIPList = ClientInfo.ScpHostName;
				}

				INetworkStream networkStream = NetworkStreamFactory.Create(ClientInfo.ServerHostName, ClientInfo.ScpPort, ClientInfo.DefaultCommandTimeout, "", sharedConnIPList);
				long endTime = GetEndTime();
				// The first byte is read before anything is sent. Any value other than 49 means
				// the host is not acting as an SCP (reason 15200).
				networkStream.Read(buffer, 0, 1, endTime);

				if (buffer[0] != 49)
				{
					throw new EcfConnectionException(string.Format(Properties.Resources.ReusableNetworkStream_HostIsNotSCP, ClientInfo.ScpHostName, ClientInfo.ScpPort.ToString()), ClientInfo.ServerHostName, ClientInfo.ScpPort, ServerInfo.ProcessId, "15200");
				}

				// The client type with ':R' goes unframed, ended by (char)28; the session id then
				// follows with a 2-byte length.
				WriteString("<EPICCF>:R" + (char)28, networkStream);
				WriteStringWithLength(ClientInfo.SharedConnectionSessionId, networkStream, buffer);
				ClientInfo.RemoteAddress = networkStream.RemoteAddress;
				ClientInfo.LocalAddress = networkStream.LocalAddress;
				WriteString(ClientVersion, networkStream);
				// Each ReadHandshakeData call consumes exactly one framed field, so the reads
				// below must follow the server's order. The protocol version is only checked for
				// being present (reason 15202).
				int bufFlen = ReadHandshakeData(buffer, endTime, networkStream);
				string protocolVersion = Encoding.GetString(buffer, 0, bufFlen);

				if (string.IsNullOrEmpty(protocolVersion))
				{
					throw new EcfConnectionException(Properties.Resources.EcfConnection_UnableToGetProtocolVersion, networkStream.HostName, networkStream.Port, ServerInfo.ProcessId, "15202");
				}

				// This field must be exactly one byte long; otherwise the stream is closed and
				// reason 15205 is raised.
				bufFlen = ReadHandshakeData(buffer, endTime, networkStream);
				if (bufFlen != 1)
				{
					networkStream.Close();
					throw new EcfConnectionException(Properties.Resources.EcfConnection_ErrorDuringHandshake, HostName, Port, ServerInfo.ProcessId, "15205");
				}

				// The decoded string is discarded; the TLS decision below reads buffer[0]
				// directly.
				Encoding.GetString(buffer, 0, bufFlen);
				bool tls = buffer[0] == 49;

				if (tls)
				{
					networkStream.TransportLayerSecurity = true;
					// Once TLS is switched on, one more field is read and not used before the key
					// field.
					ReadHandshakeData(buffer, endTime, networkStream);
				}

				// An empty key field closes the stream with reason 15208.
				bufFlen = ReadHandshakeData(buffer, endTime, networkStream);
				if (bufFlen < 1)
				{
					networkStream.Close();
					throw new EcfConnectionException(Properties.Resources.EcfConnection_UnableToGetServerKey, HostName, Port, ServerInfo.ProcessId, "15208");
				}

				string encryptionKey = Encoding.GetString(buffer, 0, bufFlen);
				string ecfEppHash;
				// The challenge answer depends on whether ValidateKeyExchange stored a secondary
				// handshake key. Without one, the stored-key encrypter is used; with one, the
				// base64-decoded key drives AES-256 with a null IV argument.
				if (string.IsNullOrEmpty(ClientInfo.SecondaryHandshakeKey))
				{
					ecfEppHash = encrypter.Encrypt(encryptionKey);
				}
				else
				{
					ecfEppHash = AES.Aes256EncryptBase64(encryptionKey, Convert.FromBase64String(ClientInfo.SecondaryHandshakeKey), null);
				}
				WriteStringWithLength(ecfEppHash, networkStream, buffer);

				bool eppResult;
				// A read failure here is reported as an unauthorized client (reason 15211), the
				// same as a status byte other than 1.
				try
				{
					bufFlen = ReadHandshakeData(buffer, endTime, networkStream);
				}
				catch (Exception ex)
				{
					throw new EcfConnectionException(string.Format(Properties.Resources.EcfConnection_UnathorizedClient, ApplicationInfo.Current.ApplicationName), HostName, Port, ServerInfo.ProcessId, ex, "15211");
				}

				eppResult = (buffer[0] == 1);

				if (!eppResult)
				{
					networkStream.Close();
					throw new EcfConnectionException(string.Format(Properties.Resources.EcfConnection_UnathorizedClient, ApplicationInfo.Current.ApplicationName), HostName, Port, ServerInfo.ProcessId, "15211");
				}

				// Kept as the connection's own stream, so GetNetworkStream returns it for every
				// later call.
				_streamFromOpen = networkStream;
			}

			// No cached ServerInfo. A failure creating the ECDH object is recorded rather than
			// thrown, so the server-info command still runs and ValidateKeyExchange can ask for a
			// fallback key.
			if (sInfo == null)
			{
				var secretKeyInput = new CommandValues<string, int>();

				try
				{
					if (_keyExchange == null) _keyExchange = ECDiffieHellmanFactory.GetKeyObj();
					secretKeyInput.Value1 = _keyExchange.PublicKey;
					secretKeyInput.Value2 = _keyExchange.Curve;
				}
				catch (Exception ex)
				{
					_keyExchangeErr = "Client failed to initialize ECDH object.";
					_keyExchangeException = ex;
				}

				sInfo = new ServerInfo();
				// Execute checks that State is Open or Executing, so the connection must already
				// be in one of those states when this branch runs. During the call it still reads
				// the current ServerInfo for packet sizes and time zone, because sInfo is only
				// assigned at the end.
				var cmdGetServerInfo = new Command<CommandValues<string, int>, ServerInfo>("DorroRio.Control.GetServerInfo") { Request = secretKeyInput, Response = sInfo };
				Execute(cmdGetServerInfo, null);

				// The stored key and IV are passed as the fallback pair that ValidateKeyExchange
				// installs when no shared key replaces them.
				ValidateKeyExchange(sInfo, sInfo.EncryptionMode, ClientInfo.EncryptionKey, ClientInfo.EncryptionIV);
				// The encrypted-command lookup is built before caching, so a later reattachment
				// that hits the cache finds it ready.
				sInfo.BuildEncryptedCommandDict();
				s_serverInfoCache[cInfo.ServerHostName, cInfo.ServerPort, cInfo.SharedConnectionSessionId] = sInfo;
			}
			else if (sInfo.EncryptionMode == EncryptionMode.New)
			{
				// A cached session in the new mode rebuilds the command crypto from the secret key
				// saved by an earlier ValidateKeyExchange.
				_cmdCrypto = CryptoFactory.Create(sInfo.SecretKey);
			}
			else
			{
				// In the old mode, the encrypter built from the stored key and IV serves as the
				// command crypto.
				_cmdCrypto = encrypter;
			}

			ServerInfo = sInfo;
		}

		internal EnvironmentConfig ConnectionConfiguration { get; private set; }

		internal string DefaultBehaviorOverrideName { get; private set; }

		private string PiggybackMessageToServer { get; set; }
		/// <summary>
		/// Lazily created per instance, not shared, and only used when the configuration carries no
		/// provider settings.
		/// </summary>
		private SharedConnectionProviderSettings GlobalScpSettings { get { if (_globalScpSettings == null) _globalScpSettings = new SharedConnectionProviderSettings(); return _globalScpSettings; } }
		private WirelessModeSettings WirelessMode { get { if (_wirelessMode == null) _wirelessMode = new WirelessModeSettings(); return _wirelessMode; } }
		private SharedConnectionProviderSettings _globalScpSettings;
		private readonly SharedConnectionProviderSettings _scpSettings;
		private WirelessModeSettings _wirelessMode;

		/// <summary>
		/// Stream opened by Open, ConnectToExistingProcess or SetNetworkStream. It stays null while
		/// pooled streams are in use, and Close sets it back to null.
		/// </summary>
		private INetworkStream _streamFromOpen;
		/// <summary>
		/// Encrypts and decrypts selectively encrypted names, arguments and values. It is set by
		/// ValidateKeyExchange, ConnectToExistingProcess or OverrideStringCrypto and disposed by
		/// Close.
		/// </summary>
		private IEDBCommCryptWrapper _cmdCrypto;
		/// <summary>
		/// Hashed together with the server's session key in GetSessionHash to prove the application
		/// during Open.
		/// </summary>
		private readonly string _fixedKey;
		private readonly bool _alwaysUseHostName;
		/// <summary>
		/// The property receiving text in BuildResponseFromPacket. It carries over between packets
		/// of one response and is cleared by ClearDeserializationContext.
		/// </summary>
		internal DeserializationProperty _currentProperty;

		//RPC PACKET INFO
		private string _previousUserId;
		/// <summary>
		/// When true, the last header built carried a user element, which makes NeedsNewRpcHeader
		/// ask for another rebuild. _previousUserId above is also updated by SendCommandBytes.
		/// </summary>
		private bool _userIdInHeader;
		/// <summary>
		/// These _previous fields record the inputs last encoded into _rpcHeader and
		/// _bulkRpcHeader; NeedsNewRpcHeader compares them with current values to decide whether
		/// the cached headers can be reused.
		/// </summary>
		private bool _previousSwitchToSecuredUser;
		private string _previousBatchId;
		private string _previousServerSaveState;
		private bool _previousPBResponse;
		private string _previousPBMessage;
		/// <summary>
		/// Cached header bytes. The bulk header leaves its type slot at index 2 for BuildBulkRpc to
		/// fill on each call, while the plain header has type 0x04 fixed.
		/// </summary>
		private byte[] _bulkRpcHeader;
		private byte[] _rpcHeader;
		/// <summary>
		/// Packet buffers allocated on the first GenerateRpcBytes call from
		/// ServerInfo.MaxPacketSize. _remainingBody also receives response packets in Rpc and
		/// BuildBulkRpc.
		/// </summary>
		private byte[] _bulkRPCBody;
		private byte[] _rpcBody;
		private byte[] _remainingBody;

		/// <summary>
		/// Backing field for State; the getter can still report Broken when the owned stream has
		/// been disposed.
		/// </summary>
		private ConnectionState _state;
		/// <summary>
		/// When true, each request borrows a pooled stream and returns it after the response is
		/// read, and Open refuses to run.
		/// </summary>
		private bool _useReusableNetworkStreams;
		private bool _connShare;
		private readonly bool _connDisableCultureVerify;
		/// <summary>
		/// Created lazily through ECDiffieHellmanFactory in GenerateAdditionalClientInfo or
		/// ConnectToExistingProcess, unless OverrideKeyExchange supplied one.
		/// </summary>
		private IEECDiffieHellman _keyExchange;
		/// <summary>
		/// Any text here makes ValidateKeyExchange send it to the server and ask for a fallback
		/// key; the exception, if any, goes along and is then cleared.
		/// </summary>
		private string _keyExchangeErr;
		private Exception _keyExchangeException;
		/// <summary>
		/// Created on the first EKI handshake unless OverrideKeyInfrastructure supplied one.
		/// </summary>
		private IKeyInfrastructure _keyInfrastructure;
		/// <summary>
		/// Started just before each request is written, and read and cleared by HandlePerfFooter
		/// when a performance footer arrives.
		/// </summary>
		private PerformanceTimer _ecfRequestTimer;

		/// <summary>
		/// True when the batch, user, secured-user switch, save state or piggyback subscription
		/// differ from the last encoded values, or when the last header carried a user. Example:
		/// after the user changes from A to B, the next call builds a header with B's user element.
		/// The call after that rebuilds again without it, and only the third reuses the cache.
		/// </summary>
		private bool NeedsNewRpcHeader(string serverSaveState)
		{
			return (_previousBatchId != ConnectionWrapper.BatchId) || (_previousUserId != ConnectionWrapper.UserId) || (_userIdInHeader) ||
				(_previousSwitchToSecuredUser != ConnectionWrapper.SwitchToSecuredUser) || (_previousServerSaveState != serverSaveState) || (_previousPBResponse != (PiggybackResponseReceived != null));
		}

		/// <summary>
		/// Builds the cached header bytes. Each element is a 2-byte length followed by its bytes. A
		/// header is 2 length bytes, 1 type byte and the elements, so its size is 3 + length + 2 *
		/// elemCount. Example: batch 'B' (1 byte) and user 'UABC' (4 bytes) give 3 + 5 + 4 = 12
		/// bytes.
		/// </summary>
		private void GenerateRpcBytes(string serverSaveState, bool generateBulkHeader, bool generateRpcHeader, string instrumentationHeader)
		{
			if (_rpcBody == null)
			{
				// Sized once from the server's packet limit: for MaxPacketSize 32000, _rpcBody
				// gets 32031 bytes and the other two get 32016. The first allocation also forces
				// the plain header to be built.
				_rpcBody = new byte[ServerInfo.MaxPacketSize + 16 + 3 + 10 + 2];
				_remainingBody = new byte[ServerInfo.MaxPacketSize + 16];
				_bulkRPCBody = new byte[ServerInfo.MaxPacketSize + 16];

				generateRpcHeader = true;
			}

			// These copies are what NeedsNewRpcHeader compares against next time, so they are
			// recorded even when only the bulk header is rebuilt.
			_previousBatchId = ConnectionWrapper.BatchId;
			_previousSwitchToSecuredUser = ConnectionWrapper.SwitchToSecuredUser;
			_previousServerSaveState = serverSaveState;
			_previousPBResponse = (PiggybackResponseReceived != null);
			_previousPBMessage = PiggybackMessageToServer;

			byte[] batchArray = null;
			byte[] userArray = null;
			byte[] switchUserArray = null;
			byte[] serverSaveStateArray = null;
			byte[] pbArray = null;
			byte[] pbMessageArray = null;
			byte[] instrumentationHeaderArray = null;

			int length = 0;
			int elemCount = 0;

			// The batch element is present in every header, down to the single letter when the
			// batch id is empty.
			batchArray = Encoding.GetBytes("B" + _previousBatchId);
			length += batchArray.Length;
			elemCount++;

			//pooled connections send the user id every time
			if (IsPooled || _previousUserId != ConnectionWrapper.UserId)
			{
				_previousUserId = ConnectionWrapper.UserId;
				// Setting this flag makes NeedsNewRpcHeader true on the next call, which is how
				// the user element is dropped again once the id stops changing on a non-pooled
				// connection.
				_userIdInHeader = true;
				userArray = Encoding.GetBytes("U" + _previousUserId);
				length += userArray.Length;
				elemCount++;
			}
			else
			{
				_userIdInHeader = false;
			}

			if (_previousSwitchToSecuredUser)
			{
				switchUserArray = Encoding.GetBytes("W1");
				length += switchUserArray.Length;
				elemCount++;
			}

			// Present only for the one call after SaveStateNextCommand or RevertStateNextCommand,
			// because GetServerSaveState clears those flags.
			if (!string.IsNullOrEmpty(_previousServerSaveState))
			{
				serverSaveStateArray = Encoding.GetBytes("s" + _previousServerSaveState);
				length += serverSaveStateArray.Length;
				elemCount++;
			}

			if (_previousPBResponse)
			{
				pbArray = Encoding.GetBytes("p1");
				length += pbArray.Length;
				elemCount++;
			}

			// The message is sent once: the property is cleared after encoding. The next
			// BuildBulkRpc then sees it differ from _previousPBMessage and rebuilds the bulk
			// header without it.
			if (!string.IsNullOrEmpty(_previousPBMessage))
			{
				pbMessageArray = Encoding.GetBytes("P" + _previousPBMessage);
				length += pbMessageArray.Length;
				elemCount++;

				PiggybackMessageToServer = null;
			}

			if (!string.IsNullOrEmpty(instrumentationHeader))
			{
				instrumentationHeaderArray = Encoding.GetBytes("H" + instrumentationHeader);
				length += instrumentationHeaderArray.Length;
				elemCount++;
			}

			//the first two elements of all headers are length bytes
			//the third element is the packet type
			if (generateBulkHeader)
			{
				// Elements start at index 3. Bytes 0 and 1 receive the length, and byte 2 is the
				// type slot BuildBulkRpc fills on each call.
				_bulkRpcHeader = new byte[3 + length + (2 * elemCount)];
				int index = 3;

				AddToRPCHeader(_bulkRpcHeader, batchArray, ref index);

				if (userArray != null)
				{
					AddToRPCHeader(_bulkRpcHeader, userArray, ref index);
				}

				if (switchUserArray != null)
				{
					AddToRPCHeader(_bulkRpcHeader, switchUserArray, ref index);
				}

				if (serverSaveStateArray != null)
				{
					AddToRPCHeader(_bulkRpcHeader, serverSaveStateArray, ref index);
				}

				if (pbArray != null)
				{
					AddToRPCHeader(_bulkRpcHeader, pbArray, ref index);
				}

				if (pbMessageArray != null)
				{
					AddToRPCHeader(_bulkRpcHeader, pbMessageArray, ref index);
				}

				if (instrumentationHeaderArray != null)
				{
					AddToRPCHeader(_bulkRpcHeader, instrumentationHeaderArray, ref index);
				}

				// The stored length excludes the two length bytes. Byte 2 of the bulk body is set
				// to 1; the non-v2 path in BuildBulkRpc starts writing at 3 and keeps it, while
				// the v2 path starts at 2 and writes over it.
				SetLength(_bulkRpcHeader, _bulkRpcHeader.Length - 2, 0);
				_bulkRPCBody[2] = 1;
			}

			if (generateRpcHeader)
			{
				// The plain header carries no piggyback message, so those bytes and that element
				// are taken out of the size computed for the bulk header.
				if (pbMessageArray != null)
				{
					length -= pbMessageArray.Length;
					elemCount -= 1;
				}

				_rpcHeader = new byte[3 + length + (2 * elemCount)];
				int index = 2;

				// Fixed type byte at index 2 of the plain header; elements follow from index 3.
				_rpcHeader[index++] = 0x04;

				AddToRPCHeader(_rpcHeader, batchArray, ref index);

				if (userArray != null)
				{
					AddToRPCHeader(_rpcHeader, userArray, ref index);
				}

				if (switchUserArray != null)
				{
					AddToRPCHeader(_rpcHeader, switchUserArray, ref index);
				}

				if (serverSaveStateArray != null)
				{
					AddToRPCHeader(_rpcHeader, serverSaveStateArray, ref index);
				}

				if (pbArray != null)
				{
					AddToRPCHeader(_rpcHeader, pbArray, ref index);
				}

				if (instrumentationHeaderArray != null)
				{
					AddToRPCHeader(_rpcHeader, instrumentationHeaderArray, ref index);
				}

				SetLength(_rpcHeader, _rpcHeader.Length - 2, 0);

				// The constant body prefix in bytes 2 to 28 is written once per buffer. Rpc only
				// overwrites bytes 0 and 1 and the code from 29 on, so byte 2 stays 1 after the
				// first build.
				if (_rpcBody[2] != 0x01)
				{
					_rpcBody[2] = 0x01;
					_rpcBody[3] = 0x02;

					_rpcBody[4] = 16;
					_rpcBody[5] = 0;
					_rpcBody[6] = (byte)1;
					_rpcBody[7] = (byte)0;
					_rpcBody[8] = (byte)0;
					_rpcBody[9] = (byte)0;
					// Passes the 4-byte value at offset 6 through EndianEncode, which Open set to
					// ReverseBytes when the server's byte order differs from the client's.
					EndianEncode(_rpcBody, 6, 4);
					_rpcBody[10] = (byte)0;
					_rpcBody[11] = (byte)0;
					_rpcBody[12] = (byte)0;
					_rpcBody[13] = (byte)0;
					// Byte 14 holds 7, the length of the 'Request' name copied into bytes 15 to 21
					// on the next line.
					_rpcBody[14] = (byte)7;

					//static method name
					Encoding.GetBytes("Request").CopyTo(_rpcBody, 15);

					_rpcBody[22] = 0;
					_rpcBody[23] = 0;
					_rpcBody[24] = 0;
					_rpcBody[25] = 1;
					_rpcBody[26] = 0;
					_rpcBody[27] = 0;
					_rpcBody[28] = 0;

					// Gives the 4-byte value at 25 the same byte-order treatment, finishing the
					// prefix just before position 29, where Rpc writes the code.
					EndianEncode(_rpcBody, 25, 4);
				}
			}
		}

		/// <summary>
		/// Sends executingCode and args as one request, split over as many body packets as needed,
		/// then concatenates every string in the returned list packets. With BulkRPCv2 the code
		/// travels as the first argument; otherwise it is a separate field that must fit in one
		/// packet. Encrypted calls require the server's EncryptedBulk capability.
		/// </summary>
		internal override bool BuildBulkRpc(string executingCode, out string result, string instrumentationHeader, bool encrypted, params string[] args)
		{
			var prevState = VerifyConnectionState();

			if (encrypted && !ServerInfo.EncryptedBulkRPCSupport)
			{
				throw new EcfConnectionException(Properties.Resources.EcfConnection_EncryptedCommandNotSupported, HostName, Port, ServerInfo.ProcessId);
			}

			try
			{
				State = ConnectionState.Executing;

				if (CommandHistory != null)
				{
					CommandHistory.Log(executingCode);
				}

				string serverSaveState = GetServerSaveState();

				// Choosing the header: ClientStatsOnly rebuilds the bulk header on every call,
				// changed inputs rebuild both headers, and a changed piggyback message rebuilds
				// only the bulk header. Otherwise the cached bytes are reused.
				if (ClientInfo.InstrumentationSettings.HasFlag(InstrumentationSettings.ClientStatsOnly))
				{
					GenerateRpcBytes(serverSaveState, true, false, instrumentationHeader);
				}
				else if (NeedsNewRpcHeader(serverSaveState))
				{
					GenerateRpcBytes(serverSaveState, true, true, instrumentationHeader);
				}
				else if (_previousPBMessage != PiggybackMessageToServer)
				{
					GenerateRpcBytes(serverSaveState, true, false, instrumentationHeader);
				}

				// The type slot at index 2 is set on each call, because the same cached header
				// serves encrypted, secured and plain calls.
				if (encrypted)
				{
					_bulkRpcHeader[2] = 0x07; //encrypted Application Command
				}
				else if (ClientInfo.BulkRPCv2)
				{
					_bulkRpcHeader[2] = 0x05; //secured application Command
				}
				else
				{
					_bulkRpcHeader[2] = 0x03; //application command
				}

				bool isPaused = false;
				string pauseMessage = "";
				// Packets are limited to the smaller of the two server limits; for example,
				// MaxPacketSize 32000 and MaxCacheString 31000 give 31000.
				int lengthCheck = ServerInfo.MaxPacketSize;

				if (lengthCheck > ServerInfo.MaxCacheString)
				{
					lengthCheck = ServerInfo.MaxCacheString;
				}

				// The code is prepended before the pause loop, so a resend after a pause does not
				// prepend it twice.
				if (ClientInfo.BulkRPCv2)
				{
					//insert code at beginning of args
					var tempArgs = new string[args.Length + 1];
					args.CopyTo(tempArgs, 1);
					tempArgs[0] = executingCode;
					args = tempArgs;
				}

				do
				{
					int position = 0;

					if (!ClientInfo.BulkRPCv2)
					{
						// The separate code field is measured in bytes and rejected with
						// ArgumentException when it exceeds the packet limit.
						byte[] codeArray = Encoding.GetBytes(executingCode);

						if (codeArray.Length > lengthCheck)
						{
							throw new ArgumentException(string.Format(Properties.Resources.EcfConnection_BulkRPCLength, codeArray.Length.ToString(), lengthCheck));
						}

						// Position 3 leaves room for the packet length in bytes 0 and 1 and for
						// byte 2, set by GenerateRpcBytes.
						position = 3;
						AddToRPCBody(_bulkRPCBody, codeArray, ref position);
					}
					else
					{
						// In v2 mode the body starts right after the length bytes.
						position = 2;
					}

					// Each attempt takes a new end time and stream, so a resend after a pause gets
					// the full timeout again.
					long endTime = GetEndTime();
					INetworkStream networkStream = GetNetworkStream();
					// The request is laid out in _memStream as the header, one or more
					// length-prefixed body packets, and a two-zero-byte terminator.
					_memStream.Position = 0L;
					_memStream.Write(_bulkRpcHeader, 0, _bulkRpcHeader.Length);

					int arrayLength = 0;
					byte[] rpcBodyArray = _bulkRPCBody;

					// Each argument is written as fields of a 2-byte length, a continuation byte
					// (0 on an argument's first piece, 1 after) and the data. Example with limit
					// 100, plain text, position 40 and a 120-character argument: 57 characters fit
					// (100 - 40 - 3), so position reaches 100. The packet is then flushed, and the
					// remaining 63 characters follow in _remainingBody from position 2 with
					// continuation byte 1.
					foreach (string oneArg in args)
					{
						int remainingArg = arrayLength = oneArg.Length;
						byte[] matchArray = null;
						bool writeBeforeContinue = false;
						int cursor = 0;
						int matchLength = 0;

						do
						{
							// Flushes the current packet with its length and continues in
							// _remainingBody when fewer than 9 bytes remain or the previous piece
							// filled the packet.
							if (position + 9 > lengthCheck || writeBeforeContinue) //not enough room for another few fields in this buffer
							{
								SetLength(rpcBodyArray, position - 2, 0);
								_memStream.Write(rpcBodyArray, 0, position);
								rpcBodyArray = _remainingBody;
								position = 2;
							}

							// Encrypted calls measure the remaining text by its encrypted size and
							// take the piece size from GetMaxCharsForEncryptedLength, so the
							// ciphertext fits the space left.
							if (position + (encrypted ? _cmdCrypto.GetEncryptedLength(oneArg.Length - cursor) : oneArg.Length - cursor) > lengthCheck)
							{
								matchLength = lengthCheck - position - 3; //remaining length - 3 bytes of header info
								if (encrypted)
								{
									matchLength = _cmdCrypto.GetMaxCharsForEncryptedLength(matchLength);
									matchLength = Math.Min(matchLength, oneArg.Length - cursor);
									matchArray = Encoding.GetBytes(_cmdCrypto.Encrypt(oneArg.Substring(cursor, matchLength)));
								}
								else
								{
									// Plain pieces are cut by character count from the argument
									// string.
									matchArray = Encoding.GetBytes(oneArg.Substring(cursor, matchLength));
								}
								remainingArg -= matchLength;
								arrayLength = matchArray.Length;
								writeBeforeContinue = true;
							}
							else
							{
								if (encrypted)
								{
									matchArray = Encoding.GetBytes(_cmdCrypto.Encrypt(oneArg.Substring(cursor)));
								}
								else
								{
									matchArray = Encoding.GetBytes(oneArg.Substring(cursor));
								}
								arrayLength = matchArray.Length;
								remainingArg = 0;
								writeBeforeContinue = false;
							}

							// A piece is written when it is the last one or a split piece has
							// characters. A split that leaves no room writes nothing, and the next
							// pass flushes and tries again in a fresh packet.
							if (!writeBeforeContinue | matchLength > 0)
							{
								SetLength(rpcBodyArray, arrayLength, position);
								position += 2;
								rpcBodyArray[position++] = (byte)(cursor == 0 ? 0 : 1);
								Array.Copy(matchArray, 0, rpcBodyArray, position, arrayLength);
								position += arrayLength;
								cursor += matchLength;
							}
						} while (remainingArg > 0);
					}

					// Closes the last body packet; its length excludes the two length bytes.
					SetLength(rpcBodyArray, position - 2, 0);
					_memStream.Write(rpcBodyArray, 0, position);

					//add terminating sequence
					rpcBodyArray[0] = 0x00;
					// The terminator reuses the buffer's first two bytes after the packet was
					// copied to _memStream, leaving the rest of the buffer untouched.
					rpcBodyArray[1] = 0x00;
					_memStream.Write(rpcBodyArray, 0, 2);

					// Truncation drops bytes left from a longer earlier message before the whole
					// request is written in one call.
					_memStream.SetLength(_memStream.Position);
					_ecfRequestTimer = PerformanceTimer.StartNewTimer();
					networkStream.Write(_memStream);
					// Each response packet is preceded by 4 bytes: a 2-byte marker that must be
					// zero, then the 2-byte packet length. A nonzero marker is the length of an
					// error text, after which the stream is closed and the call fails.
					networkStream.Read(_remainingBody, 0, 4, endTime);
					position = 0;
					arrayLength = GetLengthFromBuffer(_remainingBody, ref position);

					if (arrayLength > 0)
					{
						//read in the rest then throw - communication cannot continue at this point.
						//ecf will return an error packet before it returns an unexpected packet
						networkStream.Read(_remainingBody, 4, arrayLength - 2, endTime);
						EndianEncode(_remainingBody, 0, 2);
						string info = Encoding.GetString(_remainingBody, 2, arrayLength);
						networkStream.Close();
						throw new EcfConnectionException(string.Format(Properties.Resources.EcfConnection_UnexpectedError, info), HostName, Port, ServerInfo.ProcessId);
					}
					else
					{
						arrayLength = GetLengthFromBuffer(_remainingBody, ref position);
					}

					bool isFirst = true;
					List<string> returnArgs = new List<string>();
					position = 0;

					// Reads packets until a footer arrives. List packets add strings, an error
					// packet throws from HandleErrorPacket, and any other type is skipped.
					while (true)
					{
						networkStream.Read(_remainingBody, 0, arrayLength, endTime);
						byte[] readBuffer = _remainingBody;
						string currentArg = null;

						if (readBuffer[0] == 0x4C) //L
						{
							//Custom Data Packet (L stands for "list")
							position = isFirst ? 26 : 8;

							// Items start at offset 26 in the first list packet and at 8 in later
							// ones. Each item is a 2-byte length and its text, followed by 7 bytes
							// skipped before the next length.
							while (position < arrayLength)
							{
								int length = GetLengthFromBuffer(readBuffer, ref position);
								currentArg = Encoding.GetString(readBuffer, position, length);

								if (encrypted)
								{
									// Each returned item is decrypted separately with the command
									// crypto.
									currentArg = _cmdCrypto.Decrypt(currentArg);
								}

								returnArgs.Add(currentArg);
								position += length + 7;
							}
						}
						else if (readBuffer[0] == 0x45)
						{
							//Error Packet (E stands for "exception")
							HandleErrorPacket(readBuffer, arrayLength, 1, null, endTime, networkStream);
						}
						else if (readBuffer[0] == 0x46) //F
						{
							//Footer Packet (F stands for "footer")
							ReadTerminatingPacket(networkStream);
							// Footer chunks begin after the type byte at index 1. A Paused state
							// in the footer sets isPaused, and the do-while then resends the whole
							// request.
							position = 1;
							HandleFooterPacket(arrayLength, readBuffer, ref position, ref isPaused, ref pauseMessage);
							break;
						}

						// The next packet's 4-byte prelude is read after each non-footer packet,
						// under the same zero-marker rule.
						networkStream.Read(_remainingBody, 0, 4, endTime);
						position = 0;
						arrayLength = GetLengthFromBuffer(_remainingBody, ref position);

						if (arrayLength > 0)
						{
							//read in the rest then throw - communication cannot continue at this point.
							//ecf will return an error packet before it returns an unexpected packet
							networkStream.Read(_remainingBody, 4, arrayLength - 2, endTime);
							string info = Encoding.GetString(_remainingBody, 2, arrayLength);
							networkStream.Close();
							throw new EcfConnectionException(string.Format(Properties.Resources.EcfConnection_UnexpectedError, info), HostName, Port, ServerInfo.ProcessId);
						}
						else
						{
							arrayLength = GetLengthFromBuffer(_remainingBody, ref position);
						}

						isFirst = false;
					}

					// Items are joined with no separator; for example, 'ab' and 'cd' give 'abcd'.
					result = string.Join(null, returnArgs);

					if (_useReusableNetworkStreams)
					{
						// The pooled stream goes back to the pool once the response is fully read.
						ReusableNetworkStreams.ReturnToPool(networkStream);
						networkStream = null;
					}

					if (isPaused)
					{
						// HandlePause either blocks until the environment resumes or lets the
						// wrapper handle the pause; unless it throws, the loop then resends.
						HandlePause(pauseMessage);
					}

					//if the environment is paused - loop back up and try again when we are resumed.
				} while (isPaused);

				return true;
			}
			catch
			{
				// Any failure marks the connection Broken. CleanupConnectionState only restores
				// the state while it is still Executing, so Broken survives the finally.
				State = ConnectionState.Broken;
				throw;
			}
			finally
			{
				CleanupConnectionState(prevState);
			}
		}

		/// <summary>
		/// Sends one code string in a single body packet after the constant prefix built by
		/// GenerateRpcBytes, and returns the concatenated list items. Unlike BuildBulkRpc, it does
		/// not split the code or decrypt items, and under ClientStatsOnly it rebuilds only the
		/// plain header.
		/// </summary>
		internal override bool Rpc(string executingCode, out string result, string instrumentationHeader)
		{
			var prevState = VerifyConnectionState();

			try
			{
				State = ConnectionState.Executing;

				if (CommandHistory != null)
				{
					CommandHistory.Log(executingCode);
				}

				var serverSaveState = GetServerSaveState();

				if (ClientInfo.InstrumentationSettings.HasFlag(InstrumentationSettings.ClientStatsOnly))
				{
					GenerateRpcBytes(serverSaveState, false, true, instrumentationHeader);
				}
				else if (NeedsNewRpcHeader(serverSaveState))
				{
					GenerateRpcBytes(serverSaveState, true, true, instrumentationHeader);
				}

				bool isPaused = false;
				string pauseMessage = "";

				do
				{
					// A new end time and stream per attempt, so a resend after a pause gets the
					// full timeout.
					var endTime = GetEndTime();
					var networkStream = GetNetworkStream();
					_memStream.Position = 0L;
					_memStream.Write(_rpcHeader, 0, _rpcHeader.Length);

					byte[] codeArray = Encoding.GetBytes(executingCode);
					// The code goes after the 29-byte prefix: the two length bytes plus the
					// constant bytes 2 to 28.
					int position = 29;
					AddToRPCBody(_rpcBody, codeArray, ref position);
					SetLength(_rpcBody, position - 2, 0);
					_memStream.Write(_rpcBody, 0, position);

					//add terminating sequence
					_rpcBody[0] = 0x00;
					// As in BuildBulkRpc, bytes 0 and 1 are reused for the terminator after the
					// packet was copied, which leaves the prefix intact for the next call.
					_rpcBody[1] = 0x00;
					_memStream.Write(_rpcBody, 0, 2);

					_memStream.SetLength(_memStream.Position);
					_ecfRequestTimer = PerformanceTimer.StartNewTimer();
					networkStream.Write(_memStream);
					// The same 4-byte prelude as in BuildBulkRpc: a zero marker, then the first
					// packet's length.
					networkStream.Read(_remainingBody, 0, 4, endTime);
					position = 0;
					int arrayLength = GetLengthFromBuffer(_remainingBody, ref position);

					if (arrayLength > 0)
					{
						//read in the rest then throw - communication cannot continue at this point.
						//ecf will return an error packet before it returns an unexpected packet
						networkStream.Read(_remainingBody, 4, arrayLength - 2, endTime);
						var info = Encoding.GetString(_remainingBody, 2, arrayLength);
						networkStream.Close();
						throw new EcfConnectionException(string.Format(Properties.Resources.EcfConnection_UnexpectedError, info), HostName, Port, ServerInfo.ProcessId);
					}
					else
					{
						arrayLength = GetLengthFromBuffer(_remainingBody, ref position);
					}

					bool isFirst = true;
					int length;
					var returnArgs = new List<string>();
					position = 0;

					while (true)
					{
						networkStream.Read(_remainingBody, 0, arrayLength, endTime);
						var readBuffer = _remainingBody;

						if (readBuffer[0] == 0x4C) //L
						{
							//Custom Data Packet (L stands for "list")
							position = isFirst ? 26 : 8;

							// Same item layout as in BuildBulkRpc: offset 26 in the first list
							// packet, 8 afterwards, and 7 bytes between an item's text and the
							// next length.
							while (position < arrayLength)
							{
								length = GetLengthFromBuffer(readBuffer, ref position);
								returnArgs.Add(Encoding.GetString(readBuffer, position, length));
								position += length + 7;
							}
						}
						else if (readBuffer[0] == 0x45) //E
						{
							//Error Packet (E stands for "exception")
							HandleErrorPacket(readBuffer, arrayLength, 1, null, endTime, networkStream);
						}
						else if (readBuffer[0] == 0x46) //F
						{
							//Footer Packet (F stands for "footer")
							ReadTerminatingPacket(networkStream);
							position = 1;
							HandleFooterPacket(arrayLength, readBuffer, ref position, ref isPaused, ref pauseMessage);
							break;
						}

                        networkStream.Read(_remainingBody, 0, 4, endTime);
						position = 0;
						arrayLength = GetLengthFromBuffer(_remainingBody, ref position);

						if (arrayLength > 0)
						{
							//read in the rest then throw - communication cannot continue at this point.
							//ecf will return an error packet before it returns an unexpected packet
							networkStream.Read(_remainingBody, 4, arrayLength - 2, endTime);
							string info = Encoding.GetString(_remainingBody, 2, arrayLength);
							networkStream.Close();
							throw new EcfConnectionException(string.Format(Properties.Resources.EcfConnection_UnexpectedError, info), HostName, Port, ServerInfo.ProcessId);
						}
						else
						{
							arrayLength = GetLengthFromBuffer(_remainingBody, ref position);
						}

						isFirst = false;
					}

					// Items are joined with no separator.
					result = string.Join(null, returnArgs);

					if (_useReusableNetworkStreams)
					{
						ReusableNetworkStreams.ReturnToPool(networkStream);
						networkStream = null;
					}

					if (isPaused)
					{
						HandlePause(pauseMessage);
					}

					//if the environment is paused - loop back up and try again when we are resumed.
				} while (isPaused);

				return true;
			}
			catch
			{
				State = ConnectionState.Broken;
				throw;
			}
			finally
			{
				CleanupConnectionState(prevState);
			}
		}

		/// <summary>
		/// Reads one framed handshake field: a 2-byte marker that must be zero, a 2-byte length,
		/// then that many bytes into buffer from index 0. The caller's buffer must hold the longest
		/// field, which is 256 bytes in ConnectToExistingProcess and 2048 in Open. Returns the
		/// field length.
		/// </summary>
		internal int ReadHandshakeData(byte[] buffer, long endTime, INetworkStream networkStream)
		{
			networkStream.Read(buffer, 0, 2, endTime);
			int length;
			var position = 0;
			var bufferLength = GetLengthFromBuffer(buffer, ref position);

			//anything greater than 0 in your buffer is an unexpected exception
			if (bufferLength > 0)
			{
				// A nonzero marker is the length of an error text; ThrowUnexpectedException reads
				// it and throws.
				ThrowUnexpectedException(bufferLength, endTime, networkStream);
			}

			networkStream.Read(buffer, 0, 2, endTime);
			position = 0;
			length = GetLengthFromBuffer(buffer, ref position);
			networkStream.Read(buffer, 0, length, endTime);

			return length;
		}

		/// <summary>
		/// Variant that allocates a buffer of exactly the field's size. A zero-length field returns
		/// 0 and leaves buffer as it was, which is how NegotiateEncryption detects the end of its
		/// command-name list.
		/// </summary>
		private int ReadHandshakeData(ref byte[] buffer, long endTime, INetworkStream networkStream)
		{
			byte[] smallbuffer = new byte[2];
			int length;
			networkStream.Read(smallbuffer, 0, 2, endTime);
			var position = 0;
			var bufferLength = GetLengthFromBuffer(smallbuffer, ref position);

			//anything greater than 0 in your buffer is an unexpected exception
			if (bufferLength > 0)
			{
				ThrowUnexpectedException(bufferLength, endTime, networkStream);
			}

			networkStream.Read(smallbuffer, 0, 2, endTime);
			position = 0;
			length = GetLengthFromBuffer(smallbuffer, ref position);

			if (length > 0)
			{
				buffer = new byte[length];
				networkStream.Read(buffer, 0, length, endTime);
				return length;
			}
			return 0;
		}

		/// <summary>
		/// Reads errorLength bytes of error text and always throws. In pooled mode the stream goes
		/// back to the pool unless reading the text failed, in which case it is closed. A text
		/// starting with '&lt;' that IsEcfServerException recognizes becomes an EcfServerException.
		/// </summary>
		private void ThrowUnexpectedException(int errorLength, long endTime, INetworkStream networkStream)
		{
			byte[] buffer = new byte[errorLength];
			bool forceClose = false;

			try
			{
				networkStream.Read(buffer, 0, errorLength, endTime);
			}
			catch (EcfConnectionException)
			{
				forceClose = true;
			}

			if (_useReusableNetworkStreams && !forceClose)
			{
				ReusableNetworkStreams.ReturnToPool(networkStream);
			}
			else
			{
				networkStream.Close();
			}

			var errMsg = Encoding.GetString(buffer, 0, errorLength);

			if (errMsg.StartsWith("<") && IsEcfServerException(errMsg))
			{
				throw new EcfServerException(string.Format(Properties.Resources.EcfConnection_ServerFailure, HostName + ":" + Port.ToString(), errMsg), errMsg, HostName, Port, ServerInfo.ProcessId);
			}

			throw new EcfConnectionException(string.Format(Properties.Resources.EcfConnection_UnexpectedError, errMsg), HostName, Port, ServerInfo.ProcessId);
		}

		/// <summary>
		/// The message is searched for as a substring of the listed codes, so '&lt;HALTED&gt;'
		/// matches and so does a shorter piece such as '&lt;HALT'. Any message beginning with
		/// '&lt;NETWORK' also matches.
		/// </summary>
		private static bool IsEcfServerException(string serverException)
		{
			//known database server error codes
			string errors = "<CLUSTERFAIL><CP NOT STARTED><DATABASE><DIRECTORY><DISKHARD><EDITED><FILEFULL><HALTED>" +
			                "<INTERNAL OBJECT ERROR><INTERRUPT><LICENSE LIMIT EXCEEDED><LICENSE SERVER UNAVAILABLE><LOGIN INHIBITED>" +
			                "<NAMEADD><NAMESPACE><NETJOBMAX><NETLOCK><NETVERSION><NO MAILBOX><NO SOURCE><NOSYS><OUT OF $ZF HEAP SPACE><PROTECT>" +
			                "<STORE><SYSTEM><TERMINATOR><TOO MANY USERS OF CLASS><TOO MANY USERS><TOOMANYFILES><UNDEFINED><VOLUME IS NOT FORMATTED>" +
			                "<WRITE DEMON FAILED><WRITE>"; 

			return(errors.IndexOf(serverException) >= 0 || 
			        serverException.StartsWith("<NETWORK")); 
		}

		/// <summary>
		/// Reads a single version byte before anything is sent. '2' is required when sharing
		/// through an SCP server and '1' otherwise; a mismatch fails with 15071 or 15101
		/// respectively.
		/// </summary>
		private void ReadProtocolVersion(INetworkStream networkStream, long endTime)
		{
			byte[] buffer = new byte[1];
			networkStream.Read(buffer, 0, 1, endTime);
			string protocolVersion = Encoding.GetString(buffer, 0, 1);
			string csProtocolVersion = _connShare && _scpSettings.UseScpServer ? "2" : "1"; // "2" == SCP Server; "1" == DB Server
			if (protocolVersion != csProtocolVersion)
			{
				string exceptionReason = _connShare && _scpSettings.UseScpServer ? "15071" : "15101";
				throw new EcfConnectionException(Properties.Resources.EcfConnection_UnknownHandshakeProtocol, networkStream.HostName, networkStream.Port, ServerInfo.ProcessId, exceptionReason);
			}
		}

		/// <summary>
		/// Opens a fresh session: any earlier session is closed first, then the handshake below
		/// exchanges framed fields in a fixed order, where one missed read would shift every later
		/// field. Any failure closes the stream and marks the connection Broken.
		/// </summary>
		internal override void Open()
		{
			// A connection switched to pooled streams has no stream of its own to reopen.
			if (_useReusableNetworkStreams)
			{
				throw new InvalidOperationException(Properties.Resources.EcfConnection_CannotOpenConnectionOfReuse);
			}

			INetworkStream networkStream = null;
			try
			{
				// Every handshake field and the additional client info block must fit in these
				// 2048 bytes.
				byte[] buffer = new byte[2048];
				Close(false);
				State = ConnectionState.Connecting;

				EndpointConfig scpEndpoint = null;
				// Pooled streams are considered only for ASP.NET applications.
				bool useReusableNetworkStreams = ApplicationInfo.Current.ApplicationType == ApplicationType.AspDotNet;

				if (useReusableNetworkStreams && s_DebuggerAttached)
				{
					//if a debugger is attached, kick in debugging behavior
					useReusableNetworkStreams = false; //we cannot use ReusableNetworkStreams if we want to debug and get timeouts
				}

				try
				{
					// Three routes: through an SCP server; sharing directly on the database
					// server, which connects to the database host with the certificate name; or a
					// plain database connection.
					if (_connShare && _scpSettings != null && _scpSettings.Enabled)
					{
						if (_scpSettings.UseScpServer)
						{
							// The wireless proxy route is ruled out in pooled mode.
							bool viaWirelessProxy = WirelessMode != null && WirelessMode.Enabled && !useReusableNetworkStreams;
							scpEndpoint = ScpSelector.SelectScp(_scpSettings, viaWirelessProxy);

							//with a single SCP server, ask it for the address of the database server
							if (_scpSettings.Servers.Count == 1)
							{
								// The lookup uses a temporary stream that is closed in finally; an
								// empty answer keeps the SCP endpoint's own host name.
								INetworkStream tempNS = null;
								try
								{
									long endTime = GetEndTime();
									tempNS = NetworkStreamFactory.Create(scpEndpoint.HostName, scpEndpoint.Port, ClientInfo.DefaultCommandTimeout);
									ReadProtocolVersion(tempNS, endTime);
									// The lookup request is unframed, ended by (char)28, and the
									// reply is one framed field.
									WriteString("<EPICGETIP>" + (char)28, tempNS);
									int bufLen = ReadHandshakeData(buffer, endTime, tempNS);
									string dbHostName = Encoding.GetString(buffer, 0, bufLen);

									if (!string.IsNullOrEmpty(dbHostName))
									{
										scpEndpoint.HostName = dbHostName;
									}
								}
								catch
								{
									//if this fails, the host name of the SCP endpoint is used
								}
								finally
								{
									if (tempNS != null)
									{
										tempNS.Close();
									}
								}
							}

							ClientInfo.ScpHostName = scpEndpoint.HostName;
							ClientInfo.ScpPort = scpEndpoint.Port;

							if (viaWirelessProxy)
							{
								// The proxy stream needs the endpoint's remote proxy port; an
								// endpoint that is not a ProxyEndpointConfig falls back to a
								// direct stream below.
								var proxyScpEndpoint = scpEndpoint as ProxyEndpointConfig;
								if (proxyScpEndpoint != null)
								{
									networkStream = NetworkStreamFactory.Create(scpEndpoint.HostName, scpEndpoint.Port, ClientInfo.DefaultCommandTimeout, WirelessMode.LocalProxyPort, proxyScpEndpoint.RemoteProxyPort);
									ViaWirelessProxy = networkStream.ViaWirelessProxy;
								}
								else
								{
									viaWirelessProxy = false;
								}
							}

							if (!viaWirelessProxy)
							{
								networkStream = NetworkStreamFactory.Create(scpEndpoint.HostName, scpEndpoint.Port, ClientInfo.DefaultCommandTimeout);
							}
						}
						else
						{
							networkStream = NetworkStreamFactory.Create(ClientInfo.ServerHostName, ClientInfo.ServerPort, ClientInfo.DefaultCommandTimeout, ConnectionConfiguration.CertificateServerName);
						}
					}
					else
					{
						_connShare = false; //client has sent shareable = true but SCP connections are not enabled, so just use the DB Server instead
						// With _connShare now false, ReadProtocolVersion expects '1', and the
						// sharing entries are left out of the additional client info.
						networkStream = NetworkStreamFactory.Create(ClientInfo.ServerHostName, ClientInfo.ServerPort, ClientInfo.DefaultCommandTimeout, ConnectionConfiguration.CertificateServerName);
					}
				}
				catch (Exception ex)
				{
					// SCP connection failures are wrapped with the endpoint and reason 15061; any
					// other failure keeps its type and gets reason 15065 in its Data.
					if (_scpSettings.UseScpServer && scpEndpoint != null)
					{
						throw new EcfConnectionException(string.Format(Properties.Resources.FailedConnectSCPServer, scpEndpoint.HostName, scpEndpoint.Port), scpEndpoint.HostName, scpEndpoint.Port, ex, "15061");
					}

					ex.Data["ExceptionReason"] = "15065";
					throw;
				}

				if (networkStream.ByteLogger != null)
				{
					networkStream.ByteLogger.LogString("Tracing started - " + DateTime.Now.ToString() + " (" + DateTime.Now.Ticks.ToString() + ") - Ecf Protocol\r\n\r\n");
				}

				ClientInfo.LocalAddress = networkStream.LocalAddress;
				ClientInfo.RemoteAddress = networkStream.RemoteAddress;
				// One end time covers the whole handshake, so the command timeout bounds all the
				// reads below together rather than each read.
				long endTime2 = GetEndTime();
				ReadProtocolVersion(networkStream, endTime2);

				if (_connShare && _scpSettings.UseScpServer)
				{
					try
					{
						networkStream.ConnectionStep = "Sending ClientType";
						// The suffix reports whether the client will use pooled streams (':W:T')
						// or keep its own (':S:T'); ':P' is added when the route goes through the
						// proxy.
						string clientType = useReusableNetworkStreams ? ":W:T" : ":S:T";

						// Send special client type information if the connection is going through a Wireless Mobility proxy
						if (ViaWirelessProxy)
						{
							clientType += ":P";
						}

						WriteString(ClientType + clientType + (char)28, networkStream);

						networkStream.ConnectionStep = "";
						// The SCP's reply field is read to keep the stream aligned; its content is
						// not used.
						ReadHandshakeData(buffer, endTime2, networkStream); // Get the SCP response
						networkStream.ConnectionStep = "Sending Database Server information";
						// The SCP is told the database endpoint as 'host:port', sent
						// length-prefixed.
						string serverConnInfo = ClientInfo.ServerHostName + ":" + ClientInfo.ServerPort.ToString();
						WriteStringWithLength(serverConnInfo, networkStream, buffer);

						// TLS is not negotiated for connections via a Wireless Mobility proxy
						if (!ViaWirelessProxy)
						{
							// Get TLS setting from SCP
							int replyLength = ReadHandshakeData(buffer, endTime2, networkStream);
							string scpSecuredReply = Encoding.GetString(buffer, 0, replyLength);

							// Only the exact reply '1' turns TLS on.
							if (scpSecuredReply == "1")
							{
								networkStream.TransportLayerSecurity = true;
							}
						}

						networkStream.ConnectionStep = "Reading Shared Connection Session ID";
						int sessionIdLength = ReadHandshakeData(buffer, endTime2, networkStream);
						// This session id later keys the static ServerInfo cache and the pooled
						// stream lookup.
						ClientInfo.SharedConnectionSessionId = Encoding.GetString(buffer, 0, sessionIdLength);
					}
					catch (Exception ex)
					{
						ex.Data["ExceptionReason"] = "15068";
						throw;
					}
				}
				else
				{

					networkStream.ConnectionStep = "Sending ClientType";
					WriteString(ClientType + (char)28, networkStream);
				}

				networkStream.ConnectionStep = "Sending ClientVersion";
				// Sent unframed; the database server answers with its protocol version as a framed
				// field.
				WriteString(ClientVersion, networkStream);
				networkStream.ConnectionStep = "Reading DbServer ProtocolVersion";
				int length = ReadHandshakeData(buffer, endTime2, networkStream);
				string serverProtocolVersion = Encoding.GetString(buffer, 0, length);
				ValidateProtocolVersion(networkStream, serverProtocolVersion);
				networkStream.ConnectionStep = "Reading Encoding and Endianness";
				length = ReadHandshakeData(buffer, endTime2, networkStream);
				// The byte-order field must be 1 or 2 bytes long with a nonzero first byte.
				ValidateEndianSetting(networkStream, length, buffer);

				// Parsed as (buffer[1] == 1) != IsLittleEndian. When the server's flag and the
				// client's byte order disagree, every later 2- and 4-byte value passes through
				// ReverseBytes; on a little-endian client, for example, buffer[1] = 0 installs the
				// reversal.
				if (buffer[1] == 1 != BitConverter.IsLittleEndian)
				{
					_endianEncode = ReverseBytes;
				}

				networkStream.ConnectionStep = "Sending ClientCapabilities";

				if (s_DebuggerAttached)
				{
					//with a debugger attached, keep-alive is not requested
					WriteStringWithLength(ClientCapabilities, networkStream, buffer);
				}
				else
				{
					WriteStringWithLength(ClientCapabilities + ",KeepAlive", networkStream, buffer);
				}

				networkStream.ConnectionStep = "Reading ServerCapabilities";
				length = ReadHandshakeData(buffer, endTime2, networkStream);
				string serverCapabilities = Encoding.GetString(buffer, 0, length);

				// A first byte of zero means the server refused the capability list (reason
				// 15125).
				if (buffer[0] == 0)
				{
					throw new EcfConnectionException(Properties.Resources.EcfConnection_ServerNotSupportCapab, HostName, Port, ServerInfo.ProcessId, "15125");
				}

				// Capabilities are matched by substring within the server's list; this method only
				// ever sets these four flags to true.
				if (serverCapabilities.Contains("BulkRPCv2"))
				{
					ClientInfo.BulkRPCv2 = true;
				}

				if (serverCapabilities.Contains("Stream"))
				{
					ClientInfo.StreamSupport = true;
				}

				if (serverCapabilities.Contains("EKI"))
				{
					ServerInfo.EkiSupport = true;
				}

				if (serverCapabilities.Contains("InstantTypes"))
				{
					ServerInfo.InstantTypesSupport = true;
				}

				//if the server tells us it is encrypting, flip on transport layer security
				if (serverCapabilities.Contains("TLS"))
				{
					// With TLS on, one field is read and discarded before the client information
					// is sent.
					networkStream.TransportLayerSecurity = true;
					ReadHandshakeData(buffer, endTime2, networkStream);
				}

				// Unlike the four flags above, SelectiveEnc and EncryptedBulk are set to false
				// when the server does not list them.
				if (serverCapabilities.Contains("SelectiveEnc"))
				{
					ServerInfo.EnabledForSelectiveEnc = true;
				}
				else
				{
					ServerInfo.EnabledForSelectiveEnc = false;
				}

				//indicates server supports the new EncryptedBulk command
				if (serverCapabilities.Contains("EncryptedBulk"))
				{
					ServerInfo.EncryptedBulkRPCSupport = true;
				}
				else
				{
					ServerInfo.EncryptedBulkRPCSupport = false;
				}

				networkStream.ConnectionStep = "Sending ClientInformation";
				string processId;
				// The Process object is disposed right after its id is read.
				using (var proc = Process.GetCurrentProcess())
				{
					processId = proc.Id.ToString();
				}
				// Client information goes out first; then NegotiateEncryption reads the key field
				// and, with SelectiveEnc, the list of encrypted command names.
				WriteStringWithLength(GenerateClientInfoString(networkStream, processId), networkStream, buffer);
				string negotiatedKey = NegotiateEncryption(networkStream, endTime2);
				networkStream.ConnectionStep = "Reading ProcessInformation";
				length = ReadHandshakeData(buffer, endTime2, networkStream);

				// The session key field must have a nonzero first byte (reason 15128). Its text is
				// parsed as hex in GetSessionHash and also signed for EKI.
				if (buffer[0] == 0)
				{
					throw new EcfConnectionException(Properties.Resources.EcfConnection_UnableToGetServerKey, HostName, Port, ServerInfo.ProcessId, "15128");
				}

				string text4 = Encoding.GetString(buffer, 0, length);
				string appFixedKey = GetSessionHash(ApplicationInfo.Current.ApplicationName, _fixedKey, text4);
				networkStream.ConnectionStep = "Sending ApplicationHash";
				WriteStringWithLength(appFixedKey, networkStream, buffer);

				// Sent as 'guid^signature' over the session key, only when the server listed EKI.
				if (ServerInfo.EkiSupport)
				{
					networkStream.ConnectionStep = "Sending Machine Identifier + Signature";
					if (_keyInfrastructure == null)
					{
						_keyInfrastructure = new EpicKeyInfrastructure();
					}

					var authData = _keyInfrastructure.GetAuthenticationData(text4);

					WriteStringWithLength(authData.DistributedGuid + "^" + authData.Base64EncodedSignature, networkStream, buffer);
				}

				// The additional client info is packed as length-prefixed strings from index 0,
				// closed by two zero bytes, and written in one call.
				length = 0;
				GenerateAdditionalClientInfo(buffer, useReusableNetworkStreams, ref length);
				buffer[length++] = 0;
				buffer[length++] = 0;
				networkStream.Write(buffer, 0, length);
				networkStream.ConnectionStep = "Reading AuthorizationResult";

				try
				{
					// A read failure is reported as an unauthorized client (reason 15131), like a
					// status byte other than 1.
					length = ReadHandshakeData(buffer, endTime2, networkStream);
				}
				catch (Exception innerException)
				{
					throw new EcfConnectionException(string.Format(Properties.Resources.EcfConnection_UnathorizedClient, ApplicationInfo.Current.ApplicationName), HostName, Port, ServerInfo.ProcessId, innerException, "15131");
				}

				bool eppResult = (buffer[0] == 1);

				if (!eppResult)
				{
					throw new EcfConnectionException(string.Format(Properties.Resources.EcfConnection_UnathorizedClient, ApplicationInfo.Current.ApplicationName), HostName, Port, ServerInfo.ProcessId, "15131");
				}

				networkStream.ConnectionStep = "Reading ApplicationFlags";
				int appFlagbuffLength = ReadHandshakeData(buffer, endTime2, networkStream);

				// Any 'A' in the flags field enables multiple logins; an empty field leaves the
				// setting unchanged.
				if (appFlagbuffLength > 0)
				{
					var flags = Encoding.GetString(buffer, 0, appFlagbuffLength);
					if (flags.IndexOf("A") >= 0)
					{
						AllowMultipleLogins = true;
					}
				}

				networkStream.ConnectionStep = "Reading Server Process Global Information";
				length = ReadHandshakeData(buffer, endTime2, networkStream);
				string serverInfo = Encoding.GetString(buffer, 0, length);
				// The culture name only feeds the error messages in ProcessServerInfo.
				ProcessServerInfo(serverCapabilities, serverInfo, Thread.CurrentThread.CurrentCulture.Name);

				if (_connShare && _scpSettings.UseScpServer)
				{
					networkStream.ConnectionStep = "Sending READY signal to SCP";
					// READY is the last message of the SCP handshake.
					WriteStringWithLength("READY", networkStream, buffer);
				}

				// State is Open before ValidateKeyExchange runs. This matters because its
				// fallback-key command goes through Execute, and Execute rejects states other than
				// Open or Executing.
				State = ConnectionState.Open;
				networkStream.ConnectionStep = "";

				if (networkStream.ByteLogger != null)
				{
					networkStream.ByteLogger.LogString("Open connection to " + networkStream.HostName + ":" + networkStream.Port.ToString() + " successful - " + DateTime.Now.ToString() + " (" + DateTime.Now.Ticks.ToString() + ")\r\n\r\n");
				}

				// In pooled SCP mode the stream goes straight back to the pool and later calls
				// borrow one per request; otherwise the connection keeps it.
				if (_connShare && _scpSettings.UseScpServer && useReusableNetworkStreams)
				{
					//use ReusableNetworkStreams if we're using an app server endpoint
					ReusableNetworkStreams.ReturnToPool(networkStream);
					_useReusableNetworkStreams = true;
				}
				else
				{
					_streamFromOpen = networkStream;
				}

				// The fallback key pair is the negotiated key with an IV formed from the server
				// process id followed by the client process id; for example, '123' and '456' give
				// '123456'.
				ValidateKeyExchange(ServerInfo, ServerInfo.EncryptionMode, negotiatedKey, ServerInfo.ProcessId + processId);
			}
			catch
			{
				// On any failure the stream opened here is closed, and the connection is left
				// Broken.
				if (networkStream != null)
				{
					networkStream.Close();
				}

				State = ConnectionState.Broken;
				throw;
			}
		}

		private void ProcessServerInfo(string serverCapabs, string serverInfo, string cultureName)
		{
			string[] array = serverInfo.Split(new char[]
			{
				'\u0001'
			});
            ServerInfo.ProcessId = array[0];
            ServerInfo.ProcessPrivateGlobal = array[1];
            ServerInfo.EnvironmentName = array[2];
            ServerInfo.ManagerDir = array[3];
            ServerInfo.Namespace = array[4];

            int maxPacketSize;

            // Unparseable sizes fall back to 32000, which then sizes the RPC buffers and the
            // packet limit.
            if (!int.TryParse(array[5], out maxPacketSize))
            {
                maxPacketSize = 32000;
            }

            ServerInfo.MaxPacketSize = maxPacketSize;

            var maxStringLength = 0;

            if (!int.TryParse(array[6], out maxStringLength))
            {
                maxStringLength = 32000;
            }

            ServerInfo.MaxCacheString = maxStringLength;

            ServerInfo.TimeZone = array[7];
			string[] array2 = array[8].Split(new char[]
			{
				'\u0005'
			});

			if (array2.Length <= 1)
			{
				throw new EcfConnectionException(string.Format(Properties.Resources.EcfConnection_FailedSettingServerCulture, cultureName), HostName, Port, ServerInfo.ProcessId, "15134");
			}

			// Status '0' signals a culture mismatch. It fails with 15137 unless culture
			// verification is disabled, in which case Locale keeps its previous value.
			if (array2[0] == "0")
			{
				if (!_connDisableCultureVerify)
				{
					throw new EcfConnectionException(string.Format(Properties.Resources.EcfConnection_IncompatableCultureInformation, cultureName, array2[1]), HostName, Port, ServerInfo.ProcessId, "15137");
				}
			}
			else
			{
                ServerInfo.Locale = array2[1].ToUpper();
			}

            ServerInfo.Version = array[9];
            ClientInfo.ConnectionInstant = array[10];

			if (array.Length < 12)
			{
				throw new EcfConnectionException(Properties.Resources.EcfConnection_UnableCompleteConnection, HostName, Port, ServerInfo.ProcessId, "15138");
			}

			// Sharing on the database server: the SCP endpoint is either the database host itself
			// or taken from fields 11 and 12, and field 13 gives the session id. ConnShareOnDB
			// then makes ConnectToExistingProcess run its handshake.
			if (_connShare && !_scpSettings.UseScpServer)
			{
				if (_alwaysUseHostName)
				{
					ClientInfo.ScpHostName = ClientInfo.ServerHostName;
					ClientInfo.ScpPort = ClientInfo.ServerPort;
				}
				else
				{
					// Field 11 may be a comma list. Its first entry becomes the SCP host and the
					// whole list is kept for the stream factory; a port in field 12 that does not
					// parse becomes 0.
					string[] sharedHostNameCsv = array[11].Split(new char[] { ',' });
					ClientInfo.ScpHostName = sharedHostNameCsv[0];
					ClientInfo.SharedConnIPList = array[11];

					int scpPort;
					int.TryParse(array[12], out scpPort);
					ClientInfo.ScpPort = scpPort;
				}

				// This session id is what Close(true) and ConnectToExistingProcess use as part of
				// the cache key.
				ClientInfo.SharedConnectionSessionId = array[13];
				ClientInfo.ConnShareOnDB = true;
			}

			int oidEnvType;
			// A value that does not parse leaves 0, which maps to the enum's zero member.
			int.TryParse(array[14], out oidEnvType);
            ServerInfo.OidEnvironmentType = (OidEnvironmentType) oidEnvType;

			// Version Display Name
            ServerInfo.VersionDisplayName = array[15];

			int maximumRecentSelections;
			int.TryParse(array[16], out maximumRecentSelections);
            ServerInfo.MaximumRecentSelections = maximumRecentSelections;

            // Field 17 is not read here. The interval at 18 is used only when the server also
            // listed KeepAlive and the value parses; otherwise the existing interval is kept.
            int keepAliveInterval;
            //Keep alive interval - only sent by servers that support KeepAlive
            if (serverCapabs.Contains("KeepAlive") && array.Length > 18 && int.TryParse(array[18], out keepAliveInterval))
            {
                ClientInfo.KeepAliveInterval = keepAliveInterval;
            }

			if (array.Length > 19)
			{
				// The server's ECDH public key; ValidateKeyExchange treats an empty value as a
				// server failure.
				ServerInfo.ServerPublicKey = array[19];
			}

			if (array.Length > 20)
			{
				ServerInfo.KeyExcValidation = array[20];
			}

			//Encryption mode - only present if the server sends it
			if (array.Length > 21)
			{
				EncryptionMode encMode;
				// An unrecognized mode text falls back to Old.
				if (!Enum.TryParse(array[21], out encMode))
				{
					encMode = EncryptionMode.Old;
				}
                ServerInfo.EncryptionMode = encMode;
			}

			if (array.Length > 22)
			{
                ServerInfo.IsInternalEnvironment = (array[22] == "1");
			}
			else
			{
                // Without field 22, the internal flag is derived from a comparison with one
                // OidEnvironmentType member.
                ServerInfo.IsInternalEnvironment = ServerInfo.OidEnvironmentType == OidEnvironmentType.Epic;
			}

			if (array.Length > 23)
			{
                ServerInfo.EncryptedSecondaryHandshakeKey = array[23];
			}
		}

		/// <summary>
		/// Writes the additional client info entries as length-prefixed strings into buffer and
		/// returns the end in bufferPos. The pooled and shared-on-database entries exclude each
		/// other, with Pooled taking precedence.
		/// </summary>
		private void GenerateAdditionalClientInfo(byte[] buffer, bool persistentMode, ref int bufferPos)
		{
			bufferPos = 0;

			if (!string.IsNullOrEmpty(ClientInfo.TimeZone))
			{
				bufferPos = AppendStringToBufferWithLength("TimeZone=" + ClientInfo.TimeZone, buffer, bufferPos);
			}

			//handle pooled connections
			if (IsPooled)
			{
				bufferPos = AppendStringToBufferWithLength("Pooled=1", buffer, bufferPos);
			}
			//handle connection sharing on the DB server
			else if (_connShare && !_scpSettings.UseScpServer)
			{
				bufferPos = AppendStringToBufferWithLength("SharedConnectionsOnDB=1", buffer, bufferPos);
				// The IP-list entry asks the server to return the shared host list that
				// ProcessServerInfo later reads from field 11.
				bufferPos = AppendStringToBufferWithLength("SharedConnIPList=1", buffer, bufferPos);

				if (persistentMode)
				{
					// PersistentMode is added only when Open chose pooled streams.
					bufferPos = AppendStringToBufferWithLength("PersistentMode=1", buffer, bufferPos);
				}
			}

			if (ConnectionConfiguration.ServerReadTimeoutSeconds > 0)
			{
				// Invariant formatting keeps culture separators out of the number.
				bufferPos = AppendStringToBufferWithLength("ReadTimeout=" + ConnectionConfiguration.ServerReadTimeoutSeconds.ToString(CultureInfo.InvariantCulture), buffer, bufferPos);
			}

			//Culture Information
			var buffStr = new StringBuilder();
			// Culture entry example for en-US: 'Culture=EN-US', then '.', ',', '$' and '1' (Sunday
			// is 0, plus 1), then the day and month positions from 'M/d/yyyy', which are '2' and
			// '1'. All parts are separated by (char)1.
			var culture = Thread.CurrentThread.CurrentCulture;
			string cultureName  = culture.Name.ToUpper();
			char delim = (char)1;
			buffStr.Append("Culture=");
			buffStr.Append(cultureName);
			buffStr.Append(delim);
			buffStr.Append(culture.NumberFormat.NumberDecimalSeparator);
			buffStr.Append(delim);
			buffStr.Append(culture.NumberFormat.NumberGroupSeparator);
			buffStr.Append(delim);
			buffStr.Append(culture.NumberFormat.CurrencySymbol);
			buffStr.Append(delim);
			buffStr.Append(((int)culture.DateTimeFormat.FirstDayOfWeek + 1).ToString());
			buffStr.Append(delim);
			// The short date pattern is split on the date separator, and the 1-based positions of
			// the pieces starting with 'd' and with 'm' are recorded; a pattern without one of
			// them leaves that position empty.
			string[] shortDateArray = culture.DateTimeFormat.ShortDatePattern.Split(culture.DateTimeFormat.DateSeparator.ToCharArray());
			string dayIndex = string.Empty, monthIndex = string.Empty;

			for (int i = 0; i < shortDateArray.Length; i++)
			{
				if (shortDateArray[i].ToLower().StartsWith("d"))
				{
					dayIndex = (i + 1).ToString();
				}
				else if (shortDateArray[i].ToLower().StartsWith("m"))
				{
					monthIndex = (i + 1).ToString();
				}
			}

			buffStr.Append(dayIndex);
			buffStr.Append(delim);
			buffStr.Append(monthIndex);
			bufferPos = AppendStringToBufferWithLength(buffStr.ToString(), buffer, bufferPos);

			bufferPos = AppendStringToBufferWithLength("EcfVersion=2", buffer, bufferPos);

			var licenseMode = (int)ServerInfo.LicensingModel;
			// The licensing model number is followed directly by the application name with no
			// separator; for example, 2 and 'APP' give 'LicMode=2APP'.
			bufferPos = AppendStringToBufferWithLength("LicMode=" + licenseMode + ServerInfo.ApplicationName, buffer, bufferPos);

			if (!String.IsNullOrWhiteSpace(ClientInfo.ApplicationVersion))
			{
				bufferPos = AppendStringToBufferWithLength("AppVersion=" + ClientInfo.ApplicationVersion, buffer, bufferPos);
			}

			// The key exchange entries go last. If the ECDH object cannot be created they are left
			// out, the error is recorded, and ValidateKeyExchange later asks for a fallback key.
			try
			{
				if (_keyExchange == null) _keyExchange = ECDiffieHellmanFactory.GetKeyObj();
				bufferPos = AppendStringToBufferWithLength("ClientPubKey=" + _keyExchange.PublicKey, buffer, bufferPos);
				bufferPos = AppendStringToBufferWithLength("KeyExcType=" + _keyExchange.Curve, buffer, bufferPos);
				bufferPos = AppendStringToBufferWithLength("EncMode=" + ((int)EncryptionMode.New).ToString(), buffer, bufferPos);
			}
			catch (Exception ex)
			{
				_keyExchangeErr = "Client failed to initialize ECDH object.";
				_keyExchangeException = ex;
			}
		}

		/// <summary>
		/// Sets up the command crypto once the server info is known. A shared key comes from ECDH
		/// with the server's public key and is checked by AES-decrypting the server's validation
		/// text and comparing it with the process id. Any recorded error triggers the fallback-key
		/// command. In New mode the shared key drives _cmdCrypto; otherwise the RC4 key and IV do,
		/// unless a crypto is already set.
		/// </summary>
		private void ValidateKeyExchange(ServerInfo info, EncryptionMode mode, string rc4Key, string rc4iv)
		{
			string sharedKey = "";

			// An empty public key counts as a server failure, while a null one leaves the error
			// unset and simply skips key creation.
			if (info.ServerPublicKey == "" && string.IsNullOrEmpty(_keyExchangeErr))
			{
				_keyExchangeErr = "Database server failed to return an ECDH public key.";
			}

			// only attempt key creation when the server returns a public key
			if (!string.IsNullOrEmpty(info.ServerPublicKey))
			{
				try
				{
					// A key the server reports as already existing selects the derivation that
					// takes it into account.
					if (!string.IsNullOrEmpty(info.ExistingKey))
					{
						sharedKey = _keyExchange.GetSecretKeyWithExisting(info.ServerPublicKey, info.ExistingKey);
					}
					else
					{
						sharedKey = _keyExchange.GetSecretKey(info.ServerPublicKey);
					}
				}
				catch (Exception ex)
				{
					sharedKey = "";
					_keyExchangeErr = "Client failed to create encryption key.";
					_keyExchangeException = ex;
				}
			}

			// validate the key if the server sent a validation string
			if (!string.IsNullOrEmpty(sharedKey) &&
				!string.IsNullOrEmpty(info.KeyExcValidation))
			{
				try
				{
					// The server proves the shared key by encrypting its process id; a mismatch or
					// a decryption failure records an error.
					if (AES.Aes256DecryptString(info.KeyExcValidation, Convert.FromBase64String(sharedKey), null) != info.ProcessId)
					{
						_keyExchangeErr = "Client and Server keys do not match.";
					}
				}
				catch (Exception ex)
				{
					_keyExchangeErr = "Decryption of validation string failed.";
					_keyExchangeException = ex;
				}
			}

			// Any error, including one recorded earlier in the handshake, sends the message and
			// the exception chain to the server and uses its reply as the shared key; an empty
			// reply fails with 15139.
			if (!string.IsNullOrEmpty(_keyExchangeErr))
			{
				// ask the server for a fallback key
				var input = new CommandValues<string, string>();
				input.Value1 = _keyExchangeErr;
				if (_keyExchangeException != null)
				{
					input.Value2 = GetErrorStringFromException(_keyExchangeException);
					_keyExchangeException = null;
				}
				var result = new CommandValue<string>();
				var cmdGetFallback = new Command<CommandValues<string, string>, CommandValue<string>>("DorroRio.Control.GetFallbackKey") { Request = input, Response = result };

				Execute(cmdGetFallback, null);
				sharedKey = result.Value;

				if (string.IsNullOrEmpty(sharedKey))
				{
					throw new EcfConnectionException(Properties.Resources.EcfConnection_UnableToCreateSharedKey, HostName, Port, ServerInfo.ProcessId, null, "15139");
				}
			}

			if (!string.IsNullOrEmpty(sharedKey))
			{
				// The secret key is stored on the ServerInfo, which is what the cache keeps for
				// later reattachments in the new mode.
				info.SecretKey = Convert.FromBase64String(sharedKey);

				// use the new secret key if this is EncryptionMode.New
				if (mode == EncryptionMode.New)
				{
					// In New mode the command crypto is always replaced by one built from the
					// shared key.
					_cmdCrypto = CryptoFactory.Create(info.SecretKey);

					// use a secondary key if possible
					if (!string.IsNullOrEmpty(info.EncryptedSecondaryHandshakeKey) && string.IsNullOrEmpty(_keyExchangeErr))
					{
						// The secondary handshake key is decrypted only when no error was
						// recorded; ConnectToExistingProcess later uses it for AES instead of the
						// stored-key encrypter.
						ClientInfo.SecondaryHandshakeKey = _cmdCrypto.Decrypt(info.EncryptedSecondaryHandshakeKey);
					}
				}
			}

			// Outside New mode, a crypto already set, for example through OverrideStringCrypto, is
			// kept.
			if (_cmdCrypto == null)
			{
				_cmdCrypto = CryptoFactory.Create(rc4Key, rc4iv);
			}

			// The RC4 key and IV are stored in every case, so a later reattachment can rebuild the
			// same encrypter.
			ClientInfo.EncryptionKey = rc4Key;
			ClientInfo.EncryptionIV = rc4iv;
			ClientInfo.EncryptionAlgorithm = EncryptionAlgorithm.RC4;
		}

		/// <summary>
		/// Flattens an exception chain. Each level is type name, message, source and target method
		/// joined by (char)15, levels are joined by (char)14, and the trailing (char)14 is trimmed.
		/// A null target site contributes an empty name.
		/// </summary>
		private static string GetErrorStringFromException(Exception ex)
		{
			string exPiece, targetName;
			string message = "";

			while (ex != null)
			{
				MethodBase ms = ex.TargetSite;
				if (ms != null)
				{
					targetName = ms.Name;
				}
				else
				{
					targetName = "";
				}

				exPiece = ex.GetType().Name + (char)15 + ex.Message + (char)15 + ex.Source + (char)15 + targetName;
				message = message + exPiece + (char)14;
				ex = ex.InnerException;
			}
			message = message.TrimEnd((char)14);
			return message;
		}

		/// <summary>
		/// Examples: ('PC1', null) gives 'PC1'; ('PC1', 'RDP2') gives 'PC1/RDP2'; an empty machine
		/// name with remote name 'RDP2' gives '/RDP2'.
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
		/// Builds 'key=value' entries joined by (char)2. The App entry is added only when a
		/// behavior override name is set, and it is uppercased.
		/// </summary>
		private string GenerateClientInfoString(INetworkStream networkStream, string processId)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			char c = (char)2;
			stringBuilder.Append("Hostname=");
			stringBuilder.Append(ClientInfo.ClientHostName);
			stringBuilder.Append(c);
			stringBuilder.Append("IP=");
			stringBuilder.Append(networkStream.LocalAddress.ToString());
			stringBuilder.Append(c);
			stringBuilder.Append("Exe=");
			stringBuilder.Append(ApplicationInfo.Current.ApplicationName);
			stringBuilder.Append(c);
			stringBuilder.Append("WS=");
			stringBuilder.Append(WorkstationId);
			stringBuilder.Append(c);
			stringBuilder.Append("Pid=");
			stringBuilder.Append(processId);
            stringBuilder.Append(c);
            stringBuilder.Append("EpicComm=1");

            if (!string.IsNullOrEmpty(DefaultBehaviorOverrideName))
			{
				stringBuilder.Append(c);
				stringBuilder.Append("App=");
				stringBuilder.Append(DefaultBehaviorOverrideName.ToUpper());
			}

			return stringBuilder.ToString();
		}

		/// <summary>
		/// Accepts a 1- or 2-byte field with a nonzero first byte; both failures use reason 15122.
		/// </summary>
		private void ValidateEndianSetting(INetworkStream networkStream, int dataLength, byte[] buffer)
		{
			if (dataLength < 1 || dataLength > 2)
			{
				throw new EcfConnectionException(Properties.Resources.EcfConnection_UnableToDetermineEndianness, networkStream.HostName, networkStream.Port, ServerInfo.ProcessId, "15122");
			}

			if (buffer[0] == 0)
			{
				throw new EcfConnectionException(Properties.Resources.EcfConnection_UnableToDetermineEndianness, networkStream.HostName, networkStream.Port, ServerInfo.ProcessId, "15122");
			}
		}

		/// <summary>
		/// Versions are compared as integers after each '.' becomes '0', and the first two
		/// characters must match. Example: client '02.00.02' becomes 200002; server '02.00.03'
		/// (200003) passes, '01.09.99' (109099) is too old, and '03.00.00' fails the prefix test.
		/// Non-numeric text makes Convert.ToInt32 throw FormatException.
		/// </summary>
		private void ValidateProtocolVersion(INetworkStream networkStream, string serverProtocolVersion)
		{
			if (string.IsNullOrEmpty(serverProtocolVersion))
			{
				throw new EcfConnectionException(Properties.Resources.EcfConnection_UnableToGetProtocolVersion, networkStream.HostName, networkStream.Port, ServerInfo.ProcessId, "15115");
			}

			var serverVer = Convert.ToInt32(serverProtocolVersion.Replace('.', '0'), CultureInfo.InvariantCulture);
			var appVer = Convert.ToInt32(ClientVersion.Replace('.', '0'), CultureInfo.InvariantCulture);

			if (appVer > serverVer || serverProtocolVersion.Substring(0, 2) != ClientVersion.Substring(0, 2))
			{
				throw new EcfConnectionException(Properties.Resources.EcfConnection_UnknownProtocol, networkStream.HostName, networkStream.Port, ServerInfo.ProcessId, "15118");
			}
		}

		/// <summary>
		/// In pooled mode, borrows a stream keyed by the SCP endpoint, session id and database
		/// endpoint, and copies its addresses into ClientInfo the first time. Otherwise it returns
		/// the connection's own stream, which is null if none was opened.
		/// </summary>
		private INetworkStream GetNetworkStream()
		{
			INetworkStream networkStream;
			
			if (_useReusableNetworkStreams)
			{
				networkStream = ReusableNetworkStreams.GetOne(ClientInfo.ScpHostName, ClientInfo.ScpPort, ClientInfo.SharedConnectionSessionId, ClientInfo.ServerHostName, ClientInfo.ServerPort);
				//if we don't have addresses yet
				if (ClientInfo.RemoteAddress == null && ClientInfo.LocalAddress == null)
				{
					ClientInfo.RemoteAddress = networkStream.RemoteAddress;
					ClientInfo.LocalAddress = networkStream.LocalAddress;
				}
			}
			else
			{
				networkStream = _streamFromOpen;
			}

			return networkStream;
		}

		/// <summary>
		/// Builds the application proof: SHA-1 over the fixed key's bytes followed by the
		/// hex-decoded session key. The result is the application name and five comma-separated
		/// unsigned integers, one per 4 hash bytes, as in 'APP,n1,n2,n3,n4,n5'.
		/// </summary>
		private string GetSessionHash(string applicationName, string fixedKey, string sessionKey)
		{
			byte[] hashBytes;
			using (var memStream = new MemoryStream())
			{
				byte[] bytes = Encoding.GetBytes(fixedKey);
				memStream.Write(bytes, 0, bytes.Length);
				bytes = FromHexString(sessionKey);
				memStream.Write(bytes, 0, bytes.Length);
				memStream.Position = 0L;

				using (var cryptoProvider = new SHA1Cng())
				{
					hashBytes = cryptoProvider.ComputeHash(memStream);
				}
			}

			string sessionHash = applicationName;

			for (int i = 0; i < hashBytes.Length; i += 4)
			{
				sessionHash = sessionHash + "," + ToUnsignedInt(hashBytes, i).ToString();
			}

			return sessionHash;
		}

		/// <summary>
		/// Reads 4 bytes most significant first: bytes 01 02 03 04 give 0x01020304, which is
		/// 16909060.
		/// </summary>
		private static uint ToUnsignedInt(byte[] bytes, int offset)
		{
			uint value = 0u;

			for (int i = 3; i >= 0; i--)
			{
				value += (uint)((uint)bytes[offset + i] << 8 * (3 - i));
			}

			return value;
		}

		/// <summary>
		/// Odd-length input gets a leading zero, so 'ABC' becomes 0x0A, 0xBC; a non-hex pair makes
		/// byte.Parse throw FormatException.
		/// </summary>
		private static byte[] FromHexString(string hexString)
		{
			if (hexString.Length % 2 == 1)
			{
				hexString = "0" + hexString;
			}

			var array = new byte[hexString.Length / 2];

			for (int i = 0; i < array.Length; i++)
			{
				array[i] = byte.Parse(hexString.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
			}

			return array;
		}

		/// <summary>
		/// Returns the state to restore afterwards. Executing is accepted as well as Open, so a
		/// call made while another is running on this connection passes. The error names the SCP
		/// endpoint when sharing.
		/// </summary>
		private ConnectionState VerifyConnectionState()
		{
			if (State != ConnectionState.Open && State != ConnectionState.Executing)
			{
				var host = _connShare ? ClientInfo.ScpHostName : ClientInfo.ServerHostName;
				var port = _connShare ? ClientInfo.ScpPort : ClientInfo.ServerPort;
				throw new EcfConnectionException(string.Format(Properties.Resources.EcfConnection_ConnectionStateIsInvalid, State), host, port);
			}

			return State;
		}

		/// <summary>
		/// Only undoes the Executing marker; a Broken or Closed state set during the call is kept.
		/// </summary>
		private void CleanupConnectionState(ConnectionState prevState)
		{
			if (State == ConnectionState.Executing)
			{
				State = prevState;
			}
		}

		/// <summary>
		/// Writes a 2-byte length and then the text from index 2. The length is the character
		/// count, and buffer must hold it plus 2.
		/// </summary>
		private void WriteStringWithLength(string str, INetworkStream networkStream, byte[] buffer)
		{
			int byteLength = str.Length;
			SetLength(buffer, byteLength, 0);
			Encoding.GetBytes(str, 0, byteLength, buffer, 2);
			networkStream.Write(buffer, 0, byteLength + 2);
		}

		/// <summary>
		/// Same layout as WriteStringWithLength but appended at pos, returning the new end.
		/// Example: 'Pooled=1' at 0 fills bytes 0 to 9 and returns 10.
		/// </summary>
		private int AppendStringToBufferWithLength(string str, byte[] buffer, int pos)
		{
			int byteLength = str.Length;
			SetLength(buffer, byteLength, pos);
			pos += 2;

			pos += Encoding.GetBytes(str, 0, byteLength, buffer, pos);
			return pos;
		}

		/// <summary>
		/// Writes a 2-byte length and the bytes at index and moves index past both; for example, a
		/// 4-byte value at 3 leaves index at 9.
		/// </summary>
		private void AddToRPCHeader(byte[] buffer, byte[] val, ref int index)
		{
			SetLength(buffer, val.Length, index);
			index += 2;
			val.CopyTo(buffer, index);
			index += val.Length;
		}

		/// <summary>
		/// Body fields use exactly the header element layout.
		/// </summary>
		private void AddToRPCBody(byte[] buffer, byte[] val, ref int index)
		{
			AddToRPCHeader(buffer, val, ref index);
		}

		/// <summary>
		/// Stores the low 16 bits least significant first, then EndianEncode adapts them to the
		/// server's order. Example: 300 becomes 0x2C, 0x01; a length above 65535 loses its high
		/// bits.
		/// </summary>
		private void SetLength(byte[] bytes, int length, int startIndex)
		{
			bytes[startIndex] = (byte)(length & 0xFF);
			bytes[startIndex + 1] = (byte)((length & 0xFF00) >> 8);
			EndianEncode(bytes, startIndex, 2);
		}

		/// <summary>
		/// The raw length bytes are copied to _memStream before being decoded, because
		/// GetLengthFromBuffer swaps them in place. Execute relies on this to leave the packet's
		/// wire length at buffer offset 0, where the builders decode it again.
		/// </summary>
		private int ReadLengthFromStream(INetworkStream networkStream, long endTime, bool writeToMemStream)
		{
			byte[] lengthArray = new byte[2];
			int position = 0;

			networkStream.Read(lengthArray, 0, 2, endTime);

			if (writeToMemStream)
			{
				_memStream.Write(lengthArray, 0, 2);
			}

			return GetLengthFromBuffer(lengthArray, ref position);
		}

		/// <summary>
		/// Decodes in place: EndianEncode adapts the two bytes, they are read least significant
		/// first, and index moves by 2. Example: 0x2C, 0x01 gives 300. With ReverseBytes installed,
		/// decoding the same bytes twice would reverse them back, which is why callers re-encode or
		/// copy bytes they append afterwards.
		/// </summary>
		private int GetLengthFromBuffer(byte[] bytes, ref int index)
		{
			EndianEncode(bytes, index, 2);
			return bytes[index++] | bytes[index++] << 8;
		}

		/// <summary>
		/// Reads a 4-byte id least significant first with no byte-order adaptation; for example,
		/// 0x01, 0x00, 0x00, 0x00 gives 1.
		/// </summary>
		private static int GetPropertyId(byte[] bytes, ref int index)
		{
			return bytes[index++] | bytes[index++] << 8 | bytes[index++] << 0x10 | bytes[index++] << 0x18;
		}

		/// <summary>
		/// Ends or releases the session. keepDbProcessAlive requires a shareable connection; it
		/// writes the no-terminate header on an owned stream and caches ServerInfo for
		/// ConnectToExistingProcess. Otherwise the user is logged out, the close header is written
		/// and the cache entry is dropped. Errors are swallowed, and past the early returns the
		/// stream is closed, State becomes Closed and the crypto is disposed.
		/// </summary>
		internal override void Close(bool keepDbProcessAlive)
		{
			if (keepDbProcessAlive && !_connShare)
			{
				throw new InvalidOperationException("This connection does not support sharing. You cannot release the connection while keeping the Database process alive.");
			}

			if (State == ConnectionState.Closed)
			{
				//already closed
				return;
			}

			INetworkStream networkStream = _useReusableNetworkStreams ? null : _streamFromOpen;

			if (!_useReusableNetworkStreams && networkStream == null)
			{
				// An owned-stream connection without a stream only changes state.
				State = ConnectionState.Closed;
				return;
			}

			try
			{
				if (keepDbProcessAlive)
				{
					if (!_useReusableNetworkStreams)
					{
						// release the connection while keeping the db process alive
						networkStream.Write(CloseNoTerminateHeader, 0, CloseNoTerminateHeader.Length);
					}
					s_serverInfoCache[ClientInfo.ServerHostName, ClientInfo.ServerPort, ClientInfo.SharedConnectionSessionId] = this.ServerInfo;
				}
				else
				{
					//log the user out first
					if (!string.IsNullOrEmpty(ClientInfo.LoggedInUserId))
					{
						ConnectionWrapper.Logout(true);
					}

					if (_useReusableNetworkStreams)
					{
						// Pooled mode borrows a stream just to send the close header and returns
						// it afterwards.
						networkStream = ReusableNetworkStreams.GetOne(ClientInfo.ScpHostName, ClientInfo.ScpPort, ClientInfo.SharedConnectionSessionId, HostName, Port);
					}

					networkStream.Write(CloseConnectionHeader, 0, CloseConnectionHeader.Length);

					if (networkStream.ByteLogger != null)
					{
						networkStream.ByteLogger.LogString("Closed connection to " + networkStream.HostName + ":" + networkStream.Port.ToString() + " - " + DateTime.Now.ToString() + " (" + DateTime.Now.Ticks.ToString() + ")\r\n\r\n");
					}

					if (_useReusableNetworkStreams)
					{
						ReusableNetworkStreams.ReturnToPool(networkStream);
						networkStream = null;
					}

					// With the entry removed, a later ConnectToExistingProcess for this session
					// runs the key exchange again.
					s_serverInfoCache.Remove(ClientInfo.ServerHostName, ClientInfo.ServerPort, ClientInfo.SharedConnectionSessionId);
				}
			}
			catch
			{
				//swallow errors on close
			}
			finally
			{
				// The owned stream is closed here, while a pooled stream was already returned and
				// set to null above.
				_streamFromOpen = null;

				if (networkStream != null)
				{
					networkStream.Close();
				}

				State = ConnectionState.Closed;

				if (_cmdCrypto != null)
				{
					_cmdCrypto.Dispose();
					_cmdCrypto = null;
				}
			}
		}

		/// <summary>
		/// Sends one Command and fills its response. The thread runs with the invariant culture,
		/// and its native locale is restored afterwards. Object-serializer types go to
		/// BuildResponseFromPacket, stream commands without a response type go to
		/// BuildStreamResponseFromPacket, and everything else goes to BuildUpResponseFromPacket
		/// followed by the serializer's Deserialize. A Paused footer resends the command after
		/// HandlePause.
		/// </summary>
		protected internal override void Execute(Command command, string instrumentationHeader)
		{
			var prevState = VerifyConnectionState();

			if (CommandHistory != null)
			{
				CommandHistory.Log(command.Name);
			}

			var ecfExecutionThread = Thread.CurrentThread;
			var origCultureInfo = ecfExecutionThread.CurrentCulture;
			var currLocaleID = NativeMethods.GetThreadLocale();
			ecfExecutionThread.CurrentCulture = CultureInfo.InvariantCulture;

			// These flags live outside the do-while because the finally uses them to decide which
			// maps to clear.
			bool isDeserializerUsed = false;
			bool responseExists = false;
			bool isStreamDelegated = false;
			StreamCommand streamCommand = null;
			bool encrypt = false;

			try
			{
				State = ConnectionState.Executing;

                if (command.EncoderFallback != null)
                {
                    // The encoder fallback is swapped for this command and restored in finally.
                    ChangeEncoderFallback(command.EncoderFallback);
                }

                // Selective encryption is decided by command name, from the list the server sent
                // during the handshake.
                if (ServerInfo.IsCommandEncrypted(command.Name))
				{
					encrypt = true;
				}

				// Same limit as the RPC paths: the smaller of the packet size and the longest
				// string.
				int lengthCheck = ServerInfo.MaxPacketSize;

				if (lengthCheck > ServerInfo.MaxCacheString)
				{
					lengthCheck = ServerInfo.MaxCacheString;
				}

				var pState = ProcessState.Default;
				string pauseMessage = "";

				do
				{
					// A fresh end time per attempt gives a paused resend the full timeout again.
					var endTime = GetEndTime();
					EcfSerializer ecfSerializer;
					INetworkStream networkStream;

					try
					{
						networkStream = GetNetworkStream();

						if (encrypt)
						{
							// The serializer receives the caller's original culture, since the
							// thread itself now runs invariant.
							ecfSerializer = new EcfSerializer(Encoding, EndianEncode, lengthCheck, _cmdCrypto, networkStream, _memStream, origCultureInfo);
						}
						else
						{
							ecfSerializer = new EcfSerializer(Encoding, EndianEncode, lengthCheck, null, networkStream, _memStream, origCultureInfo);
						}

						var connectionContext = ((IEcfSerializer)ecfSerializer).ConnectionContexts;

						// A UTC requirement and the server time zone are mutually exclusive
						// context entries.
						if (command.RequireUtc)
						{
							connectionContext.Add("RequiresUtc", true);
						}
						else
						{
							connectionContext.Add("ServerTimeZone", ServerInfo.TimeZone);
						}

						if (!ServerInfo.InstantTypesSupport)
						{
							connectionContext.Add(InstantEcfUtils.InstantTypesNotSupportedContextKey, true);
						}

						SendCommandBytes(command, ecfSerializer, networkStream, encrypt, instrumentationHeader);
					}
					catch (EcfSerializerException ex)
					{
						// Only serializer failures are wrapped here; network failures pass through
						// to the outer catch.
						throw new EcfCommandException(Properties.Resources.EcfConnection_RequestCouldNotBeSerialized, command.Name, HostName, Port, ServerInfo.ProcessId, ex);
					}

					bool buildOneOffObject = false;
					isDeserializerUsed = false;
					isStreamDelegated = false;
					Type type = null;

					// An existing Response instance decides the type before ResponseType, and a
					// ResponseType of object counts as no type.
					if (command.Response != null)
					{
						type = command.Response.GetType();
					}
					else if (command.ResponseType != null && command.ResponseType != typeof(object))
					{
						type = command.ResponseType;
					}

					if (type != null)
					{
						responseExists = true;

						// Need to build the serializer directory before checking the type of it.
						SerializerRegistry.FinishRegisteringSerializers();

						// Only types whose registered complex serializer is exactly
						// ObjectSerializer use the object builder; any other serializer sends the
						// reply through the text-map path.
						isDeserializerUsed = SerializerRegistry.GetComplexSerializer(type).GetType() == typeof(ObjectSerializer);
					}
					else
					{
						streamCommand = command as StreamCommand;

						if (streamCommand != null)
						{
							// A stream command with no response type hands its data to the
							// command's delegates.
							isStreamDelegated = true;
						}
						else
						{
							// With no type and no stream, the object builder runs without a root,
							// so any named property in the reply fails as unexpected.
							isDeserializerUsed = true;
						}
					}

					if (isDeserializerUsed)
					{
						if (command.Response == null && command.ResponseType != null && command.ResponseType != typeof(object))
						{
							// A one-off instance is created from ResponseType, and
							// buildOneOffObject is passed into the root DeserializationObject.
							command.Response = Activator.CreateInstance(command.ResponseType);
							buildOneOffObject = true;
						}

						if (command.Response != null)
						{
							var resultObject = new DeserializationObject(command.Response, buildOneOffObject, type);
							// The root is id 0, so the map must be empty here;
							// ClearDeserializationContext empties it in Execute's finally and
							// before a paused retry.
							_parents.Add(0, resultObject);
						}
					}

					_memStream.Position = 0L;
					int arrayLength;
					bool isComplete = false;

					// Each response packet has a zero marker and a length; a nonzero marker
					// throws, and a zero length ends the response.
					do
					{
						arrayLength = ReadLengthFromStream(networkStream, endTime, false);

						if (arrayLength > 0)
						{
							//we should not get this - ECF should return an error packet
							ThrowUnexpectedException(arrayLength, endTime, networkStream);
						}

						// The second length is copied into _memStream first, so the packet read
						// after it lands at offset 2 and the builders find the length at offset 0.
						arrayLength = ReadLengthFromStream(networkStream, endTime, true);

						if (arrayLength == 0)
						{
							break;
						}

						networkStream.Read(_memStream, arrayLength, endTime);
						_memStream.SetLength(_memStream.Position); //ToArray after Read causes stalled GUI thread.
						_memStream.Position = 0L;

						var buffer = _memStream.GetBuffer();
						// Passing 0 tells each builder to decode the length from the buffer itself
						// and start parsing at offset 2.
						arrayLength = 0;

						if (isDeserializerUsed)
						{
							try
							{
								isComplete = BuildResponseFromPacket(arrayLength, buffer, command, networkStream, endTime, responseExists, ref pState, ref pauseMessage);
							}
							catch (InvalidOperationException ex)
							{
								// The remaining packets are drained so the stream stays aligned
								// for the next command, and then the error is raised.
								FlushResponse(endTime, networkStream);
								throw new EcfCommandException(ex.Message, command.Name, HostName, Port, ServerInfo.ProcessId, ex);
							}
							catch (EcfSerializerException ex)
							{
								FlushResponse(endTime, networkStream);
								throw new EcfCommandException(Properties.Resources.EcfConnection_ResponseCouldNotBeDeserialized, command.Name, HostName, Port, ServerInfo.ProcessId, ex);
							}
						}
						else if (isStreamDelegated)
						{
							// Stream commands report completion at the footer or when a delegate
							// halts.
							isComplete = BuildStreamResponseFromPacket(arrayLength, buffer, streamCommand, networkStream, endTime, ref pState, ref pauseMessage);
						}
						else
						{
							// The text-map builder only collects text per id; the object is filled
							// after the loop.
							isComplete = BuildUpResponseFromPacket(arrayLength, buffer, command, ecfSerializer, networkStream, endTime, ref pState, ref pauseMessage);
						}
					} while (!isComplete);

					if (_useReusableNetworkStreams)
					{
						// The pooled stream is returned only after all packets up to the
						// terminator were read.
						ReusableNetworkStreams.ReturnToPool(networkStream);
						networkStream = null;
					}

					if (isDeserializerUsed)
					{   // Finalize deserialization references

						try
						{
							if (command.Response != null)
							{
								// FinalizeResponse needs a root, so a reply with no response
								// object skips it.
								FinalizeResponse(ecfSerializer);
							}
						}
						catch (InvalidOperationException ex)
						{
							throw new EcfCommandException(ex.Message, command.Name, HostName, Port, ServerInfo.ProcessId, ex);
						}
						catch (EcfSerializerException ex)
						{
							throw new EcfCommandException(Properties.Resources.EcfConnection_ResponseCouldNotBeDeserialized, command.Name, HostName, Port, ServerInfo.ProcessId, ex);
						}
					}
					else if (!isStreamDelegated)
					{
						// On the text-map path, the one-off object is created only after all
						// packets have been read.
						if (command.Response == null && command.ResponseType != null && command.ResponseType != typeof(object))
						{
							command.Response = Activator.CreateInstance(command.ResponseType);
							buildOneOffObject = true;
						}

						if (command.Response != null)
						{
							// More than one parent key means nested properties, which are folded
							// into their parents' text before deserialization.
							if (_parentList.Values.Count > 1)
							{
								CombineObjects();
							}

							try
							{
                                object response = command.Response;
								((IEcfInternalSerializer)ecfSerializer).Deserialize(_paramValues, _paramNames, response, buildOneOffObject);
							}
							catch (InvalidOperationException ex)
							{
								throw new EcfCommandException(ex.Message, command.Name, HostName, Port, ServerInfo.ProcessId, ex);
							}
							catch (EcfSerializerException ex)
							{
								throw new EcfCommandException(Properties.Resources.EcfConnection_ResponseCouldNotBeDeserialized, command.Name, HostName, Port, ServerInfo.ProcessId, ex);
							}
						}
					}

					// Paused retries the whole command after HandlePause. PauseGrace raises the
					// grace event and ends the loop, since the do-while only repeats on Paused.
					if (pState != ProcessState.Default)
					{
						if (isDeserializerUsed)
						{
							// The object maps are cleared before a retry so the root can be
							// registered again.
							ClearDeserializationContext();
						}

						if (pState == ProcessState.Paused)
						{
							HandlePause(pauseMessage);
						}
						else //ProcessState.PauseGrace
						{
							HandlePauseGrace(pauseMessage);
						}
					}
				} while (pState == ProcessState.Paused);
			}
			catch
			{
				State = ConnectionState.Broken;
				throw;
			}
			finally
			{
                if (command != null && command.EncoderFallback != null)
                {
                    RestoreEncoderFallback();
                }

                // The managed culture is restored only if it changed, and the native thread locale
                // is compared and restored separately.
                if (ReferenceEquals(ecfExecutionThread.CurrentCulture, origCultureInfo) == false)
				{
					//restore the original culture
					ecfExecutionThread.CurrentCulture = origCultureInfo;
				}

				if (currLocaleID != NativeMethods.GetThreadLocale())
				{
					NativeMethods.SetThreadLocale(currLocaleID);
				}

				//clear global collections
				if (isDeserializerUsed)
				{
					ClearDeserializationContext();
				}
				else if (!isStreamDelegated)
				{
					//clear global collections
					_paramValues.Clear();
					// The text-map path keeps nothing between commands, so names, parent lists and
					// flags are cleared along with the values.
					_paramNames.Clear();
					_parentList.Clear();
					_paramFlags.Clear();
				}

				CleanupConnectionState(prevState);
			}
		}

		/// <summary>
		/// Types and registers the property just named in a new-property or table entry. A
		/// collection parent gives the element type and records the id for later assembly; any
		/// other parent initializes the named property and may hand back an existing child object.
		/// Without a typed parent, the property stays untyped and its values are later ignored.
		/// </summary>
		private void HandleNewProperty(DataStore dataStore, Command command)
		{
			object child = null;
			Type type = null;
			DeserializationObject parent = _currentProperty.Parent;

			if (parent != null)
			{
				DeserializationObject.CollectionInformation collInfo = parent.CollectionInfo;
				if (collInfo != null)
				{
					type = collInfo.ElementType;
					if (parent.DataStore != DataStore.Dictionary)
					{
						// Non-dictionary collections gather element ids here; a missing contents
						// list fails.
						if (collInfo.CollectionContents == null)
						{
							throw new EcfSerializerException(parent.Name, parent.DataType, null);
						}
						else
						{
							collInfo.CollectionContents.Add(_currentProperty.Id);
						}
					}
				}
				else
				{
					type = parent.InitializeProperty(_currentProperty.Name, out child, _currentProperty.Context);
				}
			}

			if (type == null)
			{
				// Not deserializing into a strongly-typed parent, pass on deserialization
				return;
			}

			_currentProperty.DataType = type;

			// These diagnostic entries are added only when a suppression hook is installed.
			if (SerializerExtension.ShouldSuppressDeserializingException != null)
			{
				_currentProperty.Context.Add("CommandName", command.Name);
				_currentProperty.Context.Add("ParentClassName", _currentProperty.Parent.DataType.FullName);
				_currentProperty.Context.Add("PropertyName", _currentProperty.Name);
			}

			if (command.RequireUtc)
			{
				_currentProperty.Context.Add("RequiresUtc", true);
			}
			else
			{
				_currentProperty.Context.Add("ServerTimeZone", ServerInfo.TimeZone);
			}

			if (!ServerInfo.InstantTypesSupport)
			{
				_currentProperty.Context.Add(InstantEcfUtils.InstantTypesNotSupportedContextKey, true);
			}

			// Primitive values must arrive as Single. String properties are remembered so a later
			// Single value for the same id can find them.
			if (_currentProperty.IsTypePrimitive())
			{
				// A primitive value must come in a single store.
				if (dataStore != DataStore.Single)
				{
					throw new EcfSerializerException(_currentProperty.Name, _currentProperty.DataType, null);
				}

				if (_currentProperty.DataType == s_stringType)
				{
					_stringProperties.Add(_currentProperty.Id, _currentProperty);
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(_currentProperty.Name))
				{
					// A second property with the same name replaces the first, together with
					// everything registered under it.
					var existingPropId = parent.GetPropertyIdFromName(_currentProperty.Name);
					if (existingPropId != null)
					{
						RemoveProperty(parent, _currentProperty.Name, existingPropId);
					}

					parent.ObjectPropertyNameToId.Add(_currentProperty.Name, _currentProperty.Id);
				}

				// Complex values become objects registered in _parents. Their store must match the
				// wire store, unless the wire store is Single or a List arrives as an Array.
				var currentResult = new DeserializationObject(child, _currentProperty);

				if (dataStore != DataStore.Single && currentResult.DataStore != dataStore &&
					(currentResult.DataStore != DataStore.List || dataStore != DataStore.Array)) // List may be deserialized as array.
				{
					throw new EcfSerializerException(_currentProperty.Name, _currentProperty.DataType, null);
				}

				_parents.Add(_currentProperty.Id, currentResult);
				_parentsSort.Add(_currentProperty.Id);
			}
		}

		/// <summary>
		/// Turns the collected text into the property's value through the registered value
		/// serializer; tables, untyped properties and types with no value serializer are skipped.
		/// Enums are parsed as their underlying type and then with Enum.Parse, so '3' becomes the
		/// member with value 3. The property's DataType stays set to the underlying type
		/// afterwards.
		/// </summary>
		private static void DeserializeProperty(DeserializationProperty property)
		{
			if (property.DataType != null && !property.IsTable)
			{
				Type enumType = null;

				if (property.DataType.IsEnum)
				{
					// Use the underlying type and parse the string literal into an instance of that type
					enumType = property.DataType;
					property.DataType = Enum.GetUnderlyingType(property.DataType);
				}

				IValueSerializer valueSerializer = SerializerRegistry.GetValueSerializer(property.DataType);
				if (valueSerializer != null)
				{
					object value = null;
					try
					{
						valueSerializer.DeserializeValue(property.SerializedValue.ToString(), property.DataType, property.Context, ref value);
					}
					catch (EcfSerializerException ex)
					{
						throw new EcfSerializerException(property.Name, property.DataType, property.Parent.DataType.FullName, ex);
					}

					if (enumType != null)
					{
						// Convert the object into an instance of the desired enum type
						value = Enum.Parse(enumType, value.ToString());
					}
					property.SetProperty(value);
				}
			}
		}

		/// <summary>
		/// Clears the value on the live object, then forgets the registration and its descendants.
		/// </summary>
		private void ResetProperty(DeserializationObject parent, string propertyName, int? propertyId)
		{
			parent.ResetProperty(propertyName);
			RemoveProperty(parent, propertyName, propertyId);
		}

		/// <summary>
		/// Removes an object and everything registered under it. Descendants always come after
		/// their ancestors in _parentsSort, so one forward scan from the match finds them all.
		/// Example: order 5, 7, 9, with 9 under 7 and 7 under 5; removing id 7 scans from 9, finds
		/// its parent in the set, and removes 7 and 9. Without an id, the match is the first later
		/// entry with that name under parent.
		/// </summary>
		private void RemoveProperty(DeserializationObject parent, string propertyName, int? propertyId)
		{
			var idsToRemove = new List<int>();
			int idx = 0;
			bool foundMatch = false;

			if (propertyId == null)
			{
				if (parent.Id > 0)
				{
					idx = _parentsSort.IndexOf(parent.Id) + 1;
				}
			}
			else
			{
				foundMatch = true;
				idx = _parentsSort.IndexOf(propertyId.Value) + 1;
				idsToRemove.Add(propertyId.Value);
				parent.ObjectPropertyNameToId.Remove(propertyName);
			}

			for (int i = idx; i < _parentsSort.Count; i++)
			{
				int pId = _parentsSort[i];
				DeserializationObject dObject;
				if (_parents.TryGetValue(pId, out dObject))
				{
					if (foundMatch)
					{
						if (idsToRemove.Contains(dObject.Parent.Id))
						{
							idsToRemove.Add(dObject.Id);
						}
					}
					else if (dObject.Name == propertyName && dObject.Parent.Id == parent.Id)
					{
						idsToRemove.Add(dObject.Id);
						foundMatch = true;
					}
				}
			}

			foreach (int id in idsToRemove)
			{
				_parents.Remove(id);
				_parentsSort.Remove(id);
			}
		}

		/// <summary>
		/// Completes the object graph in reverse registration order, so every child's value is
		/// finished before the parent that collects or receives it. Primitive arrays are rebuilt,
		/// primitive lists appended to, and dictionaries filled in place; complex collections are
		/// gathered from their element objects by id, and tables go to their value serializer. Each
		/// finished value then goes into its parent, unless the parent is a list or array, which
		/// collects by id instead.
		/// </summary>
		private void FinalizeResponse(EcfSerializer serializer)
		{
			// Deserialize the final serialized property.
			if (_currentProperty != null && _currentProperty.Id != 0)
			{
				DeserializeProperty(_currentProperty);
			}

			// Unwind the parent list and attempt to deserialize.

			for (var i = _parentsSort.Count - 1; i >= 0; i--)
			{
				var parentId = _parentsSort[i];
				var currentResult = _parents[parentId];
				var parentResult = currentResult.Parent;
				var info = currentResult.CollectionInfo;
				object targetProperty;

				if (info != null)
				{   // It's either an array, a list or a dictionary.

					if (info.IsElementTypePrimitive)
					{
						IValueSerializer valueSerializer;
						if (currentResult.DataStore == DataStore.Array)
						{	// Arrays cannot be appended.
							targetProperty = null;
							valueSerializer = SerializerRegistry.GetValueSerializer(info.ElementUnderlyingType);
							try
							{
								serializer.DeserializeCollection(currentResult.SerializedValue.ToString(),
									ref targetProperty, info.ElementType, info.ElementUnderlyingType,
									DataStore.Array, valueSerializer, currentResult.Context);
							}
							catch (EcfSerializerException ex)
							{
								throw new EcfSerializerException(currentResult.Name, currentResult.DataType, currentResult.Parent.DataType.FullName, ex);
							}
							currentResult.PropertyValue = targetProperty;
						}
						else if (currentResult.DataStore == DataStore.List)
						{   // Lists can be appended.
							targetProperty = currentResult.PropertyValue;
							valueSerializer = SerializerRegistry.GetValueSerializer(info.ElementUnderlyingType);
							try
							{
								serializer.DeserializeCollection(currentResult.SerializedValue.ToString(),
									ref targetProperty, info.ElementType, info.ElementUnderlyingType,
									DataStore.List, valueSerializer, currentResult.Context);
							}
							catch (EcfSerializerException ex)
							{
								throw new EcfSerializerException(currentResult.Name, currentResult.DataType, currentResult.Parent.DataType.FullName, ex);
							}
						}
						else if (currentResult.DataStore == DataStore.Dictionary)
						{   // Dictionaries are filled in place.
							IDictionary targetDict = currentResult.PropertyValue as IDictionary;
							valueSerializer = SerializerRegistry.GetValueSerializer(info.ElementUnderlyingType);
							try
							{
								serializer.DeserializeDictionary(currentResult.SerializedValue.ToString(),
									targetDict, info.ElementType, info.ElementUnderlyingType, valueSerializer, currentResult.Context);
							}
							catch (EcfSerializerException ex)
							{
								throw new EcfSerializerException(currentResult.Name, currentResult.DataType, currentResult.Parent.DataType.FullName, ex);
							}
						}
					}
					else
					{   // Complex elements carry no serialized value of their own.
						if (currentResult.SerializedValue.Length > 0)
						{
							throw new EcfSerializerException(currentResult.Name, currentResult.DataType, null);
						}

						if (currentResult.DataStore == DataStore.Array)
						{
							// Elements are collected in a typed ObservableCollection in the order
							// their ids were recorded, then copied into a new array of the element
							// type.
							IList collection = (IList)Activator.CreateInstance(typeof(ObservableCollection<>).MakeGenericType(info.ElementType));
							DeserializationObject deserializedObject;
							foreach (int itemId in info.CollectionContents)
							{
								if (!_parents.TryGetValue(itemId, out deserializedObject))
								{
									throw new EcfSerializerException(currentResult.Name, currentResult.DataType, null);
								}
								collection.Add(deserializedObject.PropertyValue);
							}

							Array array = Array.CreateInstance(info.ElementType, collection.Count);
							collection.CopyTo(array, 0);
							currentResult.PropertyValue = array;
						}
						else if (currentResult.DataStore == DataStore.List)
						{   // Lists can be appended.
							IList collection = (IList)currentResult.PropertyValue;
							DeserializationObject deserializedObject;
							foreach (int itemId in info.CollectionContents)
							{
								if (!_parents.TryGetValue(itemId, out deserializedObject))
								{
									throw new EcfSerializerException(currentResult.Name, currentResult.DataType, null);
								}
								collection.Add(deserializedObject.PropertyValue);
							}
						}
					}
				}
				else if (currentResult.IsTable)
				{   // The value serializer for tables can append to an existing table object
					IValueSerializer valueSerializer = SerializerRegistry.GetValueSerializer(currentResult.DataType);
					if (valueSerializer != null)
					{
						targetProperty = currentResult.PropertyValue;
						object oldProperty = targetProperty;

						valueSerializer.DeserializeValue(currentResult.SerializedValue.ToString(), currentResult.DataType, null, ref targetProperty);
						currentResult.PropertyValue = targetProperty;
						// NewCreatedObject records whether the serializer replaced the existing
						// table object or appended to it.
						if (oldProperty != targetProperty)
						{
							currentResult.NewCreatedObject = true;
						}
						else
						{
							currentResult.NewCreatedObject = false;
						}
					}
				}

				// We can now finish deserialization and set the property into the parent.
				currentResult.EndDeserialization();

				// Dictionary parents receive IDictionary.Add, which throws on a repeated key name.
				if (parentResult.DataStore == DataStore.Dictionary)
				{
					var dict = (IDictionary)parentResult.PropertyValue;
					dict.Add(currentResult.Name, currentResult.PropertyValue);
				}
				else if (parentResult.DataStore != DataStore.List && parentResult.DataStore != DataStore.Array)
				{
					currentResult.SetProperty(currentResult.PropertyValue);
				}

			}

			// We're all done with the root entry.
			_parents[0].EndDeserialization();
		}

        /// <summary>
        /// Resets all object-builder state, including the current property, so the next command
        /// starts clean.
        /// </summary>
        private void ClearDeserializationContext()
        {
            _stringProperties.Clear();
            _parents.Clear();
            _parentsSort.Clear();
            _currentProperty = null;
        }

		/// <summary>
		/// Folds nested text-map entries into their parents depth first from the top level; the
		/// top-level entries themselves stay as they are.
		/// </summary>
		private void CombineObjects()
		{
			BuildProperties(0);
		}

		/// <summary>
		/// Recurses into a child before appending it, so the child's text already contains its own
		/// children. Entries directly under 0 are not appended anywhere.
		/// </summary>
		private void BuildProperties(int parentLevel)
		{
			foreach (var paramValue in _parentList[parentLevel])
			{
				if (_parentList.ContainsKey(paramValue))
				{
					BuildProperties(paramValue);
				}

				if (parentLevel != 0)
				{
					AddParameterString(parentLevel, paramValue);
				}
			}
		}

		/// <summary>
		/// Appends a child to its parent's text as a 9-byte header, the name and then the value,
		/// and drops the child's text and name. The header holds a 4-byte length, least significant
		/// first (value + name + 4), the parent's second flag byte, the child's three flag bytes
		/// and the name length. Example: name 'Id' and value '42' give length 8 and name length 2.
		/// </summary>
		private void AddParameterString(int valueToAddTo, int serializedParameterValue)
		{
			long length = (_paramValues[serializedParameterValue].Length + _paramNames[serializedParameterValue].Length) + 1 + 3;
			byte[] array = new byte[9];
			array[0] = (byte)(length & (long)0xFF);
			array[1] = (byte)((length & 0xFF00L) >> 8);
			array[2] = (byte)((length & 0xFF0000L) >> 16);
			array[3] = (byte)((length & 0xFF000000L) >> 24);
			array[4] = (this._paramFlags[valueToAddTo])[1];
			array[5] = (this._paramFlags[serializedParameterValue])[0];
			array[6] = (this._paramFlags[serializedParameterValue])[1];
			array[7] = (this._paramFlags[serializedParameterValue])[2];
			array[8] = (byte)(_paramNames[serializedParameterValue].Length);
			_paramValues[valueToAddTo].Append(Connection.Windows1252Encoding.GetString(array, 0, 9));
			_paramValues[valueToAddTo].Append(_paramNames[serializedParameterValue]);
			_paramValues[valueToAddTo].Append(_paramValues[serializedParameterValue]);
			_paramValues.Remove(serializedParameterValue);
			_paramNames.Remove(serializedParameterValue);
		}

		/// <summary>
		/// Writes a header element: a 2-byte length that counts the type byte, the type byte, then
		/// the value. Example: 'ABC' gives length 4 and 6 bytes in all.
		/// </summary>
		private void AddHeaderElementToStream(string val, byte type, byte[] lenBuffer)
		{
			byte[] valBuff = Encoding.GetBytes(val);
			SetLength(lenBuffer, valBuff.Length + 1, 0);		//add 1 for length of type
			lenBuffer[2] = type;
			_memStream.Write(lenBuffer, 0, 3);				//write length and type
			_memStream.Write(valBuff, 0, valBuff.Length);		//write value

		}

		/// <summary>
		/// Builds and sends a command request in _memStream: a 2-byte header length, type byte 1 (2
		/// when encrypted), the header elements, the serialized body and a two-zero-byte
		/// terminator. The header length is patched in after the elements are written; for example,
		/// a position of 30 after the last element stores 28.
		/// </summary>
		internal void SendCommandBytes(Command command, IEcfInternalSerializer ecfSerializer, INetworkStream networkStream, bool isEncrypted, string instrumentationHeader)
		{
			byte[] lenBuff = new byte[4];

			// Position 2 leaves room for the header length, which is written once the elements are
			// known.
			_memStream.Position = 2;
			if (isEncrypted)
			{
				lenBuff[0] = 0x2;
			}
			else
			{
				lenBuff[0] = 0x1;
			}
			_memStream.Write(lenBuff, 0, 1);					//add constant 1 to indicate standard command (or 2, if encrypted)

			string cmdName = command.Name;
			if (isEncrypted)
			{
				// Encrypted commands also encrypt the name element.
				cmdName = _cmdCrypto.Encrypt(command.Name);
			}

			AddHeaderElementToStream(cmdName, 0x43, lenBuff);				//add Command Name

			var streamCommand = command as StreamCommand;
			if (streamCommand != null)
			{
				AddHeaderElementToStream("1", 0x45, lenBuff);	//stream mode
			}

			//Add "B" - BatchId
			string packageProcedure = command.BatchId;
			// The command's own batch id wins; otherwise the batch id most recently sent by the
			// server in a footer is used.
			if (string.IsNullOrEmpty(packageProcedure))
			{
				packageProcedure = ClientInfo.CurrentBatchId;
			}

			if (!string.IsNullOrEmpty(packageProcedure))
			{
				AddHeaderElementToStream(packageProcedure, 0x42, lenBuff);
			}

			//Add "T" - logged in user id
			packageProcedure = ClientInfo.LoggedInUserId;

			// The logged-in user element goes with every command whenever a user is logged in.
			if (!string.IsNullOrEmpty(packageProcedure))
			{
				AddHeaderElementToStream(packageProcedure, 0x54, lenBuff);
			}

			packageProcedure = null;

			// The user element is sent when the id changed, or on every command for pooled
			// connections. _previousUserId is shared with GenerateRpcBytes, so both paths compare
			// against the last user either of them recorded.
			if (!IsPooled)
			{
				if (_previousUserId != ClientInfo.LoggedInUserId)
				{
					_previousUserId = ClientInfo.LoggedInUserId;
					packageProcedure = _previousUserId;
				}
			}
			else
			{
				packageProcedure = ClientInfo.LoggedInUserId;
			}

			if (packageProcedure != null)
			{
				AddHeaderElementToStream(packageProcedure, 0x55, lenBuff);
			}

			//Add W userSecurity -  0x57, 0x31
			if (ClientInfo.SwitchToSecuredUser)
			{
				AddHeaderElementToStream("1", 0x57, lenBuff);
			}

			//Add "R" requestId
			packageProcedure = command.RequestId;

			if (!string.IsNullOrEmpty(packageProcedure))
			{
				AddHeaderElementToStream(packageProcedure, 0x52, lenBuff);
			}

			//Add "s" - saveState
			string serverSaveState = GetServerSaveState();

			if (!string.IsNullOrEmpty(serverSaveState))
			{
				AddHeaderElementToStream(serverSaveState, 0x73, lenBuff);
			}

			if (!string.IsNullOrEmpty(instrumentationHeader))
			{
				AddHeaderElementToStream(instrumentationHeader, 0x48, lenBuff);
			}

			// Flags that a piggyback handler is subscribed.
			if (PiggybackResponseReceived != null)
			{
				AddHeaderElementToStream("1", 0x70, lenBuff);
			}

			// The header length excludes its own two bytes but counts the type byte and all
			// elements.
			int rpcHeaderLen = ((int)_memStream.Position) - 2;
			SetLength(lenBuff, rpcHeaderLen, 0);

			//rewind stream, write header length, and move forward
			_memStream.Position = 0;
			_memStream.Write(lenBuff, 0, 2);
			long noPopLongZero = rpcHeaderLen + 2;	//length is 2 + rpc headers length
			_memStream.Position = noPopLongZero;		//skip to end

			// The serializer was built over _memStream and adds the body after the header; the
			// terminator is then appended at the stream's current position.
			ecfSerializer.InitializeSerialization();

			if (command.Request != null)
			{
				ecfSerializer.Serialize(command.Request);
			}

            ecfSerializer.SerializeContextValues(command.ContextValuesInternal);
			ecfSerializer.FinalizeSerialization();

			//write termination sequence, 2 bytes, at the end
			lenBuff[0] = 0; lenBuff[1] = 0;
			_memStream.Write(lenBuff, 0, 2);
			_memStream.SetLength(_memStream.Position);

			// The timer covers the server round trip and is read by HandlePerfFooter.
			_ecfRequestTimer = PerformanceTimer.StartNewTimer();
			networkStream.Write(_memStream);
		}

		/// <summary>
		/// A one-shot server state request: SAVE wins when both flags are set and clears both,
		/// REVERT clears its own flag, and an empty string means neither.
		/// </summary>
		private string GetServerSaveState()
		{
			//reset immediately - apply this to the _next_ command after call
			if (SaveStateNextCommand)
			{
				SaveStateNextCommand = false;
				RevertStateNextCommand = false;

				return "SAVE";
			}

			if (RevertStateNextCommand)
			{
				RevertStateNextCommand = false;

				return "REVERT";
			}

			return string.Empty;
		}

		/// <summary>
		/// A disposed owned stream reports Broken regardless of _state; while _streamFromOpen is
		/// null, as in pooled mode, only _state counts.
		/// </summary>
		protected internal override ConnectionState State
		{
			get
			{
				var networkStream = _streamFromOpen as EcfNetworkStream;

				if (networkStream != null && networkStream.Disposed)
				{
					return ConnectionState.Broken;
				}

				return _state;
			}
			set { _state = value; }
		}

		/// <summary>
		/// Sends a one-byte request (length 1, byte 7) and returns the reply's text after its type
		/// byte. A zero reply length returns a fixed marker string and an error packet throws; this
		/// method has no catch that marks the connection Broken.
		/// </summary>
		protected internal override string CheckServerStatus()
		{
			var prevState = VerifyConnectionState();

			try
			{
				State = ConnectionState.Executing;
				long endTime = GetEndTime();
				byte[] buffer = new byte[2];
				_memStream.Position = 0L;
				buffer[0] = 1;
				buffer[1] = 0;
				EndianEncode(buffer, 0, 2);
				_memStream.Write(buffer, 0, 2);
				_memStream.WriteByte((byte)7);
				_memStream.SetLength(_memStream.Position);
				var networkStream = GetNetworkStream();
				networkStream.Write(_memStream);
				var arrayLength = ReadLengthFromStream(networkStream, endTime, false);

				if (arrayLength > 0)
				{
					//we should not get this - ECF should return an error packet
					ThrowUnexpectedException(arrayLength, endTime, networkStream);
				}

				arrayLength = ReadLengthFromStream(networkStream, endTime, false);
				if (arrayLength == 0)
					return "SERVER-RESULT-NOT-RETURNED";

				//Read from the buffer
				buffer = new byte[arrayLength];
				networkStream.Read(buffer, 0, arrayLength, endTime);
				const int dataStart = 1;

				if (buffer[0] == 0x45)
				{
					//Error Packet (E stands for "exception")
					HandleErrorPacket(buffer, buffer.Length, dataStart, null, endTime, networkStream);
				}

				if (_useReusableNetworkStreams)
				{
					ReusableNetworkStreams.ReturnToPool(networkStream);
					networkStream = null;
				}
				return Encoding.GetString(buffer, dataStart, arrayLength - dataStart);
			}
			finally
			{
				CleanupConnectionState(prevState);
			}
		}

		/// <summary>
		/// Sends a one-byte request (length 1, byte 3) and reads no reply.
		/// </summary>
		protected internal override void SendKeepAlive()
        {
            var prevState = VerifyConnectionState();

			try
			{
				State = ConnectionState.Executing;

				var lenBuff = new byte[2];
				_memStream.Position = 0L;
				lenBuff[0] = (byte)0x1;
				lenBuff[1] = (byte)0x0;

				EndianEncode(lenBuff, 0, 2);

				_memStream.Write(lenBuff, 0, 2);
				_memStream.WriteByte((byte)0x3);

				_memStream.SetLength(_memStream.Position);

				var networkStream = GetNetworkStream();
				networkStream.Write(_memStream);
			}
			finally
			{
				CleanupConnectionState(prevState);
			}
		}

		/// <summary>
		/// Reads the encryption key field. Its first byte must be 0 unless the server listed
		/// SelectiveEnc, and the key is the rest of the field. With SelectiveEnc, each further
		/// field is a command name to encrypt, until a zero-length field ends the list.
		/// </summary>
		private string NegotiateEncryption(INetworkStream networkStream, long endTime)
		{
			//ECF will return the encryption key
			byte[] buffer = null;
			networkStream.ConnectionStep = "Reading EncryptionKey";
			var bufferLength = ReadHandshakeData(ref buffer, endTime, networkStream);

			if (bufferLength < 1)
			{
				throw new EcfConnectionException(Properties.Resources.EcfConnection_UnableToGetServerKey, HostName, Port, ServerInfo.ProcessId, "15162");
			}

			if (ServerInfo.EnabledForSelectiveEnc == false && buffer[0] != 0x00)
			{
				throw new EcfConnectionException(Properties.Resources.EcfConnection_StrongEncryptionIsNotSupported, HostName, Port, ServerInfo.ProcessId, "15116");
			}

			//Encryption key is bytes 1 - length
			string encryptionKey = Encoding.GetString(buffer, 1, bufferLength - 1);

			if (ServerInfo.EnabledForSelectiveEnc)
			{
				//selective encryption commands
				while ((bufferLength = ReadHandshakeData(ref buffer, endTime, networkStream)) > 0)
				{
					var encCommandName = Encoding.GetString(buffer, 0, bufferLength);
					ServerInfo.AddEncryptedCommand(encCommandName);
				}
			}

			return encryptionKey;
		}

		/// <summary>
		/// Writes text with no length prefix, for the fields the server reads unframed.
		/// </summary>
		private void WriteString(string data, INetworkStream networkStream)
		{
			byte[] bytes = Encoding.GetBytes(data);
			networkStream.Write(bytes, 0, bytes.Length);
		}


        #region Abstract Response Methods

        /// <summary>
        /// Parses one packet into the text maps. Each entry starts with three flag bytes. In flag
        /// 1, the low 3 bits give the kind, bit 0x10 selects a 2-byte length for skipped data, and
        /// the top 3 bits count extra bytes to skip. Flag 2's high nibble is the data store, and
        /// flag 3's 0x80 bit marks encryption; a 4-byte id follows. Example: flag 1 = 0x32 means
        /// kind 2, 2-byte lengths and one extra byte skipped.
        /// </summary>
        private bool BuildUpResponseFromPacket(int packetLength, byte[] response, Command command, IEcfInternalSerializer ecfSerializer, INetworkStream networkStream, long endTime, ref ProcessState state, ref string pauseMessage)
		{
			byte flag1, flag2, flag3;
			string ch, argString;
			int position = 0, argLength, nameLength, paramId, paramParent, valuePosition;
			DataStore dataStore, valueStore;
			StringBuilder paramVal;
			List<int> pars;
			bool isFooter = false;
			byte[] dimCountBuff = new byte[2];

			if (packetLength == 0)
			{
				packetLength = GetLengthFromBuffer(response, ref position);
			}

			// The first byte after the length is the packet type (H header, L entries, F footer, E
			// error); other types are ignored.
			argString = Connection.Windows1252Encoding.GetString(response, position++, 1);

			switch (argString)
			{
				case "H":

					// The header type must be followed by 0x01; otherwise the rest of the response
					// is drained and the command fails.
					if (response[position++] != 0x01)
					{
						FlushResponse(endTime, networkStream);
						throw new EcfCommandException(Properties.Resources.EcfConnection_UnknownResponseFormat, command.Name, HostName, Port, ServerInfo.ProcessId);
					}
					break;

				case "L":

					while (position < packetLength)
					{
						// The three flag bytes are kept as characters and prefixed to appended
						// values, so the serializer sees each value's flags.
						ch = Connection.Windows1252Encoding.GetString(response, position, 3);

						flag1 = response[position++];
						flag2 = response[position++];
						flag3 = response[position++];
						// Extra bytes counted by flag 1's top three bits are skipped before the
						// id.
						position += (flag1 & 0xE0) >> 5;
						paramId = GetPropertyId(response, ref position);
						dataStore = (DataStore)((flag2 & 0xF0) >> 4);

						switch (flag1 & 0x07)
						{
							case 2: //new parameter

								valuePosition = flag2 & 0x0F;

								// Value positions from 3 up are skipped over by their length.
								if (valuePosition >= 3)
								{
									if ((flag1 & 0x10) == 0x10)
									{
										argLength = GetLengthFromBuffer(response, ref position);
									}
									else
									{
										argLength = response[position++];
									}

									position += argLength;
									break;
								}

								paramParent = GetPropertyId(response, ref position);

								// The child is listed under its parent id, and its flags are
								// stored for header folding and later checks.
								if (!_parentList.TryGetValue(paramParent, out pars))
								{
									pars = new List<int>();
									_parentList[paramParent] = pars;
								}

								pars.Add(paramId);

								_paramFlags[paramId] = new byte[3];
								_paramFlags[paramId][0] = flag1;
								_paramFlags[paramId][1] = flag2;
								_paramFlags[paramId][2] = flag3;
								valueStore = (DataStore)(valuePosition & 0x0F);
								_paramValues[paramId] = new StringBuilder();

								// Array elements carry no name. An element under a parent requires
								// the parent's store nibble to equal this value position.
								if (valueStore == DataStore.Array)
								{
									_paramNames[paramId] = string.Empty;

									if (paramParent > 0)
									{
										byte[] parentFlags;
										if (!_paramFlags.TryGetValue(paramParent, out parentFlags))
										{
											FlushResponse(endTime, networkStream);
											throw new EcfCommandException(string.Format(Properties.Resources.EcfConnection_InvalidParentPropertyId, paramParent, paramId), command.Name, HostName, Port, ServerInfo.ProcessId);
										}

										if ((parentFlags[1] & 0xF0) != (byte)(valuePosition << 4))
										{
											FlushResponse(endTime, networkStream);
											throw new EcfCommandException(string.Format(Properties.Resources.EcfConnection_InvalidAddArrayLine, _paramNames[paramParent], ((DataStore)((_paramFlags[paramParent][1] & 0xF0) >> 4)).ToString()), command.Name, HostName, Port, ServerInfo.ProcessId);
										}
									}
								}
								else
								{
									nameLength = response[position++];

									if (nameLength == 0)
									{
										FlushResponse(endTime, networkStream);
										throw new EcfCommandException(Properties.Resources.EcfConnection_NullNamedParameter, command.Name, HostName, Port, ServerInfo.ProcessId);
									}

									argString = Encoding.GetString(response, position, nameLength);

									// Encrypted names are decrypted here; a malformed ciphertext
									// drains the response and reports the id.
									if ((_paramFlags[paramId][2] & 0x80) == 0x80)
									{
										try
										{
											argString = _cmdCrypto.Decrypt(argString);
										}
										catch (FormatException ex)
										{
											FlushResponse(endTime, networkStream);
											throw new EcfCommandException(string.Format(Properties.Resources.EcfConnection_UnableToDecryptPropertyName, paramId), command.Name, HostName, Port, ServerInfo.ProcessId, ex);
										}
									}

									position += nameLength;
									_paramNames[paramId] = argString;

									if (paramParent > 0)
									{
										byte[] parentFlags;
										if (!_paramFlags.TryGetValue(paramParent, out parentFlags))
										{
											FlushResponse(endTime, networkStream);
											throw new EcfCommandException(string.Format(Properties.Resources.EcfConnection_InvalidParentPropertyId, paramParent, paramId), command.Name, HostName, Port, ServerInfo.ProcessId);
										}

										if ((parentFlags[1] & 0xF0) != (byte)(valuePosition << 4))
										{
											FlushResponse(endTime, networkStream);
											throw new EcfCommandException(string.Format(Properties.Resources.EcfConnection_MixedParentDatastore, _paramNames[paramId], valueStore.ToString(), _paramNames[paramParent], ((DataStore)(_paramFlags[paramParent][1] & 0x0F)).ToString()), command.Name, HostName, Port, ServerInfo.ProcessId);
										}
									}

									// A named property with no response object or type means the
									// command did not expect a reply.
									if (command.Response == null && command.ResponseType == null)
									{
										FlushResponse(endTime, networkStream);
										throw new EcfCommandException(string.Format(Properties.Resources.EcfConnection_UnexpectedResponse, argString), command.Name, HostName, Port, ServerInfo.ProcessId);
									}
								}

								break;

							case 1: //column information

								// Column information is appended as the flags, 2 raw bytes and the
								// name with a 1-byte length; an encrypted name is decrypted and
								// its length rewritten as one character.
								paramVal = _paramValues[paramId];
								paramVal.Append(ch);
								paramVal.Append(Connection.Windows1252Encoding.GetString(response, position, 2));
								position += 2;

								if ((_paramFlags[paramId][2] & 0x80) == 0x80)
								{
									nameLength = response[position++];

									try
									{
										argString = _cmdCrypto.Decrypt(Encoding.GetString(response, position, nameLength));
									}
									catch (FormatException ex)
									{
										FlushResponse(endTime, networkStream);

										if (!_paramNames.TryGetValue(paramId, out argString))
										{
										    argString = string.Format(
										        Properties.Resources.EcfConnection_UnknownPropertyID, paramId);
										}

										throw new EcfCommandException(
										    string.Format(Properties.Resources.EcfConnection_UnableToDecryptColumnName, argString),
										    command.Name, HostName, Port, ServerInfo.ProcessId, ex);
									}

									position += nameLength;
									paramVal.Append((char)argString.Length);
									paramVal.Append(argString);
								}
								else
								{
									paramVal.Append(Connection.Windows1252Encoding.GetString(response, position, 1));
									nameLength = response[position++];
									paramVal.Append(Encoding.GetString(response, position, nameLength));
									position += nameLength;
								}

								break;

							case 3: //reset of a property

								// For a reset, the id is the parent and the name follows. The live
								// object's property is reset when the parent path resolves, and
								// the values already collected under that name are discarded with
								// their children.
								paramParent = paramId;
								nameLength = response[position++];
								argString = Encoding.GetString(response, position, nameLength);
								position += nameLength;

								if ((_paramFlags[paramId][2] & 0x80) == 0x80)
								{
									try
									{
										argString = _cmdCrypto.Decrypt(argString);
									}
									catch (FormatException ex)
									{
										FlushResponse(endTime, networkStream);
										if (!_paramNames.TryGetValue(paramId, out argString))
										{
										    argString = string.Format(
										        Properties.Resources.EcfConnection_UnknownPropertyID, paramId);
										}

										throw new EcfCommandException(
										    string.Format(Properties.Resources.EcfConnection_UnableToDecryptEcfNewParamName, argString),
										    command.Name, HostName, Port, ServerInfo.ProcessId, ex);
									}
								}

								var result = GetParentObject(command, paramParent, true, endTime, argString, networkStream);

								if (result != null)
								{
									ecfSerializer.ResetProperty(result, argString);
								}

								//remove the values already collected for the reset property
								if (_parentList.TryGetValue(paramParent, out pars))
								{
									int? targetId = null;

									foreach (int nId in pars)
									{
										// Only the first child with that name is removed.
										if (_paramNames[nId] == argString)
										{
											targetId = nId;
											break;
										}
									}

									if (targetId.HasValue)
									{
										RemoveChildValues(targetId.Value);
										pars.Remove(targetId.Value);
									}
								}

								break;

							case 4: //table information
							{
								// Table entries: store 0x40 declares a named table under a parent,
								// whose name length is the entry length minus the 4-byte parent
								// id. Stores 0x50 and 0x60 append table data with its length
								// rewritten in server order, and any other store is skipped.
								byte tableStore = (byte)(flag2 & 0xF0);

								if ((flag1 & 0x10) == 0x10)
								{
									argLength = GetLengthFromBuffer(response, ref position);
								}
								else
								{
									argLength = response[position++];
								}

								if (tableStore == 0x40)
								{
									paramParent = GetPropertyId(response, ref position);

									if (!_parentList.TryGetValue(paramParent, out pars))
									{
										pars = new List<int>();
										_parentList[paramParent] = pars;
									}

									pars.Add(paramId);

									_paramFlags[paramId] = new byte[3];
									_paramFlags[paramId][0] = flag1;
									_paramFlags[paramId][1] = flag2;
									_paramFlags[paramId][2] = flag3;
									_paramValues[paramId] = new StringBuilder();

									nameLength = argLength - 4;

									if (nameLength == 0)
									{
										FlushResponse(endTime, networkStream);
										throw new EcfCommandException(Properties.Resources.EcfConnection_NullNamedParameter, command.Name, HostName, Port, ServerInfo.ProcessId);
									}

									argString = Encoding.GetString(response, position, nameLength);

									//Process Name - can be encrypted
									if ((_paramFlags[paramId][2] & 0x80) == 0x80)
									{
										try
										{
											argString = _cmdCrypto.Decrypt(argString);
										}
										catch (FormatException ex)
										{
											FlushResponse(endTime, networkStream);
											throw new EcfCommandException(string.Format(Properties.Resources.EcfConnection_UnableToDecryptPropertyName, paramId), command.Name, HostName, Port, ServerInfo.ProcessId, ex);
										}
									}

									position += nameLength;
									_paramNames[paramId] = argString;

									if (paramParent > 0)
									{
										byte[] parentFlags;
										if (!_paramFlags.TryGetValue(paramParent, out parentFlags))
										{
											FlushResponse(endTime, networkStream);
											throw new EcfCommandException(string.Format(Properties.Resources.EcfConnection_InvalidParentPropertyId, paramParent, paramId), command.Name, HostName, Port, ServerInfo.ProcessId);
										}

										// A table's parent must have store 0 in its high nibble.
										if ((parentFlags[1] & 0xF0) != 0)
										{
											FlushResponse(endTime, networkStream);
											throw new EcfCommandException(string.Format(Properties.Resources.EcfConnection_MixedParentDatastore, _paramNames[paramId], DataStore.Single.ToString(), _paramNames[paramParent], ((DataStore)(_paramFlags[paramParent][1] & 0x0F)).ToString()), command.Name, HostName, Port, ServerInfo.ProcessId);
										}
									}

									if (command.Response == null && command.ResponseType == null)
									{
										FlushResponse(endTime, networkStream);
										throw new EcfCommandException(string.Format(Properties.Resources.EcfConnection_UnexpectedResponse, argString), command.Name, HostName, Port, ServerInfo.ProcessId);
									}
								}
								else if (tableStore == 0x50 || tableStore == 0x60)
								{
									paramVal = _paramValues[paramId];

									argString = Encoding.GetString(response, position, argLength);
									position += argLength;

									if ((_paramFlags[paramId][2] & 0x80) == 0x80)
									{
										argString = _cmdCrypto.Decrypt(argString);
									}

									byte[] tableLength = new byte[2];
									SetLength(tableLength, argString.Length, 0);
									paramVal.Append(ch);
									paramVal.Append(Connection.Windows1252Encoding.GetString(tableLength));
									paramVal.Append(argString);
								}
								else
								{
									position += argLength;
								}
								break;
							}

							default:

								// Unknown kinds are skipped by their length, so parsing continues
								// with the next entry.
								if ((flag1 & 0x10) == 0x10)
								{
									argLength = GetLengthFromBuffer(response, ref position);
								}
								else
								{
									argLength = response[position++];
								}

								position += argLength;
								break;

							// Value entries append to the text of their id; the layout depends on
							// the store.
							case 0: //value
								paramVal = _paramValues[paramId];

								switch (dataStore)
								{
									case DataStore.Single:

										// Single: a 2-byte length and the text, decrypted when
										// flagged.
										argLength = GetLengthFromBuffer(response, ref position);

										if ((_paramFlags[paramId][2] & 0x80) == 0x80)
										{
											try
											{
												paramVal.Append(_cmdCrypto.Decrypt(Connection.Windows1252Encoding.GetString(response, position, argLength)));
											}
											catch (FormatException ex)
											{
												FlushResponse(endTime, networkStream);

												if (!_paramNames.TryGetValue(paramId, out argString))
												{
												    argString = string.Format(
												        Properties.Resources.EcfConnection_UnknownPropertyID, paramId);
												}

												throw new EcfCommandException(
												    string.Format(Properties.Resources.EcfConnection_UnableToDecryptValue, argString),
												    command.Name, HostName, Port, ServerInfo.ProcessId, ex);
											}
										}
										else
										{
											paramVal.Append(Encoding.GetString(response, position, argLength));
										}

										position += argLength;
										break;

									case DataStore.Array:

										// Array: the flags, then the length and the element text.
										paramVal.Append(ch);

										argLength = GetLengthFromBuffer(response, ref position);

										if ((_paramFlags[paramId][2] & 0x80) == 0x80)
										{
											try
											{
												argString = _cmdCrypto.Decrypt(Connection.Windows1252Encoding.GetString(response, position, argLength));
											}
											catch (FormatException ex)
											{
												FlushResponse(endTime, networkStream);

												if (!_paramNames.TryGetValue(paramId, out argString))
												{
												    argString = string.Format(
												        Properties.Resources.EcfConnection_UnknownPropertyID, paramId);
												}

												throw new EcfCommandException(
												    string.Format(Properties.Resources.EcfConnection_UnableToDecryptValue, argString),
												    command.Name, HostName, Port, ServerInfo.ProcessId, ex);
											}

											SetLength(dimCountBuff, argString.Length, 0);
											paramVal.Append(Connection.Windows1252Encoding.GetString(dimCountBuff) + argString);
										}
										else
										{
											// Plain elements re-encode the length bytes that
											// GetLengthFromBuffer swapped, so the appended length
											// is in wire order, like the one SetLength writes for
											// decrypted elements.
											EndianEncode(response, position - 2, 2);
											paramVal.Append(Encoding.GetString(response, position - 2, argLength + 2)); //append with length
										}

										position += argLength;
										break;

									#region Dictionary Data Store

									// Dictionary: the flags, a key with a 1-byte length, then a
									// value with a 2-byte length; decrypted parts get rebuilt
									// lengths.
									case DataStore.Dictionary:

										paramVal.Append(ch);

										if ((_paramFlags[paramId][2] & 0x80) == 0x80)
										{
											nameLength = response[position++];

											try
											{
												argString = _cmdCrypto.Decrypt(Connection.Windows1252Encoding.GetString(response, position, nameLength));
											}
											catch (FormatException ex)
											{
												FlushResponse(endTime, networkStream);
												if (!_paramNames.TryGetValue(paramId, out argString))
												{
												    argString = string.Format(
												        Properties.Resources.EcfConnection_UnknownPropertyID, paramId);
												}
												throw new EcfCommandException(
												    string.Format(Properties.Resources.EcfConnection_UnableToDecryptValue, argString),
												    command.Name, HostName, Port, ServerInfo.ProcessId, ex);
											}

											position += nameLength;
											paramVal.Append((char)argString.Length);
											paramVal.Append(argString);
										}
										else
										{
											// The plain key is copied together with its length
											// byte, hence the + 1.
											nameLength = response[position] + 1;
											paramVal.Append(Encoding.GetString(response, position, nameLength));
											position += nameLength;
										}

										argLength = GetLengthFromBuffer(response, ref position);

										if ((_paramFlags[paramId][2] & 0x80) == 0x80)
										{
											try
											{
												argString = _cmdCrypto.Decrypt(Connection.Windows1252Encoding.GetString(response, position, argLength));
											}
											catch (FormatException ex)
											{
												FlushResponse(endTime, networkStream);
												if (!_paramNames.TryGetValue(paramId, out argString))
												{
												    argString = string.Format(
												        Properties.Resources.EcfConnection_UnknownPropertyID, paramId);
												}

												throw new EcfCommandException(
												    string.Format(Properties.Resources.EcfConnection_UnableToDecryptValue, argString),
												    command.Name, HostName, Port, ServerInfo.ProcessId, ex);
											}

											SetLength(dimCountBuff, argString.Length, 0);
											paramVal.Append(Connection.Windows1252Encoding.GetString(dimCountBuff) + argString);
										}
										else
										{
											EndianEncode(response, position - 2, 2);
											paramVal.Append(Encoding.GetString(response, position - 2, argLength + 2));
										}

										position += argLength;

										break;

									#endregion

									#region List Data Store

									// List: the flags and the raw 2-byte lead value, then the
									// elements, each a 2-byte length and text followed by 2 bytes;
									// the loop ends when those 2 bytes are zero.
									case DataStore.List:

										paramVal.Append(ch);
										paramVal.Append(Connection.Windows1252Encoding.GetString(response, position, 2));
										argLength = GetLengthFromBuffer(response, ref position);

										while (argLength != 0)
										{
											// Element lengths are decoded from a copy, so the raw
											// bytes in the response stay in wire order for
											// appending.
											dimCountBuff[0] = response[position];         // preload length
											dimCountBuff[1] = response[position + 1];

											var writePoint = 0;
											argLength = GetLengthFromBuffer(dimCountBuff, ref writePoint);

											if ((_paramFlags[paramId][2] & 0x80) == 0x80)
											{
												position += 2;

												try
												{
													argString = _cmdCrypto.Decrypt(Connection.Windows1252Encoding.GetString(response, position, argLength));
												}
												catch (FormatException ex)
												{
													FlushResponse(endTime, networkStream);
													if (!_paramNames.TryGetValue(paramId, out argString))
													{
													    argString = string.Format(
													        Properties.Resources.EcfConnection_UnknownPropertyID,
													        paramId);
													}
													throw new EcfCommandException(
													    string.Format(Properties.Resources.EcfConnection_UnableToDecryptValue, argString),
													    command.Name, HostName, Port, ServerInfo.ProcessId, ex);
												}

												SetLength(dimCountBuff, argString.Length, 0);
												paramVal.Append(Connection.Windows1252Encoding.GetString(dimCountBuff) + argString);
											}
											else
											{
												paramVal.Append(Connection.Windows1252Encoding.GetString(response, position, 2));
												position += 2;
												paramVal.Append(Encoding.GetString(response, position, argLength));
											}

											position += argLength;
											paramVal.Append(Connection.Windows1252Encoding.GetString(response, position, 2));
											argLength = GetLengthFromBuffer(response, ref position);
										}

										break;

									#endregion

									default:
										FlushResponse(endTime, networkStream);
										throw new EcfCommandException(Properties.Resources.EcfConnection_UnknownDataStore, command.Name, HostName, Port, ServerInfo.ProcessId);
								}

								break;
						}
					}
					break;

				// The footer is followed by a zero terminator, which is read before the footer's
				// chunks are handled; returning true ends Execute's read loop.
				case "F": //F - Footer Packet (we're done now)
					ReadTerminatingPacket(networkStream);
					isFooter = true;
					HandleFooterPacket(packetLength, response, ref position, ref state, ref pauseMessage);
					break;

				case "E": //E - Error Packet (E stands for "exception")
					HandleErrorPacket(response, packetLength, position, command, endTime, networkStream);
					break;
			}

			return isFooter;
		}

		/// <summary>
		/// Parses one packet for the object builder. The entry format matches
		/// BuildUpResponseFromPacket, but values go straight into DeserializationProperty objects.
		/// A property is finished by DeserializeProperty when an entry with another id arrives,
		/// complex values become registered objects, and unknown ids are skipped or collected into
		/// throwaway properties.
		/// </summary>
		private bool BuildResponseFromPacket(int packetLength, byte[] response, Command command, INetworkStream networkStream, long endTime, bool responseExpected, ref ProcessState state, ref string pauseMessage)
		{
			byte flagOne, flagTwo, flagThree;
			string ch, argString;
			int position = 0, argLength, nameLength, paramId, paramParent, valuePosition;
			DataStore dataStore, valueStore;
			bool isFooter = false;
			byte[] dimCountBuff = new byte[2];

			if (packetLength == 0)
			{
				packetLength = GetLengthFromBuffer(response, ref position);
			}

			argString = Connection.Windows1252Encoding.GetString(response, position++, 1);

			switch (argString)
			{
				case "H": // "H" is the packet header - a byte of value 01 comes after it.
					//This is a sanity check.
					if (response[position++] != 0x01)
					{
						FlushResponse(endTime, networkStream);
						throw new EcfCommandException(Properties.Resources.EcfConnection_UnknownResponseFormat, command.Name, HostName, Port, ServerInfo.ProcessId);
					}

					break;

				case "L": // "L" is the content packet

					while (position < packetLength)
					{
						ch = Connection.Windows1252Encoding.GetString(response, position, 3);

						flagOne = response[position++]; //Parameter Flag #1

						flagTwo = response[position++]; // Data Store

						flagThree = response[position++]; //Value Kind Flag #2

						position += (flagOne & 0xE0) >> 5;

						paramId = GetPropertyId(response, ref position);

						dataStore = (DataStore)((flagTwo & 0xF0) >> 4);

						switch (flagOne & 0x07)
						{
							case 2: //new property

								// A new property first finishes the previous one, unless that one
								// is the root or has the same id.
								if (_currentProperty != null && _currentProperty.Id != 0 && _currentProperty.Id != paramId)
								{
									DeserializeProperty(_currentProperty);
								}

								// A fresh property is created even when the entry is then skipped
								// for a high value position.
								_currentProperty = new DeserializationProperty();

								valuePosition = (flagTwo & 0x0F);

								if (valuePosition >= 0x03)
								{
									if ((flagOne & 0x10) == 0x10)
									{
										argLength = GetLengthFromBuffer(response, ref position);
									}
									else
									{
										argLength = response[position++];
									}
									position += argLength;

									break;
								}

								paramParent = GetPropertyId(response, ref position);
								{
									DeserializationObject parentObj;
									// An unknown parent id leaves Parent null, so
									// HandleNewProperty finds no type and the property's values
									// are ignored.
									_parents.TryGetValue(paramParent, out parentObj);
									_currentProperty.Parent = parentObj;
								}

								_currentProperty.Id = paramId;
								_currentProperty.Flags[0] = flagOne;
								_currentProperty.Flags[1] = flagTwo;
								_currentProperty.Flags[2] = flagThree;
								valueStore = (DataStore)(valuePosition & 0x0F);

								// Array elements have no name; every other store reads and
								// possibly decrypts one.
								if (valueStore != DataStore.Array)
								{
									nameLength = response[position++];

									if (nameLength == 0)
									{
										FlushResponse(endTime, networkStream);
										throw new EcfCommandException(Properties.Resources.EcfConnection_NullNamedParameter, command.Name, HostName, Port, ServerInfo.ProcessId);
									}

									argString = Encoding.GetString(response, position, nameLength);

									if (_currentProperty.IsEncrypted())
									{
										try
										{
											argString = _cmdCrypto.Decrypt(argString);
										}
										catch (FormatException ex)
										{
											FlushResponse(endTime, networkStream);
											throw new EcfCommandException(
												string.Format(Properties.Resources.EcfConnection_UnableToDecryptPropertyName, _currentProperty.Id),
												command.Name,
												HostName,
												Port,
												ServerInfo.ProcessId,
												ex);
										}
									}

									position += nameLength;
									_currentProperty.Name = argString;
								}

								// A child's value position must match its parent's store; the
								// error reports the parent's low flag nibble.
								if (paramParent > 0 && !_currentProperty.IsValidParent(valuePosition))
								{
									FlushResponse(endTime, networkStream);
									throw new EcfCommandException(
										string.Format(
												Properties.Resources.EcfConnection_MixedParentDatastore,
												_currentProperty.Name,
												valueStore.ToString(),
												_currentProperty.Parent.Name,
												((DataStore)(_currentProperty.Parent.Flags[1] & 0xF)).ToString()),
										command.Name,
										HostName,
										Port,
										ServerInfo.ProcessId);

								}

								HandleNewProperty(dataStore, command);

								// Any named property in a reply to a command with no response type
								// fails here after the stream is drained.
								if (responseExpected == false)
								{
									FlushResponse(endTime, networkStream);
									throw new EcfCommandException(string.Format(Properties.Resources.EcfConnection_UnexpectedResponse, argString), command.Name, HostName, Port, ServerInfo.ProcessId);
								}

								break;

							case 1: //column information

								// Column information for another id switches the current property
								// to that registered object.
								if (paramId != _currentProperty.Id)
								{
									DeserializationObject deserializedObject;
									_parents.TryGetValue(paramId, out deserializedObject);
									_currentProperty = deserializedObject;
								}

								_currentProperty.SerializedValue.Append(ch);
								_currentProperty.SerializedValue.Append(Connection.Windows1252Encoding.GetString(response, position, 2));
								position += 2;

								if (_currentProperty.IsEncrypted())
								{
									nameLength = response[position++];

									try
									{
										argString = _cmdCrypto.Decrypt(Encoding.GetString(response, position, nameLength));
									}
									catch (FormatException ex)
									{
										FlushResponse(endTime, networkStream);
										var errorPropertyName = _currentProperty.Name;
										if (string.IsNullOrEmpty(errorPropertyName))
										{
											errorPropertyName = string.Format(Properties.Resources.EcfConnection_UnknownPropertyID, paramId);
										}
										throw new EcfCommandException(
												string.Format(Properties.Resources.EcfConnection_UnableToDecryptColumnName, errorPropertyName),
												command.Name,
												HostName,
												Port,
												ServerInfo.ProcessId,
												ex);
									}

									position += nameLength;
									_currentProperty.SerializedValue.Append((char)(argString.Length));
									_currentProperty.SerializedValue.Append(argString);
								}
								else
								{
									_currentProperty.SerializedValue.Append(Connection.Windows1252Encoding.GetString(response, position, 1));
									nameLength = response[position++];
									_currentProperty.SerializedValue.Append(Encoding.GetString(response, position, nameLength));
									position += nameLength;
								}

								break;

							case 3: //reset of a property

								// Reset: the id names the parent object, and the entry carries the
								// property name.
								paramParent = paramId;

								nameLength = response[position++]; //length of the name
								argString = Encoding.GetString(response, position, nameLength);
								position += nameLength;

								if (DeserializationProperty.IsEncrypted(flagThree))
								{
									try
									{
										argString = _cmdCrypto.Decrypt(argString);
									}
									catch (FormatException ex)
									{
										FlushResponse(endTime, networkStream);
										var paramName = string.Format(Properties.Resources.EcfConnection_UnknownPropertyID, paramId);
										throw new EcfCommandException(
										    string.Format(Properties.Resources.EcfConnection_UnableToDecryptEcfNewParamName, paramName),
										    command.Name, HostName, Port, ServerInfo.ProcessId, ex);
									}
								}

								{
									DeserializationObject parent;

									// Resets apply only to registered parents. A pending property
									// of another id is finished first; then the named property is
									// cleared on the object and its registrations are removed.
									if (_parents.TryGetValue(paramParent, out parent))
									{
										if (_currentProperty != null && _currentProperty.Id != 0 && _currentProperty.Id != paramId)
										{
											DeserializeProperty(_currentProperty);
											_currentProperty = null;
										}

										int? propId = parent.GetPropertyIdFromName(argString);
										ResetProperty(parent, argString, propId);
									}
								}

								break;

							case 4: //table information
							{
								byte tableStore = (byte)(flagTwo & 0xF0);

								if ((flagOne & 0x10) == 0x10)
								{
									argLength = GetLengthFromBuffer(response, ref position);
								}
								else
								{
									argLength = response[position++];
								}

								// Any pending property of another id is finished before a table
								// entry.
								if (_currentProperty != null && _currentProperty.Id != 0 && _currentProperty.Id != paramId)
								{
									DeserializeProperty(_currentProperty);
								}

								if (tableStore == 0x40)
								{
									paramParent = GetPropertyId(response, ref position);
									DeserializationObject tableParent;
									_parents.TryGetValue(paramParent, out tableParent);

									_currentProperty = new DeserializationProperty();
									_currentProperty.Id = paramId;
									_currentProperty.Parent = tableParent;
									_currentProperty.Flags[0] = flagOne;
									_currentProperty.Flags[1] = flagTwo;
									_currentProperty.Flags[2] = flagThree;
									_currentProperty.IsTable = true;

									// The table name fills the entry after the 4-byte parent id.
									nameLength = argLength - 4;

									if (nameLength == 0)
									{
										FlushResponse(endTime, networkStream);
										throw new EcfCommandException(Properties.Resources.EcfConnection_NullNamedParameter, command.Name, HostName, Port, ServerInfo.ProcessId);
									}

									argString = Encoding.GetString(response, position, nameLength);

									if (_currentProperty.IsEncrypted())
									{
										try
										{
											argString = _cmdCrypto.Decrypt(argString);
										}
										catch (FormatException ex)
										{
											FlushResponse(endTime, networkStream);
											throw new EcfCommandException(string.Format(Properties.Resources.EcfConnection_UnableToDecryptPropertyName, paramId), command.Name, HostName, Port, ServerInfo.ProcessId, ex);
										}
									}

									position += nameLength;
									_currentProperty.Name = argString;

									// A table's parent is checked against value position 0, which
									// the error reports as Single.
									if (paramParent > 0 && !_currentProperty.IsValidParent(0))
									{
										FlushResponse(endTime, networkStream);
										throw new EcfCommandException(
											string.Format(
												Properties.Resources.EcfConnection_MixedParentDatastore,
												_currentProperty.Name,
												DataStore.Single.ToString(),
												_currentProperty.Parent.Name,
												((DataStore)(_currentProperty.Parent.Flags[1] & 0xF)).ToString()),
											command.Name,
											HostName,
											Port,
											ServerInfo.ProcessId);
									}

									if (responseExpected == false)
									{
										FlushResponse(endTime, networkStream);
										throw new EcfCommandException(string.Format(Properties.Resources.EcfConnection_UnexpectedResponse, argString), command.Name, HostName, Port, ServerInfo.ProcessId);
									}

									HandleNewProperty(dataStore, command);
								}
								else if (tableStore == 0x50 || tableStore == 0x60)
								{
									// Data for an unregistered table is skipped, and parsing
									// continues with the next entry.
									if (paramId != _currentProperty.Id)
									{
										DeserializationObject tableObject;
										if (!_parents.TryGetValue(paramId, out tableObject))
										{
											// unknown table - skip over its data
											position += argLength;
											continue;
										}

										_currentProperty = tableObject;
									}

									argString = Encoding.GetString(response, position, argLength);
									position += argLength;

									if (_currentProperty.IsEncrypted())
									{
										argString = _cmdCrypto.Decrypt(argString);
									}

									SetLength(dimCountBuff, argString.Length, 0);
									_currentProperty.SerializedValue.Append(ch);
									_currentProperty.SerializedValue.Append(Connection.Windows1252Encoding.GetString(dimCountBuff));
									_currentProperty.SerializedValue.Append(argString);
								}
								else
								{
									position += argLength;
								}
								break;
							}

							default:
								if ((flagOne & 0x10) == 0x10)
								{
									argLength = GetLengthFromBuffer(response, ref position);
								}
								else
								{
									argLength = response[position++];
								}

								position += argLength;
								break;

							case 0: //value
								switch (dataStore)
								{
									case DataStore.Single:

										// A Single value for a new id finishes the previous
										// property, then continues a remembered string property or
										// starts an untyped one whose text is later ignored.
										if (_currentProperty.Id != paramId)
										{
											//finalize last serialized parameter
											DeserializeProperty(_currentProperty);

											DeserializationProperty property;
											if (!_stringProperties.TryGetValue(paramId, out property))
											{
												property = new DeserializationProperty();
												property.Id = paramId;
											}

											_currentProperty = property;
											_currentProperty.SerializedValue.Clear();
											_currentProperty.IsAppend = true;
										}

										argLength = GetLengthFromBuffer(response, ref position);

										if (_currentProperty.IsEncrypted())
										{
											try
											{
												_currentProperty.SerializedValue.Append(_cmdCrypto.Decrypt(Connection.Windows1252Encoding.GetString(response, position, argLength)));
											}
											catch (FormatException ex)
											{
												FlushResponse(endTime, networkStream);
												var errorPropertyName = _currentProperty.Name;
												if (string.IsNullOrEmpty(errorPropertyName))
												{
													errorPropertyName = string.Format(Properties.Resources.EcfConnection_UnknownPropertyID, _currentProperty.Id);
												}
												throw new EcfCommandException(
													string.Format(Properties.Resources.EcfConnection_UnableToDecryptValue, errorPropertyName),
													command.Name,
													HostName,
													Port,
													ServerInfo.ProcessId,
													ex);
											}
										}
										else
										{
											_currentProperty.SerializedValue.Append(Encoding.GetString(response, position, argLength));
										}

										// For a typed non-primitive value, empty text resets the
										// property, while non-empty text requires a registered
										// value serializer.
										if (_currentProperty.DataType != null && !_currentProperty.IsTypePrimitive())
										{
											if (_currentProperty.SerializedValue.Length == 0)
											{
												ResetProperty(_currentProperty.Parent, _currentProperty.Name, _currentProperty.Id);
											}
											else
											{
												var deserializer = SerializerRegistry.GetValueSerializer(_currentProperty.DataType);
												if (deserializer == null)
												{
													throw new EcfSerializerException(_currentProperty.Name, _currentProperty.DataType, null);
												}
											}
										}

										position += argLength;

										break;

									case DataStore.Array:

										// Array values for an unregistered id are skipped by their
										// length.
										if (_currentProperty.Id != paramId)
										{
											DeserializeProperty(_currentProperty);

											DeserializationObject parent;
											if (_parents.TryGetValue(paramId, out parent))
											{
												_currentProperty = parent;
											}
											else // Parent cannot be found - skip over this array.
											{
												argLength = GetLengthFromBuffer(response, ref position);
												position += argLength;
												break;
											}
										}

										// The flags go before each element so FinalizeResponse's
										// collection serializer sees them.
										_currentProperty.SerializedValue.Append(ch);

										argLength = GetLengthFromBuffer(response, ref position);

										if (_currentProperty.IsEncrypted())
										{
											try
											{
												argString = _cmdCrypto.Decrypt(Connection.Windows1252Encoding.GetString(response, position, argLength));
											}
											catch (FormatException ex)
											{
												FlushResponse(endTime, networkStream);
												var errorPropertyName = _currentProperty.Name;
												if (string.IsNullOrEmpty(errorPropertyName))
												{
													errorPropertyName = string.Format(Properties.Resources.EcfConnection_UnknownPropertyID, paramId);
												}
												throw new EcfCommandException(
													string.Format(Properties.Resources.EcfConnection_UnableToDecryptValue, errorPropertyName),
													command.Name,
													HostName,
													Port,
													ServerInfo.ProcessId,
													ex);
											}

											SetLength(dimCountBuff, argString.Length, 0);
											_currentProperty.SerializedValue.Append(Connection.Windows1252Encoding.GetString(dimCountBuff) + argString);
										}
										else
										{
											// The swapped length bytes are re-encoded to wire
											// order before being appended with the text.
											EndianEncode(response, position - 2, 2);
											_currentProperty.SerializedValue.Append(Encoding.GetString(response, position - 2, argLength + 2)); //append with length
										}

										position += argLength;
										break;


									#region Dictionary Data Store

									case DataStore.Dictionary:

										// Dictionary values for an unregistered id are skipped:
										// first the key with its length byte, then the value with
										// its 2-byte length.
										if (paramId != _currentProperty.Id)
										{
											DeserializeProperty(_currentProperty);

											DeserializationObject parent;
											if (_parents.TryGetValue(paramId, out parent))
											{
												_currentProperty = parent;
											}
											else // Parent cannot be found - skip over this dictionary entry.
											{
												nameLength = response[position] + 1;
												position += nameLength;
												argLength = GetLengthFromBuffer(response, ref position);
												position += argLength;
												break;
											}
										}

										_currentProperty.SerializedValue.Append(ch);

										if (_currentProperty.IsEncrypted())
										{
											nameLength = response[position++];

											try
											{
												argString = _cmdCrypto.Decrypt(Connection.Windows1252Encoding.GetString(response, position, nameLength));
											}
											catch (FormatException ex)
											{
												FlushResponse(endTime, networkStream);
												var errorPropertyName = _currentProperty.Name;
												if (string.IsNullOrEmpty(errorPropertyName))
												{
													errorPropertyName = string.Format(Properties.Resources.EcfConnection_UnknownPropertyID, paramId);
												}
												throw new EcfCommandException(
													string.Format(Properties.Resources.EcfConnection_UnableToDecryptValue, errorPropertyName),
													command.Name,
													HostName,
													Port,
													ServerInfo.ProcessId,
													ex);
											}

											position += nameLength;
											_currentProperty.SerializedValue.Append((char)argString.Length);
											_currentProperty.SerializedValue.Append(argString);
										}
										else
										{
											// The plain key is copied together with its length
											// byte, hence the + 1.
											nameLength = response[position] + 1;
											_currentProperty.SerializedValue.Append(Encoding.GetString(response, position, nameLength));
											position += nameLength;
										}

										argLength = GetLengthFromBuffer(response, ref position);

										if (_currentProperty.IsEncrypted())
										{
											try
											{
												argString = _cmdCrypto.Decrypt(Connection.Windows1252Encoding.GetString(response, position, argLength));
											}
											catch (FormatException ex)
											{
												FlushResponse(endTime, networkStream);
												var errorPropertyName = _currentProperty.Name;
												if (string.IsNullOrEmpty(errorPropertyName))
												{
													errorPropertyName = string.Format(Properties.Resources.EcfConnection_UnknownPropertyID, paramId);
												}
												throw new EcfCommandException(
													string.Format(Properties.Resources.EcfConnection_UnableToDecryptValue, errorPropertyName),
													command.Name,
													HostName,
													Port,
													ServerInfo.ProcessId,
													ex);
											}

											SetLength(dimCountBuff, argString.Length, 0);
											_currentProperty.SerializedValue.Append(Connection.Windows1252Encoding.GetString(dimCountBuff) + argString);
										}
										else
										{
											EndianEncode(response, position - 2, 2);
											_currentProperty.SerializedValue.Append(Encoding.GetString(response, position - 2, argLength + 2)); //append with length
										}

										position += argLength;

										break;

									#endregion

									#region List Data Store

									case DataStore.List:

										// List values for an unregistered id are still parsed,
										// into a new property that is never registered.
										if (paramId != _currentProperty.Id)
										{
											DeserializeProperty(_currentProperty);

											DeserializationObject parent;
											if (_parents.TryGetValue(paramId, out parent))
											{
												_currentProperty = parent;
											}
											else // Parent cannot be found - create new property
											{
												_currentProperty = new DeserializationProperty();
											}
										}

										_currentProperty.SerializedValue.Append(ch);
										_currentProperty.SerializedValue.Append(Connection.Windows1252Encoding.GetString(response, position, 2));
										argLength = GetLengthFromBuffer(response, ref position);

										while (argLength != 0)
										{
											dimCountBuff[0] = response[position];         // preload length
											dimCountBuff[1] = response[position + 1];
											var writePoint = 0;
											// The element length is decoded from a copy, keeping
											// the response bytes in wire order for the plain path.
											argLength = GetLengthFromBuffer(dimCountBuff, ref writePoint);

											if (_currentProperty.IsEncrypted())
											{
												position += 2;

												try
												{
													argString = _cmdCrypto.Decrypt(Connection.Windows1252Encoding.GetString(response, position, argLength));
												}
												catch (FormatException ex)
												{
													FlushResponse(endTime, networkStream);
													var errorPropertyName = _currentProperty.Name;
													if (string.IsNullOrEmpty(errorPropertyName))
													{
														errorPropertyName = string.Format(Properties.Resources.EcfConnection_UnknownPropertyID, paramId);
													}
													throw new EcfCommandException(
														string.Format(Properties.Resources.EcfConnection_UnableToDecryptValue, errorPropertyName),
														command.Name,
														HostName,
														Port,
														ServerInfo.ProcessId,
														ex);
												}

												SetLength(dimCountBuff, argString.Length, 0);
												_currentProperty.SerializedValue.Append(Connection.Windows1252Encoding.GetString(dimCountBuff) + argString);
											}
											else
											{
												_currentProperty.SerializedValue.Append(Connection.Windows1252Encoding.GetString(response, position, 2));
												position += 2;
												_currentProperty.SerializedValue.Append(Encoding.GetString(response, position, argLength));
											}

											position += argLength;
											_currentProperty.SerializedValue.Append(Connection.Windows1252Encoding.GetString(response, position, 2));
											argLength = GetLengthFromBuffer(response, ref position);
										}

										break;

									#endregion

									default:
										FlushResponse(endTime, networkStream);
										throw new EcfCommandException(Properties.Resources.EcfConnection_UnknownDataStore, command.Name, HostName, Port, ServerInfo.ProcessId);
								}

								break;
						}
					}

					break;

				// Returning true tells Execute the response is complete.
				case "F": // "F" is for footer

					// Note that "F" must immediately precede the 0x00 0x00 termination header.
					ReadTerminatingPacket(networkStream);
					isFooter = true;
					HandleFooterPacket(packetLength, response, ref position, ref state, ref pauseMessage);
					break;

				case "E": // "E" is for error packets
					HandleErrorPacket(response, packetLength, position, command, endTime, networkStream);
					break;
			}

			return isFooter;
		}

		/// <summary>
		/// Feeds one packet of a stream command to its delegates. The header calls
		/// RaiseDelegateBegin, each list packet's text goes to RaiseDelegateData, and the footer
		/// calls RaiseDelegateEnd. A delegate returning false halts the read loop; after a halted
		/// data packet, the rest of the response is drained.
		/// </summary>
		private bool BuildStreamResponseFromPacket(int packetLength, byte[] response, StreamCommand command, INetworkStream networkStream, long endTime, ref ProcessState state, ref string pauseMessage)
		{
			string ch;
			int position = 0;
			bool isHalted = false;

			if (packetLength == 0)
			{
				packetLength = GetLengthFromBuffer(response, ref position);
			}

			ch = Connection.Windows1252Encoding.GetString(response, position++, 1);

			switch (ch)
			{
				case "H": // "H" is the packet header - a byte of value 0x01 comes after it.
					//This is a sanity check.
					if (response[position++] != 0x01)
					{
						FlushResponse(endTime, networkStream);
						throw new EcfCommandException(Properties.Resources.EcfConnection_UnknownResponseFormat, command.Name, HostName, Port, ServerInfo.ProcessId);
					}
					// A false return from the begin delegate ends Execute's read loop right after
					// the header.
					isHalted = !command.RaiseDelegateBegin();
					break;

				case "L":
					// streamed data is passed on to the command's delegate
					try
					{
						// The packet length counts the type byte, so the text is everything after
						// it.
						int argLength = packetLength - 1;
						ch = Encoding.GetString(response, position, argLength);
						isHalted = !command.RaiseDelegateData(ch);
						if (isHalted)
						{
							FlushResponse(endTime, networkStream);
						}
					}
					catch (Exception ex)
					{
						FlushResponse(endTime, networkStream);
						throw new EcfCommandException("Error reading streamed data", command.Name, HostName, Port, ServerInfo.ProcessId, ex);
					}
					break;

				case "F": // "F" is for footer - always our last packet!
					// Note that "F" must immediately precede the 0x00 0x00 termination header.
					ReadTerminatingPacket(networkStream);
					// RaiseDelegateEnd runs after the terminator is read and before the footer's
					// chunks are handled.
					command.RaiseDelegateEnd();
					isHalted = true;
					HandleFooterPacket(packetLength, response, ref position, ref state, ref pauseMessage);
					break;

				case "E": // "E" is for error packets
					HandleErrorPacket(response, packetLength, position, command, endTime, networkStream);
					break;
			}

			return isHalted;
		}

		#endregion


		/// <summary>
		/// Wrapper for the RPC paths: PauseGrace is raised right away through its event, while
		/// Paused is reported through isPaused so the caller resends.
		/// </summary>
		private int HandleFooterPacket(int packetLength, byte[] response, ref int i, ref bool isPaused, ref string pauseMessage)
		{
			var proc = ProcessState.Default;
			isPaused = false;
			var ret = HandleFooterPacket(packetLength, response, ref i, ref proc, ref pauseMessage);

			if (proc == ProcessState.PauseGrace)
			{
				HandlePauseGrace(pauseMessage);
			}
			else if (proc == ProcessState.Paused)
			{
				isPaused = true;
			}

			return ret;
		}

		/// <summary>
		/// Reads footer chunks, each a 2-byte length counting its type character and content: R is
		/// performance data, B the new batch id, P a piggyback response, and other types are
		/// ignored. Example: length 4, type 'B', content '123' sets the batch id to '123'. The
		/// piggyback response is handled after all chunks; the return value is the last chunk
		/// length, or the start index when there are none.
		/// </summary>
		private int HandleFooterPacket(int packetLength, byte[] response, ref int i, ref ProcessState state, ref string pauseMessage)
		{
			state = ProcessState.Default;
			pauseMessage = "";

			int ret = i;
			string piggybackResponse = "";

			while (i < packetLength)
			{
				ret = GetLengthFromBuffer(response, ref i);
				var chunkType = Encoding.GetString(response, i++, 1);
				var unit = Encoding.GetString(response, i, ret - 1);
				i += ret - 1;

				switch (chunkType)
				{
					// Performance Statistics
					case "R":
						HandlePerfFooter(unit);
						break;

					// New Batch Id is assigned
					case "B":
						ClientInfo.CurrentBatchId = unit;
						break;

					// PB Response
					case "P":
						piggybackResponse = unit;
						break;
				}

			}

			if (piggybackResponse.Length > 0)
			{
				if (ConnectionWrapper != null)
				{
					// The in-progress counter makes HandlePerfFooter add metrics from nested
					// requests to the current list instead of replacing it.
					ConnectionWrapper.PiggybackInProgress++;
					OnPiggybackResponseReceived(ConnectionWrapper, new PiggybackResponseReceivedEventArgs(piggybackResponse), ref state, ref pauseMessage);
					ConnectionWrapper.PiggybackInProgress--;
				}
				else
				{
					OnPiggybackResponseReceived(null, new PiggybackResponseReceivedEventArgs(piggybackResponse), ref state, ref pauseMessage);
				}
			}

			return ret;
		}

		private void HandlePerfFooter(string value)
		{
			if (ConnectionWrapper == null)
			{
				return;
			}

			// The timer started by the last write is consumed and cleared here.
			_ecfRequestTimer.Stop();

			int ecfTime = (int)_ecfRequestTimer.GetElapsedDurationMs();
			_ecfRequestTimer = null;

			string[] vars = value.Split('\u0001');
			string[] requestParts = vars[0].Split('|');
			string[] benchmarks = requestParts[0].Split('^');
			string[] perfStats;
			string clientGuid = "";
			string command = "";
			string user = "";
			string processId = "";
			int serverTimeMs = 0, serverTimeCpu = 0, serverTimeGlo = 0;
			int clientGuidNextLine = 0, clientGuidSize = 0, clientGuidMods = 0, clientGuidKillRefs = 0,
				clientGuidKillMods = 0, clientguidKillsNotFound = 0, clientGuidServerMSTextMSGloRefs = 0;
			int piggybackServerTimeMs = 0, piggybackServerTimeCpu = 0, piggybackServerTimeGlo = 0;

			if (benchmarks.Length >= 3)
			{
				int.TryParse(benchmarks[0], out serverTimeMs);
				int.TryParse(benchmarks[1], out serverTimeCpu);
				int.TryParse(benchmarks[2], out serverTimeGlo);

				if (requestParts.Length >= 2)
				{
					perfStats = requestParts[1].Split('^');

					if (perfStats.Length >= 3)
					{
						int.TryParse(perfStats[0], out piggybackServerTimeMs);
						int.TryParse(perfStats[1], out piggybackServerTimeCpu);
						int.TryParse(perfStats[2], out piggybackServerTimeGlo);
					}
				}
				else
				{
					piggybackServerTimeMs = serverTimeMs;
					piggybackServerTimeCpu = serverTimeCpu;
					piggybackServerTimeGlo = serverTimeGlo;
				}
			}

			if (vars.Length >= 4)
			{
				perfStats = vars[1].Split('^');

				if (perfStats.Length >= 7)
				{
					int.TryParse(perfStats[0], out clientGuidNextLine);
					int.TryParse(perfStats[1], out clientGuidSize);
					int.TryParse(perfStats[2], out clientGuidMods);
					int.TryParse(perfStats[3], out clientGuidKillRefs);
					int.TryParse(perfStats[4], out clientGuidKillMods);
					int.TryParse(perfStats[5], out clientguidKillsNotFound);
					int.TryParse(perfStats[6], out clientGuidServerMSTextMSGloRefs);

					clientGuid = vars[2];
					command = vars[3];
					user = ConnectionWrapper.UserId;
					if (string.IsNullOrWhiteSpace(user))
						user = "-";
					processId = ServerInfo.ProcessId;
				}
			}

			var serverRequest = new ServerRequest(clientGuid, command, user, processId, serverTimeMs, serverTimeCpu, clientGuidNextLine, clientGuidSize, clientGuidMods, clientGuidKillRefs, clientGuidKillMods, clientguidKillsNotFound, clientGuidServerMSTextMSGloRefs, serverTimeGlo, ecfTime, piggybackServerTimeMs, piggybackServerTimeCpu, piggybackServerTimeGlo);

			// A nested piggyback request adds to the existing list; otherwise the list is replaced
			// so it holds only this request.
			if (ConnectionWrapper.ServerMetricsForLastRequest != null && ConnectionWrapper.PiggybackInProgress > 0)
			{
				ConnectionWrapper.ServerMetricsForLastRequest.Add(serverRequest);
			}
			else
			{
				ConnectionWrapper.ServerMetricsForLastRequest = new List<ServerRequest>();
				ConnectionWrapper.ServerMetricsForLastRequest.Add(serverRequest);
			}
		}

		private void HandlePause(string pauseMessage)
		{
			int length, time;
			string message = Extensions.StringExtensions.Piece(pauseMessage, '\u0006', 2);
			pauseMessage = Extensions.StringExtensions.Piece(pauseMessage, '\u0006', 1);
			pauseMessage = pauseMessage.Substring(1);

			int.TryParse(Extensions.StringExtensions.Piece(message, "^", 1), out length);
			int.TryParse(Extensions.StringExtensions.Piece(message, "^", 2), out time);

			var piggybackResponse = pauseMessage.Split('\u0005');

			//the wrapper can be null if the connection is not bound
			if (ConnectionWrapper == null)
			{
				var exception = new EcfConnectionException("Environment paused.", ClientInfo.ServerHostName, ClientInfo.ServerPort);
				exception.Data["ExceptionReason"] = "15072";
				throw exception;
			}

			// Invoke the custom behavior if one has been provided.
			if (!ConnectionWrapper.OnEnvironmentPaused(piggybackResponse, length, time))
			{
				//Default Behavior - block the calling thread, polling every 2 seconds until the environment is resumed.
				bool isPaused;

				do
				{
					// The calling thread is blocked for the whole pause; the request is resent
					// only after this loop ends.
					Thread.Sleep(2000);

					int tLen, tRemaining;
					isPaused = ConnectionWrapper.EnvironmentIsPaused(out tLen, out tRemaining);
				} while (isPaused);

				ConnectionWrapper.OnEnvironmentResumed();
			}
		}

		/// <summary>
		/// Reached only after OnPiggybackResponseReceived set PauseGrace, which it does only when a
		/// handler is subscribed.
		/// </summary>
		private void HandlePauseGrace(string pauseMessage)
		{
			PiggybackResponseReceived(ConnectionWrapper, new PiggybackResponseReceivedEventArgs(pauseMessage));
		}

		/// <summary>
		/// After a footer the server sends 4 zero bytes, a zero marker and a zero length; anything
		/// else closes the stream. The read uses a fresh end time, not the command's.
		/// </summary>
		private void ReadTerminatingPacket(INetworkStream networkStream)
		{
			byte[] buffer = new byte[4];
			networkStream.Read(buffer, 0, 4, GetEndTime());

			//we should see the termination 0x00 0x00 sequence after the footer packet.
			if (buffer[0] > 0 || buffer[1] > 0 || buffer[2] > 0 || buffer[3] > 0)
			{
				networkStream.Close();
				throw new EcfConnectionException(string.Format(Properties.Resources.EcfConnection_UnexpectedError, "Expected terminating packet after footer packet."), HostName, Port, ServerInfo.ProcessId);
			}
		}

		private void HandleErrorPacket(byte[] response, int packetLength, int startIndex, Command command, long endTime, INetworkStream networkStream)
		{
			var info = Encoding.GetString(response, startIndex, packetLength - 1);
			var infoPieces = info.Split((char)0x01);
            string errorDetail = null;
            int? infoSecond = null;
            string exceptSecond = null;
            
            info = infoPieces[0];

            string codePoint = new string((char)0x02, 1);
            string locPointer = new string((char)0x03, 1);

            for (int i = 1; i < infoPieces.Length; i++)
            {
                if (!string.IsNullOrEmpty(infoPieces[i]))
                {
                    if (infoPieces[i].StartsWith(codePoint))
                    {
                        int codeValue;

                        if (int.TryParse(infoPieces[i].Substring(1), out codeValue))
                        {
                            infoSecond = codeValue;
                        }
                    }
                    else if (infoPieces[i].StartsWith(locPointer))
                    {
                        exceptSecond = infoPieces[i].Substring(1);
                    }
                    else
                    { 
                        errorDetail = infoPieces[i];
                        info = info + " details: " + errorDetail;
                    }

                }
                
            }

			// The remaining response is drained unless the code is -1, which is then dropped; a
			// missing code also drains, since null != -1.
			int? unexpectedErrorCode = infoSecond;
			if (unexpectedErrorCode != -1)
			{
				FlushResponse(endTime, networkStream);
			}
			else
			{
				infoSecond = null;
			}

			// Detail matching a known database error becomes an EcfServerException; everything
			// else becomes an EcfCommandException carrying the code and location.
			if (!string.IsNullOrEmpty(errorDetail) && IsEcfServerException(errorDetail))
			{
				throw new EcfServerException(
					string.Format(Properties.Resources.EcfConnection_ServerFailure, HostName + ":" + Port.ToString(), errorDetail),
					errorDetail,
					HostName,
					Port,
					ServerInfo.ProcessId);
			}

			throw new EcfCommandException(
				string.Format(Properties.Resources.EcfConnection_ErrorPacket, info),
				command == null ? "" : command.Name,
				HostName,
				Port,
				ServerInfo.ProcessId,
				infoPieces[0],
				errorDetail,
                infoSecond,
                exceptSecond);
		}

		/// <summary>
		/// Removes an id and all its descendants from every text map, children first.
		/// </summary>
		private void RemoveChildValues(int paramNumber)
		{
			List<int> parents;

			if (_parentList.TryGetValue(paramNumber, out parents) == true)
			{
				foreach (int cId in parents)
				{
					RemoveChildValues(cId);
				}
			}

			_paramNames.Remove(paramNumber);
			_paramValues.Remove(paramNumber);
			_paramFlags.Remove(paramNumber);
			_parentList.Remove(paramNumber);
		}

		/// <summary>
		/// Resolves the live object that owns a reset property. It walks from parentNum up to the
		/// root through _paramNames and _parentList, then follows the names down from the response
		/// by reflection. Example: id 9 'Inner' under 4 'Outer' under 0 gives the path Outer,
		/// Inner. An unnamed ancestor fails for resets, and a null, generic or array value on the
		/// way returns null.
		/// </summary>
		private object GetParentObject(Command command, int parentNum, bool isReset, long endTime, string propertyName, INetworkStream networkStream)
		{
			object result = command.Response;

			if (parentNum != 0)
			{
				var namesOfProperties = new List<string>();

				while (parentNum != 0)
				{
					string name;

					if (!_paramNames.TryGetValue(parentNum, out name))
					{
						FlushResponse(endTime, networkStream);
						throw new EcfCommandException(
							string.Format(Properties.Resources.EcfConnection_ErrorDuringResetBadParent, propertyName, parentNum),
							command.Name, HostName, Port, ServerInfo.ProcessId);
					}

					if (string.IsNullOrEmpty(name))
					{
						if (isReset)
						{
							FlushResponse(endTime, networkStream);
							throw new EcfCommandException(Properties.Resources.EcfConnection_ErrorDuringResetComplexType, command.Name, HostName, Port, ServerInfo.ProcessId);
						}
						return null;
					}
					namesOfProperties.Add(_paramNames[parentNum]);
					// The parent is found by searching every child list for the current id.
					foreach (int parent in _parentList.Keys)
					{
						if (_parentList[parent].Contains(parentNum))
						{
							parentNum = parent;
							break;
						}
					}
				}

				//walk the path from the root object down
				namesOfProperties.Reverse();

				foreach (string nameOfProp in namesOfProperties)
				{
					if (result == null)
					{
						return null;
					}

					result = result
						.GetType()
						.GetProperty(nameOfProp)
						.GetValue(result, null);

					if (result == null
						|| result.GetType().IsGenericType
						|| result.GetType().IsArray)
					{
						return null;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Drains packets until a zero length so the stream is aligned for the next command,
		/// overwriting _memStream as it goes. A nonzero marker closes the stream and throws.
		/// </summary>
		private void FlushResponse(long endTime, INetworkStream networkStream)
		{
			_memStream.Position = 0L;

			while (true)
			{
				int arrayLength = ReadLengthFromStream(networkStream, endTime, true);

				if (arrayLength > 0)
				{
					//we should not get this - ECF should return an error packet
					byte[] bytes = new byte[arrayLength];
					networkStream.Read(bytes, 0, arrayLength, endTime);
					string info = Encoding.GetString(bytes, 0, arrayLength);
					networkStream.Close();
					throw new EcfConnectionException(string.Format(Properties.Resources.EcfConnection_UnexpectedError, info), HostName, Port, ServerInfo.ProcessId);
				}

				arrayLength = ReadLengthFromStream(networkStream, endTime, true);
				if (arrayLength == 0)
				{
					break;
				}

				networkStream.Read(_memStream, arrayLength, endTime);
				_memStream.SetLength(_memStream.Position); //ToArray after read causes stalled GUI thread
				_memStream.Position = 0L;
			}
		}

		/// <summary>
		/// Local time in 100-nanosecond ticks plus the timeout, at 10,000,000 ticks per second, so
		/// 30 seconds adds 300,000,000.
		/// </summary>
		private long GetEndTime()
		{
			return DateTime.Now.Ticks + (this.ClientInfo.DefaultCommandTimeout * 10000000L);
		}

		/// <summary>
		/// Installs a ready stream and marks the connection Open without any handshake.
		/// </summary>
		internal void SetNetworkStream(INetworkStream stream)
		{
			_streamFromOpen = stream;
			State = ConnectionState.Open;
		}

		/// <summary>
		/// Replaces the ECDH object that GenerateAdditionalClientInfo and ConnectToExistingProcess
		/// would otherwise create.
		/// </summary>
		internal void OverrideKeyExchange(IEECDiffieHellman keyExchange)
		{
			_keyExchange = keyExchange;
		}

		/// <summary>
		/// Replaces the key infrastructure Open would create for EKI.
		/// </summary>
		internal void OverrideKeyInfrastructure(IKeyInfrastructure keyInfrastructure)
		{
			_keyInfrastructure = keyInfrastructure;
		}

		/// <summary>
		/// Replaces the command crypto; outside New mode, ValidateKeyExchange keeps a crypto set
		/// this way.
		/// </summary>
		internal void OverrideStringCrypto(IEDBCommCryptWrapper crypto)
		{
			_cmdCrypto = crypto;
		}

		/// <summary>
		/// Subscribing changes the outgoing requests, whose headers then carry the piggyback flag,
		/// and grace notices are recognized only while a handler exists.
		/// </summary>
		public event EventHandler<PiggybackResponseReceivedEventArgs> PiggybackResponseReceived;

		internal void OnPiggybackResponseReceived(Connection connection, PiggybackResponseReceivedEventArgs e, ref ProcessState state, ref string pauseMessage)
		{
			if (e.Response.StartsWith("zEnvPause"))
			{
				state = ProcessState.Paused;
				pauseMessage = e.Response.Substring(e.Response.IndexOf('\u0005'));
			}
			else if (PiggybackResponseReceived != null)
			{
				//pause grace messages are passed back to the connection wrapper through the event handler
				if (e.Response.StartsWith("zEnvGrace"))
				{
					state = ProcessState.PauseGrace;
					pauseMessage = e.Response;
				}
				else
				{
					PiggybackResponseReceived(connection, e);
				}
			}
		}

		/// <summary>
		/// Releases the buffer, the owned stream and the crypto without sending the close header;
		/// Close is the method that writes it.
		/// </summary>
		public void Dispose()
		{
			if (_memStream != null)
			{
				_memStream.Dispose();
			}
			
			if (_streamFromOpen != null)
			{
				_streamFromOpen.Dispose();
			}

			if (_cmdCrypto != null)
			{
				_cmdCrypto.Dispose();
			}
		}
	}
}
