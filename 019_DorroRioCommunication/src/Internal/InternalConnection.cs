using System;
using System.Security.Permissions;
using System.Text;
using DorroRio.Communication.Configuration;

namespace DorroRio.Communication.Internal
{
    internal abstract class InternalConnection
    {
        /// <summary>
        /// This is the constructor for a connection that has not been opened yet. It starts in the
        /// Closed state, and bytes are not reversed by default.
        /// </summary>
        protected InternalConnection(
            string hostName,
            int port,
            CacheLicensingModel licensingModel,
            string applicationName,
            string workstationId)
        {
            this.ServerInfo = new ServerInfo();

            this.ClientInfo.ServerHostName = hostName;
            this.ClientInfo.ServerPort = port;
            // The client can specify a workstation id to use when they connect.  This will be what
            // is sent to the server if it is set.  Otherwise the default is used. 
            this.ClientInfo.WorkstationId = !string.IsNullOrEmpty(workstationId) ? 
                workstationId : (string)EnvironmentConfiguration.ApplicationConnectionConfiguration.WorkstationId; 
            this.ServerInfo.LicensingModel = licensingModel;

            // The application name always ends up either empty or ending with a colon. For
            // example, "App" becomes "App:".
            if (applicationName != null && applicationName.Length > 0)
            {
                // insert a colon
                if (!applicationName.EndsWith(":"))
                {
                    applicationName += ":";
                }
            }
            else
            {
                // assign to an empty string so we are never null
                applicationName = "";
            }
            this.ServerInfo.ApplicationName = applicationName;

            this.State = ConnectionState.Closed;

            this._endianEncode = new EndianEncodeDelegate(this.DontReverseBytes);
        }

        /// <summary>
        /// This constructor wraps settings that describe a connection which is already open. The
        /// ClientInfo is cloned so that the caller's copy stays separate, and it is validated
        /// before the state is set to Open.
        /// </summary>
        protected InternalConnection(ClientInfo clientInfo)
        {
            this.ServerInfo = new ServerInfo();

            this._clientInfo = clientInfo.Clone();
            this._clientInfo.ValidateProperties(true);

            this._endianEncode = new EndianEncodeDelegate(this.DontReverseBytes);

            this.TimeOpened = DateTime.Now;
            this.State = ConnectionState.Open;
        }

        internal bool Unavailable
        {
            get
            {
                // Both Broken and Closed count as unusable.
                return this.State == ConnectionState.Broken ||
                       this.State == ConnectionState.Closed;
            }
        }

        internal Connection ConnectionWrapper { get; set; }

        /// <summary>
        /// Is this connection instance being pooled?
        /// </summary>
        internal bool IsPooled
        {
            get
            {
                return this.ConnectionPool != null &&
                       this.ConnectionPool.ConnectionManager.PoolingEnabled;
            }
        }

        /// <summary>
        /// Boolean flag to indicate whether this connection is made via the wireless local proxy that is used in CEX.
        /// </summary>
        internal bool ViaWirelessProxy { get; set; }

        internal String WorkstationId
        {
            get
            {
                return this._clientInfo.WorkstationId;
            }

            set
            {
                this._clientInfo.WorkstationId = value; // Property validates no null or empty string
            }
        }

        /// <summary>
        /// Get/Set the bool that determines whether duplicate logins are enabled for this session. The default is false.
        /// </summary>
        internal bool AllowMultipleLogins { get; set; }

        // Supports PPG - Used in Execute
        // Tells Execute whether this is the last command of a longer series of commands, and gives it the 
        // opportunity to revert the state of the connection to before the series of commands started
        internal bool RevertStateNextCommand { get; set; }

        // Supports PPG - used in Execute
        // Tells Execute whether this is the first command of a longer series of commands, and gives it the
        // opportunity to save the state of the connection before making the modifications that are indicated
        // in the commands.  This allows the commands to get to the server, and then once they are complete to revert 
        // the connection back to the way it was before the first command was executed, allowing the connection to be used
        // for a different user later.
        internal bool SaveStateNextCommand { get; set; }

