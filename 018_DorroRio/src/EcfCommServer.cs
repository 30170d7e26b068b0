/*
 * A COM-visible server object that puts the server interfaces it implements in front of a single
 * Connection. Connect parses the host setting and creates the connection; RPC, TxRPC, BulkRPC,
 * SendControl, Ping and InvokeSpecial then forward work to it. Each call records its outcome in
 * the error fields through SetError or ClearError, and HandleError also reports exceptions to
 * every listener registered through AddListener. Piggyback responses and environment pause events
 * are relayed to the piggyback message manager, and that relay is detached while each SendControl
 * command runs. RemoveState parks an instance in a static table under its State GUID so that
 * ApplyState on another instance can take over its connection and listeners. Members that read the
 * connection without a null check need a successful Connect first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using DorroRio.Communication.Configuration;
using DorroRio.Communication.Interop.Properties;
using EEInterfaces04;

namespace DorroRio.Communication.Interop
{
    [ComVisible(true), Guid("9C8976FE-A83E-429E-9E08-E85F4BAFB9F2"), ProgId("EEEcfServer04.EcfCommServer")]
    public sealed partial class EcfCommServer : EECommServerIface04.IEServer, EECommServerIface04._IEServer,
        EECommServerIface04.IESecureServer, EECommServerIface04._IESecureServer,
        EECommServerIface04.IEEcfServer, EECommServerIface04._IEEcfServer,
        EECommServerIface04.IEPBServer, EECommServerIface04._IEPBServer,
        EEInterfaces04.IEState, EEInterfaces04._IEState,
        EECommServerIface04.IEEcfScpServer,EECommServerIface04._IEEcfScpServer,
        EEInterfaces04.IESecureConn5, EEInterfaces04._IESecureConn5
    {
        /// <summary>
        /// Instances parked by RemoveState, keyed by their State GUID, until ApplyState on another
        /// instance claims one. The table is static and shared by all instances, so every access
        /// locks on the dictionary itself.
        /// </summary>
        static Dictionary<string, EcfCommServer> _commServers = new Dictionary<string,EcfCommServer>();

        #region private vars
        /// <summary>
        /// Field separator for control strings: SendControl splits TIMEZONE requests and replies on
        /// this char, and the string form below joins pause messages in OnEnvironmentPaused and is
        /// exposed through FieldDelimiter.
        /// </summary>
        const char _fieldDelimiter = '\u0005';
        /// <summary>
        /// Comes before the done^total step suffix that OnEnvironmentPaused appends to pause
        /// broadcasts; the string form is exposed through SubfieldDelimiter.
        /// </summary>
        const char _subfieldDelimiter = '\u0006';
        const string _fieldDelimiterString = "\u0005";
        const string _subfieldDelimiterString = "\u0006";
        /// <summary>
        /// _errorString, _errorDetails and _errorCode describe the last call that set or cleared
        /// them: successful RPC, TxRPC and Ping clear them, while failures and unsupported requests
        /// overwrite them.
        /// </summary>
        string _errorString = "";
        string _errorDetails = "";
        /// <summary>
        /// Last listener id handed out. AddListener pre-increments it, so ids start at 1, and an id
        /// freed by RemoveListener is not given out again.
        /// </summary>
        int _callbackCount = 0;
        /// <summary>
        /// Listeners keyed by the id AddListener returned; HandleError calls each of them for every
        /// exception it handles.
        /// </summary>
        Dictionary<int, IEConnectorCallbk> _callbacks = new Dictionary<int, IEConnectorCallbk>();
        /// <summary>
        /// Null until Connect succeeds. It is released and replaced by the next Connect, or
        /// released by Destroy.
        /// </summary>
        Connection _ecfConnection= null;
        ConnectionErrorCode _errorCode = ConnectionErrorCode.NoError;
        string _hostName = "";
        /// <summary>
        /// Workstation id held while there is no connection; Connect copies it into each new
        /// connection.
        /// </summary>
        string _workstationId = "";
        string _challengeString = "";
        bool _trace = false;
        /// <summary>
        /// Used only by the host|port path of Connect, where it goes into EnvironmentConfig, so it
        /// must be set before Connect.
        /// </summary>
        string _fixedKey = "";
        /// <summary>
        /// Receives relayed piggyback and pause messages. It is set through the _IEPBServer
        /// interface and cleared by Destroy; while it is null, incoming messages are dropped.
        /// </summary>
        EEInterfaces04.IEPBMsgManagerPvt _pbMessageManager = null;
        EventHandler<PiggybackResponseReceivedEventArgs> _pbMessageHandler = null;
        /// <summary>
        /// Filled lazily by the State getter and then kept for the life of the instance, unless
        /// CopyCommServer overwrites it.
        /// </summary>
        string _stateGUID = "";
        /// <summary>
        /// Passed into EnvironmentConfig only on the host|port path of Connect.
        /// </summary>
        string _scpServers = "";
        /// <summary>
        /// Reflection handle for the piggyback event on the connection's non-public inner object,
        /// filled by InitPBMsgHandler. Connect resets it to null so the next attach looks the event
        /// up on the new connection.
        /// </summary>
        System.Reflection.EventInfo _pbMessageHandlerEventInfo = null;
        object _internalConnection = null; 
        /// <summary>
        /// True while _pbMessageHandler is subscribed. AddPBMsgHandler and RemovePBMsgHandler check
        /// it so the handler is never added or removed twice.
        /// </summary>
        bool _pbHandlerAttached = false;
        /// <summary>
        /// Read only when Connect takes the host|port path, so DISABLELOCALECHECK has to be sent
        /// through InvokeSpecial before Connect.
        /// </summary>
        bool _disableCultureVerify = false;
        #endregion

        /// <summary>
        /// Creation takes no arguments; the host name, client id, keys and SCP servers are supplied
        /// through members before Connect.
        /// </summary>
        public EcfCommServer()
        {
        }

        #region IEEcfServer Members

        public string ClientInfo
        {
            // Requires a connection created by Connect.
            get { return _ecfConnection.ClientInfo.ToString(); }
        }

        public bool IsConnectedToScp
        {
            get
            {
                // True only when the connection's client info carries a non-empty
                // shared-connection session id; it also requires a connection.
                return !String.IsNullOrEmpty(_ecfConnection.ClientInfo.SharedConnectionSessionId);
            }
        }
        #endregion

        #region IEServer Members

        public bool DBServerActive
        {
            // Executing counts as active, so calls made while another command runs still go
            // through instead of failing with NotConnected.
            get { return ((_ecfConnection != null) && (_ecfConnection.State == ConnectionState.Open || _ecfConnection.State == ConnectionState.Executing)); }
        }

        /// <summary>
        /// Holds either an environment name or the host|port[|tls] form that Connect parses; a
        /// change takes effect at the next Connect.
        /// </summary>
        public string HostName
        {
            get
            {
                return _hostName;
            }
            set
            {
                _hostName = value;
            }
        }

        public string ClientID
        {
            // Once a connection exists it is the source of truth; before that, the value buffered
            // for Connect is returned.
            get
            {
                if (_ecfConnection != null)
                    return _ecfConnection.WorkstationId;
                else
                    return _workstationId;
            }

            set
            {
                bool forceRestart = false;

                // A null id is stored as an empty string.
                if (value == null)
                    value = "";
                else
                {
                    int startI = value.IndexOf('\u0007');
                    if (startI >= 0)
                    {
                        if (((value.Length - 1) > startI) && (value[startI + 1] == '1'))
                            forceRestart = true;

                        value = value.Remove(startI);
                    }
                }

                // forceRestart only has an effect when a connection already exists; before that,
                // only the trimmed id is buffered.
                if (_ecfConnection == null)
                    _workstationId = value;
                else
                    _ecfConnection.SetWorkstationId(value, forceRestart);
            }
        }

        /// <summary>
        /// Returns -1 for a null listener, otherwise the new id. The cast throws
        /// InvalidCastException if the object does not implement IEConnectorCallbk.
        /// </summary>
        public int AddListener(ref object Listener)
        {
            if (Listener == null)
                return -1;

            IEConnectorCallbk callback = (IEConnectorCallbk)Listener;
            _callbacks[++_callbackCount] = callback;
            return _callbackCount;
        }

        public void RemoveListener(ref int ListenerID)
        {
            // An unknown id is ignored, because Dictionary.Remove just returns false.
            _callbacks.Remove(ListenerID);
        }

        public bool Connect(bool ShowProgress)
        {
            // An empty host name fails with MissingParams before any existing connection is
            // touched.
            if (string.IsNullOrEmpty(_hostName) == true)
            {
                SetError(Resources.EcfCommServer_ConnectionFailed, Resources.EcfCommServer_NoHostNameOrEnvironmentID, ConnectionErrorCode.MissingParams);
                return false;
            }
            string hostname = "";
            int port = 0;
            bool usetls = false;
            // Splits "host|port" with an optional third part "1" or a case-insensitive "true" for
            // TLS. For example, "srv|5000|TRUE" gives srv, 5000 and TLS on; "srv|abc" leaves port
            // 0, so the whole string goes down the environment-name path below.
            if (_hostName.Contains("|"))
            {
                var hostnamePort = _hostName.Split('|');
                hostname = hostnamePort[0];
                int.TryParse(hostnamePort[1], out port);
                if (hostnamePort.Length > 2)
                {
                    if (hostnamePort[2] == "1" || hostnamePort[2].ToLower() == "true")
                    {
                        usetls = true;
                    }
                }
            }

            // A reconnect first tears down the old connection: both handlers are detached before
            // Release, and the cached event info is cleared so AddPBMsgHandler resolves the event
            // again on the new connection.
            if (_ecfConnection != null)
            {
                RemovePBMsgHandler();
                _ecfConnection.EnvironmentPauseStatusChanged -= new EventHandler<EnvironmentPausedEventArgs>(OnEnvironmentPaused);
                _ecfConnection.Release();
                _ecfConnection = null;
                _pbMessageHandlerEventInfo = null;
            }

            try
            {
                // A non-zero port selects explicit host and port configuration. Validation
                // failures return before Create runs, which leaves _ecfConnection null.
                if (port != 0)
                {
                    if (string.IsNullOrEmpty(hostname))
                    {
                        SetError(Resources.EcfCommServer_ConnectionFailed, Resources.EcfCommServer_NoHostName, ConnectionErrorCode.MissingParams);
                        return false;
                    }
                    // Rejects parsed values such as -5 or 70000; only 1 to IPEndPoint.MaxPort,
                    // which is 65535, passes.
                    if (port < 1 || port > System.Net.IPEndPoint.MaxPort)
                    {
                        SetError(Resources.EcfCommServer_ConnectionFailed, Resources.EcfCommServer_InvalidPort, ConnectionErrorCode.MissingParams);
                        return false;
                    }

                    ConnectionOptions connOptions 
                    = new ConnectionOptions(
                        new EnvironmentConfig(hostname, port, _fixedKey, Resources.EcfCommServer_FromEpicCommConfig, _scpServers, usetls), CacheLicensingModel.ActiveTimeSlot);

                    connOptions.Shareable = true;
                    connOptions.DisableCultureVerify = _disableCultureVerify;

                    _ecfConnection = Connection.Create(connOptions);
                } 
                else
                {
                    // Without a port, the whole _hostName string goes to Connection.Create
                    // unchanged, so _fixedKey, _scpServers and _disableCultureVerify are not used
                    // on this path.
                    _ecfConnection = Connection.Create(_hostName, "primary", "", true, CacheLicensingModel.ActiveTimeSlot, "");
                }
            }
            catch (Exception ex)
            {
                // Create threw, so _ecfConnection is still null and DBServerActive reports false.
                SetError(String.Format(Resources.EcfCommServer_EcfConnectionToEnvFailed, _hostName),
                    ex.Message, ConnectionErrorCode.ConnectionFailed);
                return false;
            }
            // Subscribed on every new connection and unsubscribed again by the next Connect before
            // Release.
            _ecfConnection.EnvironmentPauseStatusChanged += new EventHandler<EnvironmentPausedEventArgs>(OnEnvironmentPaused);
            
            try
            {
                // Applies the id buffered by ClientID. If the connection rejects it, the new
                // connection is released and Connect fails with MissingStep.
                _ecfConnection.WorkstationId = _workstationId;
            }
            catch (Exception ex)
            {
                _ecfConnection.Release();
                _ecfConnection = null;
                SetError(String.Format(Resources.EcfCommServer_WorkstationIdSetFailed, _workstationId, _hostName),
                    ex.Message, ConnectionErrorCode.MissingStep);
                
                return false;
            }

            // Because Connect cleared the cached event info above, this attaches the piggyback
            // relay to the new connection's inner object.
            AddPBMsgHandler();

            // Success does not call ClearError, so error fields from an earlier failure remain
            // readable.
            return true;
        }

        private void OnEnvironmentPaused(object sender, EnvironmentPausedEventArgs e)
        {
            string pBresponse = e.EnvironmentPaused ? "zEnvPause" : "zEnvResume";

            if (_pbMessageManager != null)
            {
                if (e.EnvironmentPaused)
                {
                    foreach (var s in e.Message)
                    {
                        pBresponse += _fieldDelimiterString + s;
                    }
                    pBresponse += _subfieldDelimiterString + e.StepsDone.ToString() + "^" + e.StepsTotal.ToString();
                }

                _pbMessageManager.AddIncmoingPBMsgForBroadcast(pBresponse);
                _pbMessageManager.BroadcastPBMsg();
                // After the broadcast, the manager's GetReturnValue action supplies what goes back
                // to the connection through e.ReturnValue; with no manager, ReturnValue is left
                // untouched.
                string action = "GetReturnValue";
                object[] actionParams = null;
                e.ReturnValue =
                    ((EEInterfaces04._IEPBMsgManagerPvt)_pbMessageManager).DoAction(ref action, ref actionParams);
            }
        }

        private void OnPiggybackResponseReceived(object sender, PiggybackResponseReceivedEventArgs e)
        {
            // Each piggyback response is queued unchanged and broadcast at once; responses are
            // dropped while no message manager is set.
            if (_pbMessageManager != null)
            {
                _pbMessageManager.AddIncmoingPBMsgForBroadcast(e.Response);
                _pbMessageManager.BroadcastPBMsg();
            }
        }

        public bool BulkRPC(int ConnectionID, string sCommand, ref string sResult, string UserID, bool SuppressConnID)
        {
            // ConnectionID, UserID and SuppressConnID are not used. The final argument is false,
            // where SecureBulkRPC passes true, and the error text written into data is discarded.
            string data = "";
            return BulkRPCPrivate(ref sCommand, ref sResult, ref data, false);
        }

        public bool RPC(int ConnectionID, string sCommand, ref string sResult, string UserID, 
                        bool SuppressConnID)
        {
            // When not connected, sResult is left as the caller passed it; only the exception path
            // below resets it to "".
            if (DBServerActive == false)
            {
                SetError("The connection is not active.", "", ConnectionErrorCode.NotConnected);
                return false;
            }

            try
            {
                // ClearError runs only after Rpc returns, so an exception leaves the error set by
                // HandleError.
                _ecfConnection.Rpc(sCommand, out sResult);
                ClearError();
                return true;
            }
            catch (Exception ex)
            {
                HandleError(ex);
                sResult = "";
                return false;
            }
        }

        private void SetError(string errorString, string errorDetails, ConnectionErrorCode errorCode)
        {
            // This is the only writer of the three error fields, so ErrorCode, ErrorString and
            // ErrorDetails always describe the same event.
            _errorString = errorString;
            _errorDetails = errorDetails;
            _errorCode = errorCode;
        }

        private void ClearError()
        {
            SetError("", "", ConnectionErrorCode.NoError);
        }

        private string HandleError(Exception ex)
        {
            // If it is a command exception deal with it paticularly
            EcfCommandException cex = ex as EcfCommandException;
            // An EcfCommandException sets code MError with its Reason as the error string, and
            // listeners get MServerError. Any other exception sets ConnectionLost with its message
            // in both fields, and listeners get CommError.
            if (cex != null)
                SetError(cex.Reason, ex.Message, ConnectionErrorCode.MError);
            else
                SetError(ex.Message, ex.Message, ConnectionErrorCode.ConnectionLost);

            // Notify all event listeners
            int intErrorCode = (int)_errorCode;
            // The locals are passed by ref and shared across the loop, so a listener that changes
            // them affects the next listener and the returned text, but never _errorCode or
            // _errorDetails.
            string errorDetails = _errorDetails;
            foreach (IEConnectorCallbk callback in _callbacks.Values)
            {
                if (cex != null)
                    callback.MServerError(ref intErrorCode, ref errorDetails);
                else
                    callback.CommError(ref intErrorCode, ref errorDetails);
            }

            return errorDetails;
        }

        public void Destroy()
        {
            // Releases the connection, then empties and drops the listener table and forgets the
            // message manager; the instance should not be used for calls afterwards.
            if (_ecfConnection != null)
            {
                _ecfConnection.Release();
                _ecfConnection = null;
            }

            if (_callbacks != null)
            {
                _callbacks.Clear();
                _callbacks = null;
            }
            _pbMessageManager = null;
        }

        public string DollarJ
        {
            get
            {
                if (_ecfConnection == null)
                    return "";

                string procid = _ecfConnection.ServerInfo.ProcessId;  // this is of the form *.*.*.*-${PID}
                if (string.IsNullOrEmpty(procid) == true)
                    return "";

                int startI = procid.LastIndexOf('-');
                if (startI >= 0)
                    return procid.Substring(startI + 1);

                return procid;
            }
        }

        public bool TxRPC(int ConnectionID, int lMode, string sTxOut, ref string sTxIn, 
                            string UserID, bool SuppressConnID)
        {
            // Unlike RPC, this path also resets sTxIn to "" when the connection is not active.
            if (DBServerActive == false)
            {
                SetError("The connection is not active.", "", ConnectionErrorCode.NotConnected);
                sTxIn = "";
                return false;
            }

            try
            {
                // lMode and sTxOut pass straight through to Connection.TxRpc; ConnectionID, UserID
                // and SuppressConnID are not used.
                _ecfConnection.TxRpc(lMode, sTxOut, out sTxIn);
                ClearError();
                return true;
            }
            catch (Exception ex)
            {
                HandleError(ex);
                sTxIn = "";
                return false;
            }
        }

        public int CmdTimeout
        {
            get
            {
                // Both the getter and the setter need a connection.
                return _ecfConnection.ClientInfo.DefaultCommandTimeout;
            }
            set
            {
                // Zero and negative values are ignored; positive values are written into
                // ClientInfo.DefaultCommandTimeout through reflection.
                if (value > 0)
                    typeof(ClientInfo).GetProperty("DefaultCommandTimeout", typeof(int)).SetValue(_ecfConnection.ClientInfo, value, null);
            }
        }

        public int ErrorCode
        {
            get { return (int)_errorCode; }
        }

        public string ErrorDetails
        {
            get
            {
                return _errorDetails;
            }
            set
            {
                throw new NotImplementedException("The method or operation is not implemented.");
            }
        }

        public string ErrorString
        {
            get { return _errorString; }
        }

        public bool SendControl(string sCtlOut, ref string sCtlIn)
        {
            int startI = sCtlOut.IndexOf(FieldDelimiter);
            string controlFunc = (startI >= 0) ? sCtlOut.Remove(startI) : sCtlOut;

            Command command;
            CommandValue<string> response = new CommandValue<string>();

            try
            {
                // The relay is detached before the command runs and reattached in finally on every
                // path, so piggyback responses arriving during a control command are not passed to
                // the message manager.
                RemovePBMsgHandler();

                switch (controlFunc)
                {
                    case "ACQUIRE":
                        command = new Command("DorroRio.Control.AcqLicense", _ecfConnection, null);
                        command.ResponseType = typeof(CommandValue<string>);
                        command.Response = response;
                        command.Execute();
                        sCtlIn = response.Value;
                        return true;

                    case "RELEASE":
                        command = new Command("DorroRio.Control.RelLicense", _ecfConnection, null);
                        command.ResponseType = typeof(CommandValue<string>);
                        command.Response = response;
                        command.Execute();
                        sCtlIn = response.Value;
                        return true;

                    case "TIMEZONE":
                        command = new Command("DorroRio.Control.SetTimeZone", _ecfConnection, null);
                        command.RequestType = typeof(CommandValue<string>);
                        command.ResponseType = typeof(CommandValue<string>);
                        CommandValue<string> timezone_request = new CommandValue<string>();
                        // Element 1 is the time zone sent to the server. A request without a
                        // delimiter throws IndexOutOfRangeException, which the catch reports as
                        // ConnectionLost.
                        string[] timeSplitArray = sCtlOut.Split(_fieldDelimiter);

                        timezone_request.Value = timeSplitArray[1];

                        command.Request = timezone_request;
                        command.Response = response;
                        command.Execute();
                        sCtlIn = response.Value;

                        // A reply whose first field is "1" carries the accepted zone in field 2.
                        // It is written into ServerInfo.TimeZone through reflection, so
                        // GETTIMEZONE reports it; any other reply is returned without that update.
                        string[] timeZoneResult = sCtlIn.Split(_fieldDelimiter);
                        if ("1" == timeZoneResult[0])
                        {
                            typeof(ServerInfo).GetProperty("TimeZone", typeof(string)).SetValue(_ecfConnection.ServerInfo, timeZoneResult[1], null);
                        }
                        return true;

                    // Shares its name with the pause broadcast built in OnEnvironmentPaused; it
                    // runs the CheckPause control command and returns the raw reply.
                    case "zEnvPause":
                        command = new Command("DorroRio.Control.CheckPause", _ecfConnection, null);
                        command.ResponseType = typeof(CommandValue<string>);
                        command.Response = response;
                        command.Execute();

                        sCtlIn = response.Value;
                        return true;
                }
                SetError("This functionality is not supported by EcfCommServer.", "Consider using another way to achieve this.", ConnectionErrorCode.NotSupported);

                return false;
            }
            catch (Exception ex)
            {
                HandleError(ex);
                sCtlIn = "";
                return false;
            }
            finally
            {
                AddPBMsgHandler();
            }
        }

        public object InvokeSpecial(string Command, object Argument)
        {
            // A non-string argument becomes null. SETCHALLENGESTRING and SETBATCHID then store "",
            // the TryParse cases leave their setting unchanged, and SETUSERID stores null.
            string argStr = Argument as string;

            switch (Command)
            {
                case "LOCAL_ADDR":
                    // LOCAL_ADDR needs a connection; the other cases check for one.
                    return (_ecfConnection.LocalAddress).ToString();

                case "SETCHALLENGESTRING":
                    // Stored on the instance even without a connection and read back through
                    // ChallengeString.
                    _challengeString = argStr ?? "";
                    return null;

                case "SETBATCHID":
                    if (_ecfConnection != null)
                        _ecfConnection.BatchId = argStr ?? "";
                    return null;

                case "SETUSERID":
                    if (_ecfConnection != null)
                        typeof(ClientInfo).GetProperty("LoggedInUserId", typeof(string)).SetValue(_ecfConnection.ClientInfo, argStr, null);
                    return null;

                case "SETSWITCHTOSECUREDUSER":
                    bool switchToSecuredUser;
                    if (_ecfConnection != null)
                        if (bool.TryParse(argStr, out switchToSecuredUser))
                            _ecfConnection.SwitchToSecuredUser = switchToSecuredUser;
                    return null;

                case "GET_REQUEST_METRICS":
                    string metricsStr = "";
                    // Metrics are read only while PiggybackInProgress is 0; otherwise, or with no
                    // connection, "" is returned.
                    if (_ecfConnection != null && _ecfConnection.PiggybackInProgress == 0)
                        metricsStr = _ecfConnection.ServerMetricsForLastRequestToVB();
                    return metricsStr;

                case "SETHSI":
                    int hsi;
                    if (_ecfConnection != null)
                        if (int.TryParse(argStr, out hsi))
                            typeof(ClientInfo).GetProperty("InstrumentationSettings").SetValue(_ecfConnection.ClientInfo, hsi, null);
                    return null;

                case "GETCLIENTINFO":
                    // The same test as IsConnectedToScp: client info text is returned only when a
                    // shared-connection session id is present, and "" otherwise.
                    if (_ecfConnection != null && !string.IsNullOrEmpty(_ecfConnection.ClientInfo.SharedConnectionSessionId) )
                        return _ecfConnection.ClientInfo.ToString();
                    return "";

                case "GETSERVERVERSION":
                    if (_ecfConnection != null)
                        return _ecfConnection.ServerInfo.Version;
                    return null;

                case "DISABLELOCALECHECK":
                    bool disableCultureCheck;
                    // Only stored here; Connect applies it to ConnectionOptions on the host|port
                    // path.
                    if (bool.TryParse(argStr, out disableCultureCheck))
                    {
                        _disableCultureVerify = disableCultureCheck;
                    }
                    return null;

                case "ENCRYPT":
                    return "";
  
                case "DECRYPT":
                    return "";
  
                case "SECRET_KEY":
                    if (_ecfConnection != null)
                        return Convert.ToBase64String(_ecfConnection.ServerInfo.SecretKey);
                    return "";

                case "GETTIMEZONE":
                    if (_ecfConnection != null)
                        return _ecfConnection.ServerInfo.TimeZone;
                    return "";

                case "FIXEDKEY":
                    // Returns the same value as get_FixedKey, which is whatever set_FixedKey last
                    // stored.
                    return get_FixedKey();
            }

            // Handled setter commands return null, whereas an unknown command sets NotSupported
            // and returns a boxed false.
            SetError("This functionality is not supported by EcfCommServer.", "Consider using another way to achieve this.", ConnectionErrorCode.NotSupported);

            return false;
        }

        public int ServerType
        {
            get { return 3; }
        }

        public int MaxString
        {
            get { return 4096; }
        }

        public int MaxStringLength
        {
            get 
            {
                // Before a connection exists, fixed fallbacks are returned here and in
                // MaxPacketLength; afterwards, the server-reported sizes are returned.
                if (_ecfConnection != null)
                    return _ecfConnection.ServerInfo.MaxCacheString;
                return 32000; 
            }
        }

        public int MaxCommandLength
        {
            get { return 32000; }
        }

        public int MaxPacketLength
        {
            get 
            {
                if (_ecfConnection != null)
                    return _ecfConnection.ServerInfo.MaxPacketSize;
                return 8192; 
            }
        }

        public int MaxPiecedStringLength
        {
            get { return 4096; }
        }

        public string FieldDelimiter
        {
            get { return _fieldDelimiterString; }
        }

        public string SubfieldDelimiter
        {
            get { return _subfieldDelimiterString; }
        }

        public string ConnectedEnvironment
        {
            get 
            {
                // The Connected properties all return "" unless DBServerActive is true, meaning
                // Open or Executing.
                if (DBServerActive == false)
                    return "";

                return _ecfConnection.ServerInfo.EnvironmentName;
            }
        }

        public string ConnectedDirectory
        {
            get 
            {
                if (DBServerActive == false)
                    return "";

                return _ecfConnection.ServerInfo.Namespace;
            }
        }

        public string ConnectedManager
        {
            get 
            {
                if (DBServerActive == false)
                    return "";

                return _ecfConnection.ServerInfo.ManagerDir;
            }
        }

        public bool get_Silent()
        {
            return false;
        }

        public void set_Silent(ref bool __p1)
        {
        }

        public string ChallengeString
        {
            get { return _challengeString; }
        }

        public string ConnectionInstant
        {
            get 
            {
                if (_ecfConnection != null)
                    return _ecfConnection.ClientInfo.ConnectionInstant;
                return "";
            }
        }

        public int ConnectStepsCompleted
        {
            get
            {
                // The step count is fixed whenever the connection is active and 0 otherwise; no
                // step tracking happens in this class.
                if (DBServerActive == false)
                    return 0;

                return 13;
            }
        }

        public int Ping(int iTimeout)
        {
            if (DBServerActive == false)
            {
                SetError("The connection is not active.", "", ConnectionErrorCode.NotConnected);
                return 0;
            }

            string dummy;
            try
            {
                // Times one fixed command round trip with Stopwatch. iTimeout is not used, and 0
                // is returned only when the connection is inactive or the call fails.
                Stopwatch timer = new Stopwatch();
                timer.Start();
                _ecfConnection.Rpc("s x=1", out dummy);
                ClearError();
                timer.Stop();
                if (timer.ElapsedMilliseconds == 0)
                {
                    return 1;   // do not return 0 for millisecond resolution. 
                }
                else
                {
                    return (int)timer.ElapsedMilliseconds;
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
                return 0;
            }
        }

        public bool Trace
        {
            get { return _trace; }
            set
            {
                // Only the flag is stored; CopyCommServer carries it to the destination instance.
                if (value == _trace)
                    return;

                _trace = value;
                // Trace changing not supported
            }
        }

        public bool TraceToFile(int What, ref string Filename, string Switches)
        {
            // What 1 or 2 with a non-empty Filename turns on network traffic tracing in a static,
            // non-public configuration read through reflection, with Filename as the directory.
            // Because that configuration is static, the setting applies across the AppDomain, not
            // just to this connection. Any other input changes nothing; Switches is ignored, and
            // true is returned unless reflection throws.
            if (What == 1 || What == 2)
            {
                if (string.IsNullOrEmpty(Filename) == false)
                {
                    ApplicationConnectionConfigurationConfig config =
                        (ApplicationConnectionConfigurationConfig)typeof(EnvironmentConfiguration).GetProperty(
                                "ApplicationConnectionConfiguration",
                                BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null);

                    config.NetworkTrafficTracing.Enabled = true;
                    config.NetworkTrafficTracing.Directory = Filename;
                }
            }

            return true;
        }

        public string Version
        {
            get 
            {
                if (_ecfConnection != null)
                    return _ecfConnection.ServerInfo.Version.Substring(0, _ecfConnection.ServerInfo.Version.IndexOf(".", 2));
                return "";
            }
        }

        public int get_DebugMode()
        {
            return 0;
        }

        public void set_DebugMode(ref int __p1)
        {
        }

        public bool WrapAIT(int ConnectionID, string sCommand, ref string sResult, string UserID, bool SuppressConnID)
        {
            throw new NotSupportedException("Support for the WrapAIT request is no longer available as of Epic 2018");
        }

        public bool ConnectStep(int iStep)
        {
            throw new NotImplementedException("The method or operation is not implemented. ConnectStep");
        }

        public int ConnectSteps
        {
            get
            {
                throw new NotSupportedException("The method or operation is not supported. get-ConnectSteps");
            }
            set
            {
                throw new NotSupportedException("The method or operation is not supported. set-ConnectSteps");
            }
        }

        public bool Disconnect()
        {
            throw new NotImplementedException("The method or operation is not implemented. Disconnect");
        }

        public void Hide()
        {
        }

        public bool LockServer(int ConnectionID)
        {
            throw new NotImplementedException("The method or operation is not implemented. LockServer");
        }

        public string LoginPrompt
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public int LoginTimeout
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public int NumberOfSteps
        {
            get
            {
                throw new NotSupportedException("The method or operation is not supported. get-NumberOfSteps");
            }
            set
            {
                throw new NotSupportedException("The method or operation is not supported. set-NumberOfSteps");
            }
        }

        public string Password
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public string PasswordPrompt
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public string RPCResult
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public void ServerClosed()
        {
            throw new NotImplementedException("The method or operation is not implemented. ServerClosed");
        }

        public void Show()
        {
        }

        public string TerminalType
        {
            get
            {
                return "TCP";
            }
            set
            {
            }
        }

        public int TickCount
        {
            get
            {
                throw new NotSupportedException("The method or operation is not supported. get-TickCount");
            }
        }

        public bool UnlockServer()
        {
            throw new NotImplementedException("The method or operation is not implemented. UnlockServer");
        }

        public string Username
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        
        #endregion //IEServer Members

        #region Explicit Prop/Meth Defs for Split Interfaces
 
        object EECommServerIface04._IEPBServer.DoAction(ref string Action, ref object[] Param)
        {
            return null;
        }
 
        bool EECommServerIface04._IEPBServer.PBEnabled
        {
            // The value is ignored; relaying depends only on whether a message manager has been
            // set.
            set 
            {
            }            
        }

        void EECommServerIface04._IEPBServer.set_PBMsgManagerPvt(ref EEInterfaces04.IEPBMsgManagerPvt value)
        {
            // Until this is called, OnPiggybackResponseReceived and OnEnvironmentPaused do
            // nothing.
            _pbMessageManager = value;
        }

        #endregion // Explicit Prop/Meth Defs for Split Interfaces 

        #region IESecureConn4

        public int AuthenticationType
        {
            get
            {
                return 1;
            }
        }

        public string get_FixedKey()
        {
            return _fixedKey;
        }

        public void set_FixedKey(ref string value)
        {
            // Must be called before Connect for the key to reach EnvironmentConfig.
            _fixedKey = value;
        }

        #endregion
 

        #region IEState Members
        public bool ApplyState(string State, [Optional] ref Int32 ErrorCode, [Optional] ref string ErrorString, [Optional] ref string ErrorDetails)
        {
            EcfCommServer tempECFCommServer = null;

            // The parked instance is removed under the lock, so only one ApplyState call can claim
            // a given state.
            lock (_commServers)
            {
                if (_commServers.TryGetValue(State, out tempECFCommServer ))
                {
                    _commServers.Remove(State);
                }
            }

            // An unknown or already-claimed state returns ErrorCode 1 and the messages through the
            // ref parameters, and this instance is left unchanged.
            if (tempECFCommServer == null)
            {
                ErrorCode = 1;
                ErrorString = "Error occurred in EcfCommServer_IEState_ApplyState";
                ErrorDetails = "EcfCommServer failed to obtain a Connection object for state : " + State;
                return false;
            }

            // This instance takes over the parked one's connection, listeners, settings and GUID,
            // but keeps its own error fields.
            CopyCommServer(tempECFCommServer, this);

            return true;
        }

        public void RemoveState(ref string State)
        {
            // The GUID is handed back through State. Calling this twice without an ApplyState in
            // between makes Dictionary.Add throw ArgumentException, because the key is already
            // present.
            State = this.State;

            lock (_commServers)
            {
                _commServers.Add(State, this);
            }
        }

        public string State
        {
            get 
            {
                // Created on first read and reused afterwards, so RemoveState and later reads see
                // the same GUID.
                if (_stateGUID.Length == 0)
                {
                    _stateGUID = Guid.NewGuid().ToString();
                }

                return _stateGUID;
            }
        }

        
        #endregion

        #region IEEcfScpServer Members

        public void set_ScpServers(ref string value)
        {
            // Only read by the host|port path of Connect, so it must be set beforehand.
            _scpServers = value;
        }

        public void set_ServerDiscoveryUrl(ref string value)
        {
        }

        #endregion
        #region IESecureServer Members
 
        public bool SecureBulkRPC(ref string Data, ref string Result, ref string ErrorDesc)
        {
            // Same path as BulkRPC but with the flag set to true; ErrorDesc is passed through by
            // ref.
            return BulkRPCPrivate(ref Data, ref Result, ref ErrorDesc, true);
        }
        #endregion // IESecureServer Members 
        #region Private Methods
        /// <summary>
        /// Fields are shared by reference, not duplicated, so both instances use the same
        /// connection and callbacks. Release the source only through the destination. The culture,
        /// SCP and piggyback-handler fields are not copied; an attached piggyback relay moves from
        /// the source to the destination.
        /// </summary>
        private static void CopyCommServer(EcfCommServer source, EcfCommServer destination)
        {
            // _pbHandlerAttached and the reflection fields are not copied; the block below moves
            // the relay explicitly.
            destination._callbackCount       = source._callbackCount;
            destination._callbacks           = source._callbacks;
            destination._challengeString      = source._challengeString ;
            destination._ecfConnection       = source._ecfConnection; 
            destination._hostName            = source._hostName; 
            destination._fixedKey            = source._fixedKey;
            destination._pbMessageManager     = source._pbMessageManager ;
            destination._stateGUID           = source._stateGUID; 
            destination._trace               = source._trace; 
            destination._workstationId       = source._workstationId;

            if (source._pbHandlerAttached)
            {
                // Detaching from the source means the shared message manager does not get each
                // piggyback response from both instances.
                source.RemovePBMsgHandler();
                destination.AddPBMsgHandler();
            }
        }

        private void InitPBMsgHandler()
        {
            // Requires a non-null _ecfConnection. AddPBMsgHandler and RemovePBMsgHandler call this
            // lazily whenever the event info is null.
            _pbMessageHandler = OnPiggybackResponseReceived;
            // The piggyback event sits on a non-public inner connection, so it is found through
            // reflection. It is cached per instance until Connect replaces the connection.
            var prop = typeof(Connection).GetProperty("InternalConnection",
                BindingFlags.Instance | BindingFlags.NonPublic);
            _internalConnection = prop.GetValue(_ecfConnection, null);
            _pbMessageHandlerEventInfo = _internalConnection.GetType().GetEvent("PiggybackResponseReceived",
                BindingFlags.Instance | BindingFlags.Public); 
        }

        private void AddPBMsgHandler()
        {
            if (_pbMessageHandlerEventInfo == null)
            {
                InitPBMsgHandler();
            }
            // The flag makes a second call a no-op, so Connect, SendControl's finally block and
            // CopyCommServer can all call this without subscribing twice.
            if (!_pbHandlerAttached)
            {
                _pbMessageHandlerEventInfo.AddEventHandler(_internalConnection, _pbMessageHandler);
                _pbHandlerAttached = true;
            }
        }

        private void RemovePBMsgHandler()
        {
            if (_pbMessageHandlerEventInfo == null)
            {
                InitPBMsgHandler();
            }
            // Detaching only when attached lets SendControl and Connect call this unconditionally.
            if (_pbHandlerAttached)   
            {
                _pbMessageHandlerEventInfo.RemoveEventHandler(_internalConnection, _pbMessageHandler);
                _pbHandlerAttached = false;
            }
        }
 
        #endregion //Private Methods

    }
}