        internal static bool LogNetworkBytes
        {
            get
            {
                try
                {
                    // If the configuration cannot be read, tracing is treated as turned off.
                    if (EnvironmentConfiguration.ApplicationConnectionConfiguration != null)
                    {
                        return EnvironmentConfiguration.ApplicationConnectionConfiguration.NetworkTrafficTracing.Enabled;
                    }
                }
                catch (ConfigurationException)
                {
                    // This scenario should only occur in DR / proxy situations
                    // and in that scenario we want to operate as though it's false.
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the NetworkTrafficLoggingDirectory
        /// </summary>
        internal static string NetworkTrafficLoggingDirectory
        {
            get
            {
                // Unlike LogNetworkBytes, this does not catch configuration errors. Callers only
                // reach it after LogNetworkBytes has returned true.
                return EnvironmentConfiguration.ApplicationConnectionConfiguration.NetworkTrafficTracing.Directory;
            }
        }

        internal Encoding Encoding
        {
            get
            {
                if (_overrideEncoding != null)
                {
                    return _overrideEncoding;
                }
                else
                {
                    return this._clientInfo.Encoding;
                }
            }
            // Setting the encoding updates the override only when one is already active. In that
            // case the new encoding replaces the override and its custom fallback.
            set
            {
                this._clientInfo.Encoding = value;
                if (_overrideEncoding != null)
                {
                    _overrideEncoding = value;
                }
            }
        }

        internal DateTime TimeOpened { get; set; }

        internal DateTime TimeAddedToPool { get; set; }

        internal ConnectionPool ConnectionPool { get; set; }

        internal CommandHistory CommandHistory { get; set; }

        internal string HostName
        {
            get { return this._clientInfo.ServerHostName; }
        }

        internal int Port
        {
            get { return this._clientInfo.ServerPort; }
        }

        protected internal ServerInfo ServerInfo { get; set; }

        internal ClientInfo ClientInfo
        {
            get { return this._clientInfo; }
        }

        /// <summary>
        /// Returns false when the lock is not acquired within the timeout. ExitMonitor must only be
        /// called after this has returned true.
        /// </summary>
        internal bool EnterMonitor(int lockAcquireTimeout)
        {
            return System.Threading.Monitor.TryEnter(this._executeLock, lockAcquireTimeout);
        }

        internal void ExitMonitor()
        {
            // Waiters are pulsed before the lock is released, which requires that this thread
            // holds the lock.
            System.Threading.Monitor.PulseAll(this._executeLock);
            System.Threading.Monitor.Exit(this._executeLock);
        }

        /// <summary>
        /// A pooled connection goes back to its pool instead of closing, so keepDbProcessAlive only
        /// matters for connections without a pool. The command history is cleared in both cases.
        /// </summary>
        internal void Release(Connection connection, bool keepDbProcessAlive)
        {
            if (this.ConnectionPool != null)
            {
                this.ConnectionPool.ReturnToPool(connection);
            }
            else
            {
                this.Close(keepDbProcessAlive);
            }

            if (this.CommandHistory != null)
            {
                this.CommandHistory.Clear();
            }
        }

        internal void EndianEncode(byte[] buffer, long startIndex, long length)
        {
            this._endianEncode(buffer, startIndex, length);
        }

        internal abstract bool BuildBulkRpc(string executingCode, out string result, string instrumentationHeader, bool encrypted, params string[] args);

        internal abstract bool Rpc(string executingcode, out string result, string instrumentationHeader);
	
        protected internal abstract ConnectionState State { get; set; }

        protected internal abstract void Execute(Command command, string instrumentationHeader);

        internal abstract void Open();

        internal abstract void ConnectToExistingProcess();

        internal abstract void Close(bool keepDbProcessAlive);

        protected internal abstract String CheckServerStatus();

        protected internal abstract void SendKeepAlive();

        protected void ReverseBytes(byte[] buffer, long startIndex, long length)
        {
            // The long arguments are narrowed to int, so ranges must fit within the size of an
            // array.
            Array.Reverse(buffer, (int)startIndex, (int)length);
        }

        /// <summary>
        /// This is the default no-op encoder, used when the byte order does not need to change.
        /// </summary>
        protected void DontReverseBytes(byte[] buffer, long startIndex, long endIndex)
        {

        }

        internal void ChangeEncoderFallback(System.Text.EncoderFallback encoderFallback)
        {
            if (encoderFallback == null)
            {
                return;
            }

            // The fallback is applied to a clone, so the shared ClientInfo encoding stays
            // unchanged. RestoreEncoderFallback drops the clone.
            _overrideEncoding = (Encoding)this.Encoding.Clone();
            _overrideEncoding.EncoderFallback = encoderFallback;
        }

        internal void RestoreEncoderFallback()
        {
            _overrideEncoding = null;
        }

        protected EndianEncodeDelegate _endianEncode;
        private Encoding _overrideEncoding;
        private readonly ClientInfo _clientInfo = new ClientInfo();
        private readonly object _executeLock = new object();
    }
}
