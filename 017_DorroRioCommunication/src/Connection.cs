using System;
using System.Collections.Generic;
using System.Text;
using DorroRio.Communication.Properties;
using System.ComponentModel;
using System.Net;
using System.Threading;
using System.Security.Principal;
using DorroRio.Security;
using DorroRio.Security.KeyExchange;
using DorroRio.Communication.Configuration;

namespace DorroRio.Communication
{
    public class Connection : IDisposable
    {
        private readonly Internal.InternalConnection _connection;
        private Timer _keepAliveTimer;
        private int _keepAliveInterval;

        internal static readonly Encoding Windows1252Encoding = Extensions.EncodingHelper.GetEncoding(1252);
        internal static readonly Encoding UTF8Encoding = Encoding.UTF8;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string ApplicationPersistentShared = "PersistentShared:";

        //If a connection doesn't receive a timeout exception during environment pause, treat it as an EcfConnectionException
        public static readonly string TreatTimeoutDuringEnvironmentPauseAsECFExceptionDataKey = "TreatTimeoutAsECFException";

        //internal because users shouldn't be directly instantiating connection objects.
        internal Connection(Internal.InternalConnection connection)
        {
            _connection = connection;
            // This back-reference lets OpenAndWrap find and reuse the wrapper.
            _connection.ConnectionWrapper = this;
        }

        private bool Released { get; set; }

        //We need this because there are other libraries reusing the connection
        //and they need access to this object.
        internal Internal.InternalConnection InternalConnection
        {
            get { return _connection; }
        }

        internal CommandHistory CommandHistory
        {
            get
            {
                return _connection.CommandHistory;
            }
            set
            {
                _connection.CommandHistory = value;
            }
        }

        public ConnectionState State
        {
            get
            {
                // After release the state is Closed whatever the internal connection reports.
                if (Released)
                    return ConnectionState.Closed;

                return _connection.State;
            }
        }

        /// <summary>
        /// Returns true if this connection object is executing a command in the current thread, false otherwise.
        /// If we can't acquire the monitor without waiting this method will also return false, because another thread
        /// may be executing a command.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool IsExecutingInCurrentThread
        {
            get
            {
                //If the connection is null or released, this connection can't be executing in the current thread.
                if (_connection == null || Released)
                    return false;

                // This unlocked read is only a hint. A result of true is confirmed below under the
                // monitor.
                bool executionStatus = (_connection.State == ConnectionState.Executing);

                //If we're in some sort of executing state then we need to test if we do or don't own the monitor, meaning it's
                //being executed in the current thread or another thread respectively.
                if (executionStatus == true)
                {
                    // A zero timeout never waits. Failing to get the monitor means another holder
                    // has it, so this thread cannot be the one executing and false is returned.
                    if (_connection.EnterMonitor(0) == false)
                        return false;

                    // The state is read again under the monitor because it may have changed since
                    // the first read. The monitor is released right after.
                    executionStatus = (_connection.State == ConnectionState.Executing);
                    _connection.ExitMonitor();
                }

                return executionStatus;
            }
        }

        /// <summary>
        /// The properties of the ECF server to which this connection object is connected.
        /// </summary>
        public ServerInfo ServerInfo { get { return _connection.ServerInfo; } }

        /// <summary>
        /// Contextual information associated with this connection object.
        /// </summary>
        public ClientInfo ClientInfo { get { return _connection.ClientInfo; } }

        /// <summary>
        /// The address of the client.
        /// </summary>
        public IPAddress LocalAddress
        {
            // A null address is reported as NetUtility.NoneAddress, never as null.
            get { return _connection.ClientInfo.LocalAddress ?? NetUtility.NoneAddress; }
            internal set { _connection.ClientInfo.LocalAddress = value; }
        }

        /// <summary>
        /// The address of the server.
        /// </summary>
        public IPAddress RemoteAddress
        {
            get { return _connection.ClientInfo.RemoteAddress ?? NetUtility.NoneAddress; }
            internal set { _connection.ClientInfo.RemoteAddress = value; }
        }

        // If you are trying to access the BatchID then change category to ECF APPLICATION
        // If changing the batchID use the OpenBatch and CloseBatch functions

        /// <summary>
        /// Server batch ID to use for the next database transaction.
        /// </summary>
        public String BatchId
        {
            // A null id is reported as the empty string.
            get { return _connection.ClientInfo.CurrentBatchId ?? ""; }
            set { _connection.ClientInfo.CurrentBatchId = value; }
        }

        /// <summary>
        /// Server metrics for the last database request sent to the ECF for this connection.
        /// </summary>
        public List<ServerRequest> ServerMetricsForLastRequest { get; internal set; }

        /// <summary>
        /// Returns the server request metrics for the last request to the connection formetted for VB.
        /// </summary>
        /// <returns>The server request metricsserver formatted for VB.</returns>
        public string ServerMetricsForLastRequestToVB()
        {
            StringBuilder vbResult = new StringBuilder();
            int totalGref = 0;
            int totalBlockReads = 0;
            int totalDbTime = 0;
            int totalServerRequests = 0;

            int totalECFNetworkTime = 0;

            int totalWorkflowEventGref = 0;
            int totalWorkflowEventBlockReads = 0;
            int totalWorkflowEventDbTime = 0;

            // While a piggyback is in progress, or when no metrics have been stored, the loop is
            // skipped and the result is eight zeros, "0^0^0^0^0^0^0^0".
            if (ServerMetricsForLastRequest != null && PiggybackInProgress == 0)
            {
                foreach (ServerRequest request in ServerMetricsForLastRequest)
                {
                    totalGref += request.ServerMetrics.GREF;
                    totalBlockReads += request.ServerMetrics.BlockReads;
                    totalDbTime += request.ServerMetrics.DBTime;
                    totalServerRequests++;
                    totalECFNetworkTime += request.ServerMetrics.ECFNetworkTime;

                    totalWorkflowEventGref += request.ServerMetrics.WorkflowEventGREF;
                    totalWorkflowEventBlockReads += request.ServerMetrics.WorkflowEventBlockReads;
                    totalWorkflowEventDbTime += request.ServerMetrics.WorkflowEventDBTime;

                    // Every request is counted in the totals, but only requests with a tag add a
                    // detail section.
                    if (!String.IsNullOrEmpty(request.Tag))
                        vbResult.Append('\x0001').Append(request.ToVB());
                }
            }

            // The order of this list is the output format: GREF, block reads, DB time, request
            // count, ECF network time, then the three workflow-event totals. Two requests with
            // GREF 3 and 5 give a leading "8^" and a fourth piece of 2.
            List<int> serverInfo = new List<int>() { totalGref, totalBlockReads, totalDbTime, totalServerRequests, totalECFNetworkTime, totalWorkflowEventGref, totalWorkflowEventBlockReads, totalWorkflowEventDbTime};
            // The totals are inserted at the front after the loop. The result is the '^'-joined
            // totals followed by zero or more sections, each starting with character 1.
            vbResult.Insert(0, String.Join('^'.ToString(), serverInfo));
            return vbResult.ToString();
        }

        /// <summary>
        /// Set to 1 if a server method requests the server to piggyback the next action with other requests, belonging to the same Request Metric, sent to the ECF via a seperate request.(Piggyback enables the running system from returning more than 32KB.)  Is referenced by EGUTIL1, EGUTIL3.  Also used when the ECF needs to make multiple command calls to the server as part of the same command's payload.  
        /// </summary>
        public int PiggybackInProgress { get; internal set; }

        /// <summary>
        /// The current user code.
        /// </summary>
        public String UserId
        {
            // A null user id is reported as "".
            get { return ClientInfo.LoggedInUserId ?? ""; }
            set
            {
                // Changing the user through this property requires AllowMultipleLogins, and throws
                // otherwise.
                if (!_connection.AllowMultipleLogins)
                    throw new InvalidOperationException(Resources.Connection_UnableToChangeUserId);

                SetUserId(value, false);
            }
        }

        //NEVER make this public, because it can be used to bypass the need to re-encrypt the user's password with
        //  their new workstation's encryption key when changing users.
        internal void SetUserId(string newUserId, bool isBackgroundUser)
        {
            ClientInfo.LoggedInUserId = newUserId;
            ClientInfo.IsBackgroundUser = isBackgroundUser;
        }

        public bool SwitchToSecuredUser
        {
            get { return _connection.ClientInfo.SwitchToSecuredUser; }
            set { _connection.ClientInfo.SwitchToSecuredUser = value; }
        }

        /// <summary>
        /// The identifier of the workstation for the connection.
        /// </summary>
        public String WorkstationId
        {
            get { return _connection.WorkstationId; }
            set { SetWorkstationId(value, false); }
        }

        /// <summary>
        /// Use UpdateTimeZone to change the time zone for the ECF client and server.
        /// </summary>
        /// <param name="timeZone">The new time zone that will be applied to this client (and the the ECF server).</param>
        public void UpdateTimeZone(string timeZone)
        {
            // Updates only the copies held by ServerInfo and ClientInfo. No command is sent here.
            _connection.ServerInfo.TimeZone = timeZone;
            _connection.ClientInfo.TimeZone = timeZone;
        }

        /// <summary>
        /// Gets whether the connection is going through a wireless proxy.
        /// </summary>
        public bool ViaWirelessProxy
        {
            get { return _connection.ViaWirelessProxy; }
        }

        internal bool KeepAliveTimerEnabled { get; set; }

        /// <summary>Instantiates a Connection object to the Primary connection for the specified logical environment.</summary>
        /// <param name="logicalEnvironmentName">The logical environment name.</param>
        /// <param name="licensingModel">The cache licensing model for this connection.</param>
        public static Connection Create(string logicalEnvironmentName, CacheLicensingModel licensingModel)
        {
            // Defaults: the "primary" connection type, no behavior override, no shared process,
            // and application name "ECF".
            return Create(logicalEnvironmentName, "primary", null, false, licensingModel, "ECF");
        }

        /// <summary>Instantiates a Connection object to the Primary connection for the specified logical environment.</summary>
        /// <param name="logicalEnvironmentName">The logical environment name.</param>
        /// <param name="licensingModel">The cache licensing model for this connection.</param>
        /// <param name="applicationName">The server application name for this connection.  Aside from using the value
        /// to test for ApplicationPersistentShared, both the client and server software ignore this value.</param>
        public static Connection Create(string logicalEnvironmentName, CacheLicensingModel licensingModel, string applicationName)
        {
            return Create(logicalEnvironmentName, "primary", null, false, licensingModel, applicationName);
        }

        /// <summary>Instantiates a Connection object to the specified connection type for the specified logical environment.</summary>
        /// <param name="logicalEnvironmentName">The logical environment name.</param>
        /// <param name="connectionType">The type of connection.</param>
        [Obsolete("Please use a Connection.Create(ConnectionOptions connectionOptions).")]
        public static Connection Create(string logicalEnvironmentName, ConnectionTypes connectionType)
        {
            // The obsolete overloads default to CacheLicensingModel.Background.
            return Create(logicalEnvironmentName, connectionType.ToString(), null, false, CacheLicensingModel.Background, "ECF");
        }

        /// <summary>Instantiates a Connection object to the specified connection type for the specified logical environment.</summary>
        /// <param name="logicalEnvironmentName">The logical environment name.</param>
        /// <param name="connectionType">The type of connection.</param>
        /// <param name="licensingModel">The cache licensing model for this connection.</param>
        public static Connection Create(string logicalEnvironmentName, ConnectionTypes connectionType, CacheLicensingModel licensingModel)
        {
            return Create(logicalEnvironmentName, connectionType.ToString(), null, false, licensingModel, "ECF");
        }

        /// <summary>Instantiates a Connection object to the specified connection type for the specified logical environment.</summary>
        /// <param name="logicalEnvironmentName">The logical environment name.</param>
        /// <param name="connectionType">The type of connection.</param>
        /// <param name="licensingModel">The cache licensing model for this connection.</param>
        /// <param name="applicationName">The server application name for this connection.  Aside from using the value
        /// to test for ApplicationPersistentShared, both the client and server software ignore this value.</param>
        public static Connection Create(string logicalEnvironmentName, ConnectionTypes connectionType, CacheLicensingModel licensingModel, string applicationName)
        {
            return Create(logicalEnvironmentName, connectionType.ToString(), null, false, licensingModel, applicationName);
        }

        /// <summary>Instantiates a Connection object to the specified connection type for the specified logical environment.</summary>
        /// <param name="logicalEnvironmentName">The logical environment name.</param>
        /// <param name="connectionType">The type of connection.</param>
        /// <param name="behaviorConfiguration">The default behavior configuration name to use for this connection.</param>
        /// <param name="licensingModel">The cache licensing model for this connection.</param>
        public static Connection Create(string logicalEnvironmentName, ConnectionTypes connectionType, string behaviorConfiguration, CacheLicensingModel licensingModel)
        {
            return Create(logicalEnvironmentName, connectionType.ToString(), behaviorConfiguration, false, licensingModel, "ECF");
        }

        /// <summary>Instantiates a Connection object to the specified connection type for the specified logical environment.</summary>
        /// <param name="logicalEnvironmentName">The logical environment name.</param>
        /// <param name="connectionType">The type of connection.</param>
        /// <param name="behaviorConfiguration">The default behavior configuration name to use for this connection.</param>
        /// <param name="licensingModel">The cache licensing model for this connection.</param>
        /// <param name="applicationName">The server application name for this connection.  Aside from using the value
        /// to test for ApplicationPersistentShared, both the client and server software ignore this value.</param>
        public static Connection Create(string logicalEnvironmentName, ConnectionTypes connectionType, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
        {
            return Create(logicalEnvironmentName, connectionType.ToString(), behaviorConfiguration, false, licensingModel, applicationName);
        }

        /// <summary>Instantiates a Connection object to the specified functional type for the specified logical environment.</summary>
        /// <param name="logicalEnvironmentName">The logical environment name.</param>
        /// <param name="functionalType">The extended functional type (connection name) from the logical environment configuration.</param>
        [Obsolete("Please use a Connection.Create(ConnectionOptions connectionOptions)")]
        public static Connection Create(string logicalEnvironmentName, string functionalType)
        {
            return Create(logicalEnvironmentName, functionalType, null, false, CacheLicensingModel.Background, "ECF");
        }

        /// <summary>Instantiates a Connection object to the specified functional type for the specified logical environment.</summary>
        /// <param name="logicalEnvironmentName">The logical environment name.</param>
        /// <param name="functionalType">The extended functional type (connection name) from the logical environment configuration.</param>
        /// <param name="licensingModel">The cache licensing model for this connection.</param>
        public static Connection Create(string logicalEnvironmentName, string functionalType, CacheLicensingModel licensingModel)
        {
            return Create(logicalEnvironmentName, functionalType, null, false, licensingModel, "ECF");
        }

        /// <summary>Instantiates a Connection object to the specified functional type for the specified logical environment.</summary>
        /// <param name="logicalEnvironmentName">The logical environment name.</param>
        /// <param name="functionalType">The extended functional type (connection name) from the logical environment configuration.</param>
        /// <param name="licensingModel">The cache licensing model for this connection.</param>
        /// <param name="applicationName">The server application name for this connection.  Aside from using the value
        /// to test for ApplicationPersistentShared, both the client and server software ignore this value.</param>
        public static Connection Create(string logicalEnvironmentName, string functionalType, CacheLicensingModel licensingModel, string applicationName)
        {
            return Create(logicalEnvironmentName, functionalType, null, false, licensingModel, applicationName);
        }

        /// <summary>Instantiates a Connection object to the specified functional type for the specified logical environment.</summary>
        /// <param name="logicalEnvironmentName">The logical environment name.</param>
        /// <param name="functionalType">The extended functional type (connection name) from the logical environment configuration.</param>
        /// <param name="behaviorConfiguration">The default behavior configuration name to use for this connection.</param>
        /// <param name="licensingModel">The cache licensing model for this connection.</param>
        public static Connection Create(string logicalEnvironmentName, string functionalType, string behaviorConfiguration, CacheLicensingModel licensingModel)
        {
            return Create(logicalEnvironmentName, functionalType, behaviorConfiguration, false, licensingModel, "ECF");
        }

        /// <summary>Instantiates a Connection object to the specified functional type for the specified logical environment.</summary>
        /// <param name="logicalEnvironmentName">The logical environment name.</param>
        /// <param name="functionalType">The extended functional type (connection name) from the logical environment configuration.</param>
        /// <param name="behaviorConfiguration">The default behavior configuration name to use for this connection.</param>
        /// <param name="licensingModel">The cache licensing model for this connection.</param>
        /// <param name="applicationName">The server application name for this connection.  Aside from using the value
        /// to test for ApplicationPersistentShared, both the client and server software ignore this value.</param>
        public static Connection Create(string logicalEnvironmentName, string functionalType, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
        {
            return Create(logicalEnvironmentName, functionalType, behaviorConfiguration, false, licensingModel, applicationName);
        }

        /// <summary>Instantiates a Connection object to the specified functional type for the specified logical environment.</summary>
        /// <param name="logicalEnvironmentName">The logical environment name.</param>
        /// <param name="functionalType">The extended functional type (connection name) from the logical environment configuration.</param>
        /// <param name="behaviorConfiguration">The default behavior configuration name to use for this connection.</param>
        /// <param name="connShare">Boolean value that indicates whether or not the new connection should share the same database process as the current connection.</param>
        /// <param name="licensingModel">The cache licensing model for this connection.</param>
        public static Connection Create(string logicalEnvironmentName, string functionalType, string behaviorConfiguration, bool connShare, CacheLicensingModel licensingModel)
        {
            return Create(logicalEnvironmentName, functionalType, behaviorConfiguration, connShare, licensingModel, "ECF");
        }

        /// <summary>Instantiates a Connection object to the specified functional type for the specified logical environment.</summary>
        /// <param name="logicalEnvironmentName">The logical environment name.</param>
        /// <param name="functionalType">The extended functional type (connection name) from the logical environment configuration.</param>
        /// <param name="behaviorConfiguration">The default behavior configuration name to use for this connection.</param>
        /// <param name="connShare">Boolean value that indicates whether or not the new connection should share the same database process as the current connection.</param>
        /// <param name="licensingModel">The cache licensing model for this connection.</param>
        /// <param name="applicationName">The server application name for this connection.  Aside from using the value
        /// to test for ApplicationPersistentShared, both the client and server software ignore this value.</param>
        public static Connection Create(string logicalEnvironmentName, string functionalType, string behaviorConfiguration, bool connShare, CacheLicensingModel licensingModel, string applicationName)
        {
            EnvironmentConfig configuration = GetConnectionConfiguration(logicalEnvironmentName, functionalType);
            Internal.InternalConnection internalConnection = Internal.InternalConnectionFactory.CreateInternalConnection(configuration, behaviorConfiguration, connShare, licensingModel, applicationName);
            // Overloads that look up a logical environment always validate the workstation.
            return OpenAndWrap(internalConnection, true);
        }

        /// <summary>Instantiates a Connection object using the specified configuration values.</summary>
        /// <param name="connectionConfiguration">The connection configuration values.</param>
        /// <param name="behaviorConfiguration">The default behavior configuration name to use for this connection.</param>
        /// <param name="connShare">Boolean value that indicates whether or not the new connection should share the same database process as the current connection.</param>
        /// <param name="licensingModel">The cache licensing model for this connection.</param>
        /// <param name="applicationName">The server application name for this connection.  Aside from using the value
        /// to test for ApplicationPersistentShared, both the client and server software ignore this value.</param>
        public static Connection Create(EnvironmentConfig connectionConfiguration, string behaviorConfiguration, bool connShare, CacheLicensingModel licensingModel, string applicationName)
        {
            Internal.InternalConnection internalConnection = Internal.InternalConnectionFactory.CreateInternalConnection(connectionConfiguration, behaviorConfiguration, connShare, licensingModel, applicationName);
            // Opens without workstation validation, unlike the overloads that look up a logical
            // environment.
            return OpenAndWrap(internalConnection, false);
        }

        public static Connection Create(ConnectionOptions connectionOptions)
        {
            EnvironmentConfig configuration = connectionOptions.EnvironmentConfiguration;
            bool validateWorkstationId = false;
            // The workstation is validated only when the configuration is looked up by environment
            // name. A configuration supplied by the caller is used without validation.
            if (configuration == null)
            {
                configuration = GetConnectionConfiguration(connectionOptions.EnvironmentName, connectionOptions.Type.ToString());
                validateWorkstationId = true;
            }

            Internal.InternalConnection internalConnection = Internal.InternalConnectionFactory.CreateInternalConnection(configuration, connectionOptions);
            return OpenAndWrap(internalConnection, validateWorkstationId, connectionOptions);
        }

        /// <summary>Returns a ConnectionConfiguration object for the specificed logical environment and functional type.</summary>
        /// <param name="environmentName">The name of the logical environment to use.</param>
        /// <param name="functionalType">The extended functional type (connection name) from the logical environment configuration.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static EnvironmentConfig GetConnectionConfiguration(string environmentName, string functionalType)
        {
            // When unit testing, we just use the overriden configuration. We don't use the form based off of logical environment configuration
            if (UnitTestEnvironmentConfig != null)
                return UnitTestEnvironmentConfig;

            // These checks come after the unit-test override, so null names are accepted while the
            // override is set.
            if (environmentName == null)
                throw new ArgumentNullException("environmentName");
            if (functionalType == null)
                throw new ArgumentNullException("functionalType");

            LogicalEnvironmentConfig logicalEnvironment;
            // Names are lower-cased with the current culture before the lookup.
            if (!EnvironmentConfiguration.LogicalEnvironments.TryGetValue(environmentName.ToLower(), out logicalEnvironment))
                throw new ConfigurationException(string.Format(Resources.Connection_UnableToLocateLogicalEnvironment, environmentName), "15014");

            if (!logicalEnvironment.Enabled)
                throw new ConfigurationException(string.Format(Resources.Connection_LogicalEnvironmentIsDisabled, logicalEnvironment.Id), "15017");

            EnvironmentConfig connectionConfiguration;
            // An unknown functional type falls back to the primary connection instead of failing.
            // Only a missing primary throws 15020.
            if (!logicalEnvironment.ConnectionConfigurations.TryGetValue(functionalType.ToLower(), out connectionConfiguration))
            {
                if (!logicalEnvironment.ConnectionConfigurations.TryGetValue("primary", out connectionConfiguration))
                    throw new ConfigurationException("No primary connection defined for the logical environment " + logicalEnvironment.Id + ".", "15020");
            }

            return connectionConfiguration;
        }

        public static Connection Create(Connection brokenConnection)
        {
            if (brokenConnection == null)
                throw new ArgumentNullException("brokenConnection");

            // The cast requires an EcfConnection, and any other internal connection type throws
            // InvalidCastException.
            Internal.EcfConnection innerConnection = (Internal.EcfConnection)brokenConnection.InternalConnection;
            // The replacement never shares the database process. It keeps the configuration,
            // behavior override, licensing model and application name.
            Internal.EcfConnection replacementInnerConnection = new Internal.EcfConnection(innerConnection.ConnectionConfiguration, innerConnection.DefaultBehaviorOverrideName, false, innerConnection.ServerInfo.LicensingModel, innerConnection.ServerInfo.ApplicationName);
            replacementInnerConnection.ConnectionPool = innerConnection.ConnectionPool;
            replacementInnerConnection.WorkstationId = innerConnection.WorkstationId;
            // The copied workstation id is validated again on the new connection.
            return OpenAndWrap(replacementInnerConnection, true);
        }

        internal static Connection OpenAndWrap(Internal.InternalConnection internalConnection, bool validateWorkstationId)
        {
            return OpenAndWrap(internalConnection, validateWorkstationId, null);
        }

        internal static Connection OpenAndWrap(Internal.InternalConnection internalConnection, bool validateWorkstationId, ConnectionOptions connectionOptions)
        {
            // The timestamp is taken before opening, so it includes connection setup.
            internalConnection.TimeOpened = DateTime.Now;

            // Establish the connection
            try
            {
                internalConnection.Open();
            }
            catch (Exception ex)
            {
                // A failed open is closed before the exception leaves this method. Outside unit
                // tests the error is wrapped with the host, the port and reason 15189.
                internalConnection.Close(false);
                Internal.EcfConnection.RethrowAssertInconclusiveIfUnitTest(ex);

                throw new EcfConnectionException(string.Format(Resources.Connection_UnableToConnectToServer, internalConnection.HostName, internalConnection.Port) + " " + ex.Message, internalConnection.HostName, internalConnection.Port, ex, "15189");
            }

            // The constructor registers each wrapper on its internal connection, so an existing
            // wrapper is reused instead of creating a second one.
            Connection connection = internalConnection.ConnectionWrapper;
            if (connection == null)
                connection = new Connection(internalConnection);


            // Finish setting up the connection
            try
            {
                // The pause handler is attached before workstation validation so that a pause
                // during validation reaches it.
                if (connectionOptions != null && connectionOptions.EnvironmentPauseStatusChangedEventHandler != null)
                    connection.EnvironmentPauseStatusChanged += connectionOptions.EnvironmentPauseStatusChangedEventHandler;

                // Validate the workstation identifer
                if (validateWorkstationId)
                    connection.WorkstationId = internalConnection.WorkstationId;

                // Inform client code of the new connection
                OnOpened(connection, new ConnectionOpenedEventArgs());
            }
            catch
            {
                // Any failure during setup, including a rejected workstation or an exception from
                // an Opened handler, closes the internal connection before the exception
                // propagates.
                internalConnection.Close(false);
                throw;
            }
            // The keep-alive timer starts only after setup succeeds, so a failed open leaves no
            // timer behind.
            connection.InitializeKeepAliveTimer();

            return connection;
        }

        /// <summary>
        /// Establishes a Connection object to an existing database process using the connection information in the specified ClientInfo.
        /// </summary>
        /// <param name="clientInfo">The ClientInfo from the connection you wish to reuse.</param>
        public static Connection Reuse(ClientInfo clientInfo)
        {
            Internal.InternalConnection internalConnection = Internal.InternalConnectionFactory.CreateInternalConnection(clientInfo);
            // Attaches to an existing database process. Unlike Create, this runs no workstation
            // validation and does not raise Opened.
            internalConnection.ConnectToExistingProcess();
            Connection connection = new Connection(internalConnection);

            connection.InitializeKeepAliveTimer();

            return connection;
        }

        /// <summary>
        /// Sets the workstationId for the current connection.
        /// </summary>
        /// <param name="workstation">The workstation for which to set the connection's workstationId.
        /// Can be null.</param>
        public void SetWorkstationId(string workstation, bool skipNameLookup)
        {
            // Null is sent as an empty name. That fails validation with reason 15140 unless the
            // server still returns an id.
            if (workstation == null)
                workstation = "";

            // The stored value is the id returned by the server, not the input.
            _connection.WorkstationId = ValidateWorkstation(workstation, skipNameLookup);
        }

        private string ValidateWorkstation(string workstation, bool skipNameLookup)
        {
            string wsId;

            // New command into standard ECF client validation service
            Command<Internal.CommandObjects.ValidateWorkstationRequest, Internal.CommandObjects.ValidateWorkstationResponse> cmd = new Command<Internal.CommandObjects.ValidateWorkstationRequest, Internal.CommandObjects.ValidateWorkstationResponse>("DorroRio.Control.ValidateWorkstationId");
            cmd.Request = new Internal.CommandObjects.ValidateWorkstationRequest();
            cmd.Request.wsName = workstation;
            cmd.Request.IsIdentifier = skipNameLookup;

            // Goes through this class's Execute, so the lock, the keep-alive pause and the
            // exception events apply to validation too.
            Execute(cmd);

            wsId = cmd.Response.wsId;

            // An empty id means the server rejected the workstation. The connection is marked
            // Broken before the throw so it cannot be reused.
            if (string.IsNullOrEmpty(wsId))
            {
                _connection.State = ConnectionState.Broken;

                string exceptionMessage;
                string exceptionReason;
                // Reason codes: 15140 for an empty name with no server message, 15143 for a named
                // workstation with no server message, and 15149 when the server supplied a
                // message, which is used as is.
                if (string.IsNullOrEmpty(cmd.Response.errorMessage))
                {
                    if (string.IsNullOrEmpty(workstation))
                    {
                        exceptionMessage = string.Format(Resources.Connection_NullWorkstationNotAllowed, _connection.HostName);
                        exceptionReason = "15140";
                    }
                    else
                    {
                        exceptionMessage = string.Format(Resources.Connection_UnableToValidateWorkstation, workstation, _connection.HostName);
                        exceptionReason = "15143";
                    }
                }
                else
                {
                    exceptionMessage = cmd.Response.errorMessage;
                    exceptionReason = "15149";
                }
                throw new EcfConnectionException(exceptionMessage, _connection.HostName, _connection.Port, _connection.ServerInfo.ProcessId, exceptionReason);
            }

            // Each of the three private global names is overwritten only when the server returns a
            // non-empty value. An empty value keeps the current one.
            string temporaryPPG = cmd.Response.TemporaryPPG;
            if (!(string.IsNullOrEmpty(temporaryPPG)))
            {
                _connection.ServerInfo.ProcessPrivateGlobal = temporaryPPG;
            }
            string scratchPPG = cmd.Response.ScratchPPG;
            if (!(string.IsNullOrEmpty(scratchPPG)))
            {
                _connection.ServerInfo.ScratchPrivateGlobal = scratchPPG;
            }
            string auditPPG = cmd.Response.AuditPPG;
            if (!(string.IsNullOrEmpty(auditPPG)))
            {
                _connection.ServerInfo.AuditPrivateGlobal = auditPPG;
            }

            // These two flags are always overwritten from the response.
            _connection.ServerInfo.IsReadOnly = cmd.Response.IsReadOnly;
            _connection.ServerInfo.UsePrivateFeatureGlobal = cmd.Response.UsePrivateFeatureGlobal;

            return wsId;
        }

        /// <summary>
        /// Gets the character(s) to use to delimit a string for an RPC or BulkRpc function.
        /// </summary>
        /// <param name="number">The location in the string that requires a delimiting character.</param>
        public static string GetBulkDelimiter(int number)
        {
            // Normalises any input into the range 1 to 960 before splitting it. Non-positive
            // values are raised in steps of 960, so -5 becomes 955 and 0 becomes 960. The loop
            // runs once for every 960 below 1, so very negative inputs take proportionally longer.
            for (; number < 1; number = number + 960)
            {
            }

            // Values above 960 wrap back into 1..960 with the same period, so 961 and 1921 both
            // become 1.
            if (number > 960)
                number = ((number - 1) % 960) + 1;

            // div is 0..11 and mod is 1..80, which splits the position into groups of 80. For 1
            // this gives div 0 and mod 1, for 81 div 1 and mod 1, and for 960 div 11 and mod 80.
            int div = (number - 1) / 80;
            int mod = ((number - 1) % 80) + 1;

            char[] delim;
            // Positions 1..80 produce a two-character delimiter and 81..960 a three-character one,
            // and both start with character 7. Worked values: 1 yields codes 7, 47; 81 yields 7,
            // 36, 47; 960 yields 7, 46, 126. Each delimiter is distinct within one 960-position
            // cycle.
            if (div > 0)
                delim = new char[] { (char)7, (char)(div + 34 + 1), (char)(mod + 45 + 1) };
            else
                delim = new char[] { (char)7, (char)(mod + 45 + 1) };

            return new string(delim);
        }

        /// <summary>
        /// Triggered at the level of the ConnectionManager when a command exception occurs.
        /// </summary>
        public static event EventHandler<CommandExceptionOccurredEventArgs> CommandExceptionOccurred;
        // Returns true if the exception was handled
        internal static bool OnCommandExceptionOccurred(Connection connection, CommandExceptionOccurredEventArgs e)
        {
            // With no subscribers, or if none sets Handled, the exception counts as unhandled.
            if (CommandExceptionOccurred != null)
            {
                CommandExceptionOccurred(connection, e);
                if (e.Handled)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Triggered at the level of the ConnectionManager when a new connection is opened, if the event handler accepts the new connection.
        /// </summary>
        public static event EventHandler<ConnectionOpenedEventArgs> Opened;
        internal static void OnOpened(Connection sender, ConnectionOpenedEventArgs e)
        {
            // Opened handlers run only for a connection that is Open.
            if (sender.State != ConnectionState.Open)
                return;

            if (Opened != null)
            {
                Opened(sender, e);

                // A handler may close or break the connection, and in that case the save-state
                // flag is not set.
                if (sender.State != ConnectionState.Open)
                    return;
            }

            // We always save state on the first command
            sender.InternalConnection.SaveStateNextCommand = true;
        }

        /// <summary>
        /// Triggered at the level of the ConnectionManager when a soon-to-be-closed connection is being closed, allowing
        /// code to disallow the connection from being closed.
        /// </summary>
        public static event EventHandler<ConnectionClosingEventArgs> Closing;
        internal static void OnClosing(Connection sender, ConnectionClosingEventArgs e)
        {
            if (Closing != null)
                Closing(sender, e);
        }

        /// <summary>
        /// Triggered at the level of the ConnectionManager when a connection has been closed.
        /// </summary>
        public static event EventHandler<ConnectionClosedEventArgs> Closed;
        internal static void OnClosed(Connection sender, ConnectionClosedEventArgs e)
        {
            if (Closed != null)
                Closed(sender, e);
        }

        /// <summary>
        /// Triggered at the level of the ConnectionManager before a thread waits to enter the lock monitor.
        /// </summary>
        public static event EventHandler<ConnectionLockWaitStartedEventArgs> LockWaitStarted;

        /// <summary>
        /// Triggered at the level of the ConnectionManager after a thread completes waiting to enter the lock monitor.
        /// </summary>
        public static event EventHandler<ConnectionLockWaitEndedEventArgs> LockWaitEnded;

        /// <summary>
        /// Gets or sets the delegate that is executed when communication with the server is started and a
        /// HookExistsForCommunicationStartedEvent flag is set to true.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static event EventHandler<CommunicationStartedEventArgs> StaticCommunicationStarted;

        /// <summary>
        /// Gets or sets the delegate that is executed when communication with the server is started and a
        /// HookExistsForCommunicationStartedEvent flag is set to true.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public event EventHandler<CommunicationStartedEventArgs> CommunicationStarted;

        private bool HasCommunicationStartedHandler()
        {
            return CommunicationStarted != null || StaticCommunicationStarted != null;
        }

        private void OnCommunicationStarted(Connection sender, CommunicationStartedEventArgs args, out string instrumentationHeader)
        {
            // Starts as null so that no header is sent when there are no handlers. The static
            // handler runs first, and the header sent is whatever the args hold after the last
            // handler has run.
            instrumentationHeader = null;
            if (StaticCommunicationStarted != null)
            {
                StaticCommunicationStarted(sender, args);
                instrumentationHeader = args.InstrumentationHeader;
            }

            if (CommunicationStarted != null)
            {
                CommunicationStarted(this, args);
                instrumentationHeader = args.InstrumentationHeader;
            }
        }

        private bool HasCommunicationEndedHandler()
        {
            return CommunicationEnded != null || StaticCommunicationEnded != null;
        }
        
        /// <summary>
        /// Gets or sets the delegate that is executed when communication with the server is ended and a
        /// HookExistsForCommunicationEndedEvent flag is set to true.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static event EventHandler StaticCommunicationEnded;

        /// <summary>
        /// Gets or sets the delegate that is executed when communication with the server is ended and a
        /// HookExistsForCommunicationEndedEvent flag is set to true.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public event EventHandler CommunicationEnded;

        private void OnCommunicationEnded(Connection sender, CommunicationEndedEventArgs args)
        {
            if (StaticCommunicationEnded != null)
                StaticCommunicationEnded(sender, args);

            if (CommunicationEnded != null)
                CommunicationEnded(sender, args);
        }

        public enum PauseResponse
        {
            Handled,
            Break,
            NoPauseScreen,
        }

        public event EventHandler<EnvironmentPausedEventArgs> EnvironmentPauseStatusChanged;
        /// <summary>
        /// Returns true if the pause is handled, false otherwise
        /// </summary>
        internal bool OnEnvironmentPaused(string[] pauseMessage, int stepsDone, int stepsTotal)
        {
            bool pauseWasHandled = false;
            EnvironmentPausedEventArgs args = new EnvironmentPausedEventArgs(pauseMessage, stepsDone, stepsTotal);
            if (EnvironmentPauseStatusChanged != null)
            {
                EnvironmentPauseStatusChanged(this, args);
                // A null or blank return value means no decision, and the pause is reported as
                // unhandled.
                if (args.ReturnValue != null && !string.IsNullOrEmpty(args.ReturnValue.ToString()))
                {
                    // Handlers may return either a PauseResponse or its name as a string.
                    // Enum.Parse is case-sensitive here and throws ArgumentException for a name
                    // that is not a member.
                    PauseResponse pauseResponse = args.ReturnValue as PauseResponse? ?? (PauseResponse)Enum.Parse(typeof(PauseResponse), args.ReturnValue.ToString());
                    // NoPauseScreen has no case, so it falls through and the method returns false,
                    // the same as no answer.
                    switch (pauseResponse)
                    {
                        case PauseResponse.Handled:
                            pauseWasHandled = true;
                            break;
                        case PauseResponse.Break:
                            // Break aborts the current operation by throwing a connection
                            // exception that carries reason 15072 in its data.
                            EcfConnectionException exception = new EcfConnectionException("Environment paused.", ClientInfo.ServerHostName, ClientInfo.ServerPort);
                            exception.Data["ExceptionReason"] = "15072";
                            throw exception;
                    }
                }
            }

            return pauseWasHandled;
        }

        internal void OnEnvironmentResumed()
        {
            if (EnvironmentPauseStatusChanged != null)
                EnvironmentPauseStatusChanged(this, new EnvironmentPausedEventArgs());
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler<BeforeConnectionCloseEventArgs> BeforeClose;
        private bool OnBeforeClose()
        {
            // With no subscriber the close always proceeds.
            if (BeforeClose != null)
            {
                // A BeforeClose subscriber is supported only on a connection that shares its
                // database process and whose application name equals ApplicationPersistentShared.
                // On any other connection, having a subscriber makes Release throw.
                if (ClientInfo.ConnShareOnDB && ServerInfo.ApplicationName == ApplicationPersistentShared)
                {
                    BeforeConnectionCloseEventArgs args = new BeforeConnectionCloseEventArgs();
                    BeforeClose(this, args);
                    // A vetoed close keeps the connection in use, so the keep-alive timer is
                    // rebuilt if Dispose already removed it. Otherwise the kept connection would
                    // get no idle pings.
                    if (args.Disallow && _keepAliveTimer == null)
                    {
                        InitializeKeepAliveTimer();
                    }
                    return !args.Disallow;
                }
                else
                {
                    throw new InvalidOperationException(Resources.Connection_EventNotSupported);
                }
            }
            else
            {
                return true;
            }
        }

        // Executes a Command, with exception handling
        internal void Execute(Command command)
        {
            Execute(command, -1);
        }

        // Executes a Command, with exception handling
        internal bool Execute(Command command, int lockAcquireTimeout)
        {
            // Pool disposal and release are checked before waiting for the lock, so a dead
            // connection fails at once instead of queuing.
            ValidateConnectionState();

            bool lockAcquired = false;
            try
            {
                // If the lock is not obtained within lockAcquireTimeout milliseconds, the command
                // does not run and false is returned. True means the command ran, or it failed
                // with an exception that a handler marked as handled.
                TryEnterConnectionMonitor(lockAcquireTimeout, out lockAcquired);
                if (!lockAcquired)
                {
                    // EnterMonitor returned false, indicating a failure to acquire the lock.
                    // Returning out of the try block here will exit the lock, and because the lockAcquired
                    // parameter was initialized to false, the calling code will receive false as a return value.
                    return false;
                }

                bool communicationEndTriggered = false;
                try
                {
                    // The keep-alive timer is paused for the whole exchange and restarted in the
                    // finally, so the idle interval counts from the end of the last command.
                    DisableKeepAliveTimer();

                    string instrumentationHeader = null;
                    // Event args are built only when someone is listening.
                    if (HasCommunicationStartedHandler())
                    {
                        CommunicationStartedEventArgs communicationArgs = new CommunicationStartedEventArgs(command);
                        OnCommunicationStarted(this, communicationArgs, out instrumentationHeader);
                    }

                    _connection.Execute(command, instrumentationHeader);
                    if (HasCommunicationEndedHandler())
                    {
                        // Need to mark this method as already execting the CommunicationEnded
                        // if the ResponseFactory throws an exception.
                        communicationEndTriggered = true;
                        CommunicationEndedEventArgs communicationEndedEventArgs = new CommunicationEndedEventArgs(command);
                        OnCommunicationEnded(this, communicationEndedEventArgs);
                    }
                }
                catch (Exception ex)
                {
                    CommandExceptionOccurredEventArgs exceptionEventArgs = CreateCommandExceptionOccurredEventArgs(ex, command);
                    // Once CommunicationEnded has run, a later failure is treated as non-fatal.
                    // The connection returns to Open rather than Broken, and no Closed event is
                    // raised.
                    if (communicationEndTriggered)
                    {
                        // We don't want to call the CommunicationEnded event again if the 
                        // ResponseFactory throws an exception.
                        exceptionEventArgs.IsFatal = false;
                    }
                    // The exception is swallowed only if a CommandExceptionOccurred handler set
                    // Handled. Otherwise the original exception is rethrown with its stack intact.
                    if (!RaiseCommandExceptionOccurred(exceptionEventArgs))
                        throw;
                }
                finally
                {
                    EnableKeepAliveTimer();
                }
            }
            finally
            {
                // The monitor is released only if this call acquired it. The keep-alive timer has
                // already been re-enabled by the inner finally.
                if (lockAcquired)
                    _connection.ExitMonitor();
            }

            return true;
        }

        private void ValidateConnectionState()
        {
            // A disposed connection pool makes its connections unusable even if they were never
            // released.
            if (_connection.ConnectionPool != null && _connection.ConnectionPool.Disposed)
                throw new InvalidOperationException(Resources.Connection_ClosedDueToConnectionManagerDisposed);

            if (Released)
                throw new InvalidOperationException(Resources.Connection_HasBeenReleased);
        }

        /// <summary>
        /// Notify the server that this connection object is being released and clean up the associated ECF server resources.
        /// </summary>
        public void Release()
        {
            Release(false);
        }

        /// <summary>
        /// Notify the server that this connection object is being released and clean up the associated ECF server resources.
        /// </summary>
        public void Release(bool keepDbProcessAlive)
        {
            Release(keepDbProcessAlive, false);
        }

        internal void Release(bool keepDbProcessAlive, bool skipResettingWorkstationId)
        {
            // Once released, further calls do nothing.
            if (Released)
                return;

            if (_connection == null)
            {
                Released = true;
                return;
            }
            bool lockAcquired = false;
            try
            {
                try
                {
                    // This sits in its own try so that the finally below still runs the close path
                    // if acquiring the monitor throws. -1 is the same timeout the default Execute
                    // overload passes.
                    TryEnterConnectionMonitor(-1, out lockAcquired);
                }
                finally
                {
                    // Released is checked again because another thread may have finished releasing
                    // while this one waited. Released is set only when the close was not vetoed,
                    // so a vetoed connection stays usable and can be released later.
                    if (!Released && OnBeforeClose())
                    {
                        // The timer is stopped before the internal release so that no keep-alive
                        // fires against a connection being torn down.
                        DisableKeepAliveTimer();
                        _connection.Release(this, keepDbProcessAlive, skipResettingWorkstationId);
                        Released = true;
                    }
                }
            }
            finally
            {
                if (lockAcquired)
                    _connection.ExitMonitor();
            }
        }

        /// <summary>
        /// Queries the server to get the current running status.
        /// </summary>
        /// <returns>The current server status ("OK" or an error condition).</returns>
        internal string CheckServerStatus()
        {
            bool lockAcquired = false;
            try
            {
                TryEnterConnectionMonitor(-1, out lockAcquired);
                // When the lock is unavailable this does not throw, and the caller gets a status
                // string instead.
                if (!lockAcquired)
                {
                    // We weren't able to acquire the lock on the client, so there is a problem with our conenction.  We should wait for a signal from
                    // the watchdog thread/server instead of continuing to poll endlessly.
                    return "UNABLE-TO-ACQUIRE-CONNECTION";
                }
                try
                {
                    DisableKeepAliveTimer();

                    // A connection already flagged unavailable reports SERVER-DOWN without
                    // contacting the server.
                    if (_connection.Unavailable)
                        return "SERVER-DOWN";

                    string serverStatus = _connection.CheckServerStatus();
                    return serverStatus;
                }
                catch (EcfCommandException ecfException)
                {
                    return "ERROR-FROM-SERVER:" + ecfException.AdditionalDetail;
                }
                catch (EcfConnectionException)
                {
                    //If we can't create a connection then return with server down...
                    Connection statusConnection;
                    try
                    {
                        // A connection failure is confirmed on a separate replacement connection.
                        // If even that cannot be created, the server is reported down.
                        statusConnection = Create(this);
                    }
                    catch (Exception)
                    {
                        return "SERVER-DOWN";
                    }

                    //We created a connection so try to query the status...
                    try
                    {
                        return statusConnection._connection.CheckServerStatus();
                    }
                    catch (Exception ex)
                    {
                        return "ERROR-CHECKING-STATUS:" + ex.ToString();
                    }
                    finally
                    {
                        // The temporary connection is always released, however the query ended.
                        statusConnection.Release();
                    }
                }
                finally
                {
                    EnableKeepAliveTimer();
                }
            }
            finally
            {
                if (lockAcquired)
                    _connection.ExitMonitor();
            }
        }

        /// <summary>
        /// Creates a new command from this connection object.
        /// </summary>
        /// <param name="commandName">The name of the command to create.</param>
        /// <param name="responseType">The expected type of the command response.</param>
        /// <returns>The command.</returns>
        public Command CreateCommand(string commandName, Type responseType)
        {
            return new Command(commandName, this, responseType);
        }

        /// <summary>
        /// Creates a new command from this connection object.
        /// </summary>
        /// <param name="commandName">The name of the command to create.</param>
        /// <param name="responseObject">The expected type of the command response.</param>
        /// <returns>The command.</returns>
        public Command CreateCommand(string commandName, object responseObject)
        {
            return new Command(commandName, this, responseObject);
        }

        /// <summary>
        /// Executes a RPC.
        /// </summary>
        /// <param name="inputString">The command to send to the server for evaluation.</param>
        /// <param name="result">The output from the call or the error detail text.</param>
        [Obsolete("RPC is not secure. Please use BuildBulkRpc.")]
        public void Rpc(string inputString, out string result)
        {
            Rpc(inputString, -1, out result);
        }

        /// <summary>
        /// Executes a RPC.
        /// </summary>
        /// <param name="inputString">The command to send to the server for evaluation.</param>
        /// <param name="lockAcquireTimeout">The number of milliseconds to lock the monitor on the connection object.</param>
        /// <param name="result">The output from the call or the error detail text.</param>
        [Obsolete("RPC is not secure. Please use BuildBulkRpc.")]
        public bool Rpc(string inputString, int lockAcquireTimeout, out string result)
        {
            ValidateConnectionState();

            // The length check runs before locking and compares the character count against
            // MaxPacketSize.
            if (inputString.Length > _connection.ServerInfo.MaxPacketSize)
                throw new ArgumentException(string.Format(Resources.Connection_RpcCommandLength, inputString.Length.ToString(), _connection.ServerInfo.MaxPacketSize.ToString()));

            result = "";

            bool lockAcquired = false;
            try
            {
                TryEnterConnectionMonitor(lockAcquireTimeout, out lockAcquired);
                if (!lockAcquired)
                {
                    // EnterMonitor returned false, indicating a failure to acquire the lock.
                    // Returning out of the try block here will exit the lock, and because the lockAcquired
                    // parameter was initialized to false, the calling code will receive false as a return value.
                    return false;
                }

                bool communicationEndTriggered = false;
                try
                {
                    DisableKeepAliveTimer();

                    string instrumentationHeader = null;
                    if (HasCommunicationStartedHandler())
                    {
                        CommunicationStartedEventArgs communicationArgs = new CommunicationStartedEventArgs(inputString, CommunicationStartedEventArgs.CommunicationType.RPC);
                        OnCommunicationStarted(this, communicationArgs, out instrumentationHeader);

                    }
                    // Characters 1 and 2 in the input become CR and LF before sending, and the
                    // result gets the same conversion afterwards.
                    _connection.Rpc(C1C2toC13C10(inputString), out result, instrumentationHeader);
                    if (HasCommunicationEndedHandler())
                    {
                        // Need to mark this method as already execting the CommunicationEnded
                        // if the ResponseFactory throws an exception.
                        communicationEndTriggered = true;
                        CommunicationEndedEventArgs commEndedArgs = new CommunicationEndedEventArgs(inputString, CommunicationStartedEventArgs.CommunicationType.RPC);
                        OnCommunicationEnded(this, commEndedArgs);
                    }

                }
                catch (Exception ex)
                {
                    CommandExceptionOccurredEventArgs exceptionEventArgs = CreateCommandExceptionOccurredEventArgs(ex, inputString);
                    if (communicationEndTriggered)
                    {
                        // We don't want to call the CommunicationEnded event again if the 
                        // ResponseFactory throws an exception.
                        exceptionEventArgs.IsFatal = false;
                    }
                    if (!RaiseCommandExceptionOccurred(exceptionEventArgs))
                        throw;
                }
                finally
                {
                    EnableKeepAliveTimer();
                }
            }
            finally
            {
                if (lockAcquired)
                    _connection.ExitMonitor();
            }

            // Runs after the monitor is released. If a handled exception occurred, result keeps
            // whatever value it had when the inner call stopped, starting from the empty string
            // set above.
            result = C1C2toC13C10(result);

            //Indicate that we've acquired the lock and executed the function
            return true;
        }

        /// <summary>
        /// Executes a BulkRPC.
        /// </summary>
        /// <param name="command">The command to execute.</param>
        /// <param name="arguments">The arguments to use with the command.</param>
        /// <param name="result">The return buffer after the command is executed.</param>
        [Obsolete("BulkRPC is not secure. Please use BuildBulkRpc.")]
        public bool BulkRpc(string command, out string result, string arguments)
        {
            return BulkRpcPrivate(command, out result, arguments, false);
        }

        /// <summary>
        /// Executes a BulkRPC.
        /// </summary>
        /// <param name="command">The command to execute.</param>
        /// <param name="arguments">The arguments to use with the command.</param>
        /// <param name="result">The return buffer after the command is executed.</param>
        /// <param name="encrypted">Whether or not the request should be encrypted.</param>
        private bool BulkRpcPrivate(string command, out string result, string arguments, bool encrypted)
        {
            if (String.IsNullOrEmpty(command))
                throw new InvalidOperationException(Resources.Connection_BulkRPCRequiresEntryPoint);

            // The first \x05-separated piece of the command string is the entry point, and any
            // pieces after it are leading arguments.
            string[] commandElements = command.Split(new [] { '\x05' });

            if (commandElements.Length < 1 || String.IsNullOrEmpty(commandElements[0]))
                throw new InvalidOperationException(Resources.Connection_BulkRPCRequiresEntryPoint);

            string[] argumentsParts;
            // A null or empty arguments string adds no arguments, not one empty argument.
            if (!String.IsNullOrEmpty(arguments))
                argumentsParts = arguments.Split(new [] { '\x05' });
            else
                argumentsParts = new string[] { };

            // Sized for every piece except the entry point. For command "A\x05x\x05y" and
            // arguments "z", the entry point is "A" and finalArguments is x, y, z (3 + 1 - 1 = 3).
            var finalArguments = new string[commandElements.Length + argumentsParts.Length - 1];

            int copyIndex = 0;
            // Skip the first element because we already used that as the entry point
            if (commandElements.Length > 1)
            {
                // Arguments embedded in the command come first, then the pieces of the arguments
                // string, in order.
                Array.Copy(commandElements, 1, finalArguments, 0, commandElements.Length - 1);
                copyIndex = commandElements.Length - 1;
            }

            if (argumentsParts.Length > 0)
            {
                Array.Copy(argumentsParts, 0, finalArguments, copyIndex, argumentsParts.Length);
            }

            // Always waits with timeout -1.
            return BuildBulkRpcPrivate(commandElements[0], -1, out result, encrypted, finalArguments);
        }

        /// <summary>
        /// Builds a BulkRPC.
        /// </summary>
        /// <param name="executingCode">The command to execute.</param>
        /// <param name="result">The return buffer after the command is executed.</param>
        /// <param name="args">The arguments for the command.</param>
        public void BuildBulkRpc(string executingCode, out string result, params string[] args)
        {
            BuildBulkRpcPrivate(executingCode, -1, out result, false, args);
        }

        /// <summary>
        /// Builds a BulkRPC using the specified lock acquired timeout.
        /// </summary>
        /// <param name="executingCode">The command to execute.</param>
        /// <param name="lockAcquireTimeout">The lock acquisition timeout in milliseconds.</param>
        /// <param name="result">The return buffer after the command is executed.</param>
        /// <param name="args">The arguments for the command.</param>
        /// <returns><code>true</code> if the lock was acquired; <code>false</code> otherwise.</returns>
        public bool BuildBulkRpc(string executingCode, int lockAcquireTimeout, out string result, params string[] args)
        {
            return BuildBulkRpcPrivate(executingCode, lockAcquireTimeout, out result, false, args);
        }

        /// <summary>
        /// Builds an encrypted BulkRPC.
        /// </summary>
        /// <param name="executingCode">The command to execute.</param>
        /// <param name="result">The return buffer after the command is executed.</param>
        /// <param name="args">The arguments for the command.</param>
        public bool BuildSecureBulkRpc(string executingCode, out string result, params string[] args)
        {
            return BuildBulkRpcPrivate(executingCode, -1, out result, true, args);
        }

        /// <summary>
        /// Builds a BulkRPC using the specified lock acquired timeout.
        /// </summary>
        /// <param name="executingCode">The command to execute.</param>
        /// <param name="lockAcquireTimeout">The lock acquisition timeout in milliseconds.</param>
        /// <param name="result">The return buffer after the command is executed.</param>
        /// <param name="encrypted">Whether or not the request should be encrypted.</param>
        private bool BuildBulkRpcPrivate(string executingCode, int lockAcquireTimeout, out string result, bool encrypted, params string[] args)
        {
            ValidateConnectionState();

            // The conversion writes back into args. When a caller passes an existing array instead
            // of separate values, that caller's array is modified.
            for (int i = 0; i < args.Length; ++i)
                args[i] = C1C2toC13C10(args[i]);

            result = "";

            bool lockAcquired = false;
            try
            {
                TryEnterConnectionMonitor(lockAcquireTimeout, out lockAcquired);
                if (!lockAcquired)
                {
                    // EnterMonitor returned false, indicating a failure to acquire the lock.
                    // Returning out of the try block here will exit the lock, and because the lockAcquired
                    // parameter was initialized to false, the calling code will receive false as a return value.
                    return false;
                }

                bool communicationEndTriggered = false;
                try
                {
                    DisableKeepAliveTimer();
                    
                    string instrumentationHeader = null;
                    if (HasCommunicationStartedHandler())
                    {
                        CommunicationStartedEventArgs communicationArgs = new CommunicationStartedEventArgs(executingCode, CommunicationStartedEventArgs.CommunicationType.BulkRPC);
                        OnCommunicationStarted(this, communicationArgs, out instrumentationHeader);
                    }
                    // The encrypted flag is passed through unchanged, and this class does no
                    // encryption itself.
                    _connection.BuildBulkRpc(executingCode, out result, instrumentationHeader, encrypted, args);
                    if (HasCommunicationEndedHandler())
                    {
                        // Need to mark this method as already executing the CommunicationEnded
                        // if the ResponseFactory throws an exception.
                        communicationEndTriggered = true;
                        CommunicationEndedEventArgs commEndedArgs = new CommunicationEndedEventArgs(executingCode, CommunicationStartedEventArgs.CommunicationType.BulkRPC);
                        OnCommunicationEnded(this, commEndedArgs);
                    }
                }
                catch (Exception ex)
                {
                    CommandExceptionOccurredEventArgs exceptionEventArgs = CreateCommandExceptionOccurredEventArgs(ex, executingCode);
                    if (communicationEndTriggered)
                    {
                        // We don't want to call the CommunicationEnded event again if the 
                        // ResponseFactory throws an exception.
                        exceptionEventArgs.IsFatal = false;
                    }
                    if (!RaiseCommandExceptionOccurred(exceptionEventArgs))
                        throw;
                }
                finally
                {
                    EnableKeepAliveTimer();
                }
            }
            finally
            {
                if (lockAcquired)
                    _connection.ExitMonitor();
            }

            // The returned buffer gets the same conversion of characters 1 and 2 to CR and LF that
            // was applied to the arguments.
            result = C1C2toC13C10(result);
            return true;
        }

        private void TryEnterConnectionMonitor(int lockAcquireTimeout, out bool lockAcquired)
        {
            // Raised before every attempt, including zero-timeout ones.
            if (LockWaitStarted != null)
            {
                LockWaitStarted(this, new ConnectionLockWaitStartedEventArgs(lockAcquireTimeout));
            }

            // Set to false before the attempt. If EnterMonitor throws, LockWaitEnded then reports
            // false and the callers' finally blocks do not exit a monitor they never entered.
            lockAcquired = false;
            try
            {
                lockAcquired = _connection.EnterMonitor(lockAcquireTimeout);
            }
            finally
            {
                // Raised in a finally so that every LockWaitStarted is paired with a
                // LockWaitEnded, even on an exception.
                if (LockWaitEnded != null)
                {
                    LockWaitEnded(this, new ConnectionLockWaitEndedEventArgs(lockAcquired));
                }
            }
        }

        private bool RaiseCommandExceptionOccurred(CommandExceptionOccurredEventArgs exceptionEventArgs)
        {
            // The state is set before handlers run, so they see Broken for fatal errors and Open
            // for recoverable ones.
            _connection.State = exceptionEventArgs.IsFatal ? ConnectionState.Broken : ConnectionState.Open;

            // Handlers run before Closed is raised. A fatal error raises Closed whether or not a
            // handler marked it handled.
            bool handled = OnCommandExceptionOccurred(this, exceptionEventArgs);

            // And mark this connection as dead
            if (exceptionEventArgs.IsFatal)
                OnClosed(this, new ConnectionClosedEventArgs(exceptionEventArgs.Reason));

            return handled;
        }

        private CommandExceptionOccurredEventArgs CreateCommandExceptionOccurredEventArgs(Exception ex, Command cmd)
        {
            CommandExceptionOccurredEventArgs e = CreateCommandExceptionOccurredEventArgs(ex);
            e.Command = cmd;
            e.CommunicationName = cmd.Name;
            // The command name is recorded in the exception's Data so that trace output can show
            // which command failed. This changes the caught exception, which may be rethrown.
            ex.Data[Diagnostics.TraceWriter.ExceptionDataCallingCommand] = cmd.Name;
            return e;
        }

        private CommandExceptionOccurredEventArgs CreateCommandExceptionOccurredEventArgs(Exception ex, string communicationName)
        {
            CommandExceptionOccurredEventArgs e = CreateCommandExceptionOccurredEventArgs(ex);
            e.CommunicationName = communicationName;
            ex.Data[Diagnostics.TraceWriter.ExceptionDataCallingCommand] = communicationName;
            return e;
        }

        private CommandExceptionOccurredEventArgs CreateCommandExceptionOccurredEventArgs(Exception ex)
        {
            CommandExceptionOccurredEventArgs e;
            // The reason comes from the first matching type in this order. A command exception
            // keeps its server reason, and any IOException is reported as CONNECTION-ABORTED.
            EcfCommandException ecfEx = ex as EcfCommandException;
            if (ecfEx != null)
                e = new CommandExceptionOccurredEventArgs(ex, ecfEx.Reason);
            else if (ex is EcfSerializerException)
                e = new CommandExceptionOccurredEventArgs(ex, "SERIALIZATION-EXCEPTION");
            else if (ex is EcfConnectionException)
                e = new CommandExceptionOccurredEventArgs(ex, "CONNECTION-EXCEPTION");
            else if (ex is System.IO.IOException)
                e = new CommandExceptionOccurredEventArgs(ex, "CONNECTION-ABORTED");
            else
                e = new CommandExceptionOccurredEventArgs(ex, "UNEXPECTED-ERROR");

            return e;
        }

        private static string C1C2toC13C10(string input)
        {
            // Null and empty both map to the empty string, so callers never get null back.
            // Example: "a" + char 1 + char 2 + "b" becomes "a\r\nb".
            if (string.IsNullOrEmpty(input))
                return "";
            else
                return input.Replace((char)1, (char)13).Replace((char)2, (char)10);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void TxRpc(int mode, string toServer, out string fromServer)
        {
            string[] modeString = new string[] { ">", "<", "-" };

            // Any mode outside 1 to 3 is treated as 3.
            if ((mode < 1 || mode > 3))
                mode = 3;

            string[] tmpArray = toServer.Split(new char[] { '\x5' });
            // The mode prefix is added to the first \x05 piece only. Mode 2 with "X\x05Y" sends
            // "<X" and "Y".
            tmpArray[0] = modeString[mode - 1] + tmpArray[0];
            this.BuildBulkRpc("d DoTxTCP^EGSRVR4()", out fromServer, tmpArray);
        }

        // Makes the next command open a new batch on the server
        public void OpenBatchOnNextCommand()
        {
            // Only stored locally, and takes effect when the next command carries the batch id to
            // the server.
            this.BatchId = "-1";
        }


        // The current batch of commands on the server will be applied
        // when the server decides its best time to do so.
        public void CloseCurrentBatch()
        {
            CloseBatch(this.BatchId);
        }


        // Makes the next command started a new batch using the unique identifier,
        // "batchId
        public void CloseBatchIdNextCommand(string batchId)
        {
            // Stored with ",1" appended, so "42" becomes "42,1". No server call is made here.
            this.BatchId = batchId + ",1";
        }

        // A batch of commands using the specific batchId will be applied
        // when the server decides its best time to do so.
        public bool CloseBatch(String batchId)
        {
            // A null or empty id closes nothing and reports success without contacting the server.
            // This makes CloseCurrentBatch a no-op when no batch is open.
            if (String.IsNullOrEmpty(batchId))
            {
                return true;
            }

            var request = new Internal.CommandObjects.CloseBatchRequest();
            request.BatchId = new string[] { batchId };
            var cmd = new Command<Internal.CommandObjects.CloseBatchRequest, Internal.CommandObjects.CloseBatchResponse>("DorroRio.Control.CloseBatch", this);
            cmd.Request = request;
            cmd.Execute();

            // BatchId is cleared only when the closed batch is the current one, and it is cleared
            // even if the server reports failure.
            if (batchId == this.BatchId)
            {
                this.BatchId = "";
            }

            return cmd.Response.Succeeded;
        }

        /// <summary>
        /// Creates a new batch that will be applied the next time a transaction is applied to the database, unless 
        /// one of the batch limits is reached earlier.
        /// </summary>
        /// <returns>A string representing the name of the newly created batch.</returns>
        public string OpenBatch()
        {
            return OpenBatch("");
        }

        /// <summary>
        /// Creates a new batch that will be applied the next time a transaction is applied to the database, unless 
        /// one of the batch limits is reached earlier.
        /// </summary>
        /// <param name="name">The name for the new batch.  If you give it the same name as an existing batch,
        /// that existing batch will be closed before the new one is created.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="name"/> is null.</exception>
        /// <returns>A string representing the name of the newly created batch.</returns>
        public string OpenBatch(string name)
        {
            var cmd = new Command<CommandValue<string>, Internal.CommandObjects.OpenBatchResponse>("DorroRio.Control.OpenBatch", this, new CommandValue<string>(name));
            cmd.Execute();
            // The id returned by the server becomes the current batch, replacing any previous one.
            this.BatchId = cmd.Response.BatchId;

            return this.BatchId;
        }

        [Obsolete("Use equivalent function in Authentication.cs", false)]
        public LoginResult Login(string userId, string password)
        {
            return Login(userId, password, SecurityJobContext.None, false);
        }

        [Obsolete("Use equivalent function in Authentication.cs", false)]
        public LoginResult Login(string userId, string password, SecurityJobContext jobContext)
        {
            return Login(userId, password, jobContext, false);
        }

        [Obsolete("Use equivalent function in Authentication.cs", false)]
        internal LoginResult Login(string userId, string password, bool loginIsFromConnectionPool)
        {
            return Login(userId, password, SecurityJobContext.None, loginIsFromConnectionPool);
        }

        [Obsolete("Use equivalent function in Authentication.cs", false)]
        internal LoginResult Login(string userId, string password, SecurityJobContext jobContext, bool loginIsFromConnectionPool)
        {
            return Authentication.Login(this, userId, password, jobContext, loginIsFromConnectionPool);
        }

        [Obsolete("Use equivalent function in Authentication.cs", false)]
        public LoginResult AuthenticateUser(string userId, string password)
        {
            return AuthenticateUser(userId, password, SecurityJobContext.None, false, false);
        }

        [Obsolete("Use equivalent function in Authentication.cs", false)]
        public LoginResult AuthenticateUser(string userId, string password, SecurityJobContext jobContext)
        {
            return AuthenticateUser(userId, password, jobContext, false, false);
        }

        [Obsolete("Use equivalent function in Authentication.cs", false)]
        private LoginResult AuthenticateUser(string userId, string password, SecurityJobContext jobContext, bool doLogin, bool pooledInteractiveAuthentication)
        {
            return Authentication.AuthenticateUser(this, userId, password, jobContext, doLogin, pooledInteractiveAuthentication);
        }

        public LoginResult SetBackgroundUser(string application, string module)
        {
            return SetBackgroundUser(application, module, false);
        }

        internal LoginResult SetBackgroundUser(string application, string module, bool loginIsFromConnectionPool)
        {
            // Connections owned by a connection pool may log in only through the pool, which
            // passes true.
            if (!loginIsFromConnectionPool && _connection.ConnectionPool != null)
                throw new InvalidOperationException(Resources.Connection_UnableToLoginConnectionFromConnectionManager);

            // A logged-in interactive user blocks this unless multiple logins are allowed. An
            // existing background user can be replaced.
            if (!_connection.AllowMultipleLogins && !string.IsNullOrEmpty(UserId) && !_connection.ClientInfo.IsBackgroundUser)
                throw new InvalidOperationException(Resources.Connection_UserAlreadyLoggedIn);

            SetBackgroundUserRequest request = new SetBackgroundUserRequest();
            request.Application = application;
            request.Module = module;
            Command<SetBackgroundUserRequest, LoginResult> cmd = new Command<SetBackgroundUserRequest, LoginResult>("DorroRio.Control.SetBackgroundUser", this);
            cmd.Request = request;
            cmd.Execute();
            // The user id changes only on success. On any other result the current user stays.
            if (cmd.Response.Result == LoginStatus.Success)
            {
                this.SetUserId(cmd.Response.UserCode, true);
            }

            return cmd.Response;
        }

        public bool Logout()
        {
            return Logout(false, false);
        }

        public bool LogoutAndReport()
        {
            return Logout(false, true);
        }

        internal bool Logout(bool ignoreConnectionPool)
        {
            return Logout(ignoreConnectionPool, false);
        }

        internal bool Logout(bool ignoreConnectionPool, bool makeTrace)
        {
            var pooledInteractiveLogout = false;
            // A pooled connection does a pooled interactive logout and keeps its UserId. A
            // connection that belongs to a pool without being pooled cannot log out directly.
            if (!ignoreConnectionPool)
            {
                if (_connection.IsPooled)
                {
                    pooledInteractiveLogout = true;
                }
                else if (_connection.ConnectionPool != null)
                {
                    throw new InvalidOperationException(Resources.Connection_UnableToLogoutConnectionFromConnectionManager);
                }
            }

            // With nobody logged in and no pooled logout, nothing is sent and the call succeeds.
            if (!pooledInteractiveLogout && string.IsNullOrEmpty(UserId))
                return true;

            var request = new Internal.CommandObjects.LogoutRequest();
            request.IsBackgroundUser = this.ClientInfo.IsBackgroundUser;
            request.PooledInteractiveLogout = pooledInteractiveLogout;
            request.MakeTraceOnErrors = makeTrace;

            var cmd = new Command<Internal.CommandObjects.LogoutRequest, Internal.CommandObjects.LogoutResponse>("DorroRio.Control.Logout", this);

            cmd.Request = request;
            cmd.Execute();

            // Cleared only after the server command completes, so a failed logout leaves the user
            // id set.
            if (!pooledInteractiveLogout)
                this.SetUserId("", false);

            // A trace is written only when at least one of the three logs comes back non-empty.
            // The logs are appended in audit batch, global, lock order.
            if (makeTrace)
            {
                bool logsLocated = false;
                var additionalMessageBuilder = string.Empty;
                var response = cmd.Response;
                if (!string.IsNullOrEmpty(response.AuditBatchLog))
                {
                    logsLocated = true;
                    additionalMessageBuilder = additionalMessageBuilder + $"\nAudit Batch log: {response.AuditBatchLog}";
                }
                if (!string.IsNullOrEmpty(response.GlobalLog))
                {
                    logsLocated = true;
                    additionalMessageBuilder = additionalMessageBuilder + $"\nGlobal log: {response.GlobalLog}";
                }
                if (!string.IsNullOrEmpty(response.LockLog))
                {
                    logsLocated = true;
                    additionalMessageBuilder = additionalMessageBuilder + $"\nLock log: {response.LockLog}";
                }

                if (logsLocated)
                {
                    var opts = new Diagnostics.LogSilentTraceXOptions
                    {
                        ErrorCodeUniqueifierData = ("logout errors"),
                        IsOncePerDay = false,
                    };

                    Diagnostics.TraceWriter.LogSilentTraceX("Logout detected errors in your session.\nVisit https://wiki.example/main/Chronicles/Chronicles_QA/Data_Validations#Logout_errors_from_trace_files for more info." + additionalMessageBuilder, true, Diagnostics.NotificationLevel.Trace, "960672", opts);
                }
            }

            // Every path that does not throw returns true.
            return true;
        }

        private static void KeepAliveTimerCallback(object state)
        {
            // The timer holds only a weak reference, so an abandoned connection can still be
            // collected. After collection the callback does nothing.
            System.WeakReference<Connection> wr = state as System.WeakReference<Connection>;
            Connection conn;
            if (wr != null && wr.TryGetTarget(out conn))
                conn.SendKeepAlive();
        }

        internal void SendKeepAlive()
        {
            // Check that the timer hasn't accidentally become re-enabled - make sure timer will be toggled off before returning from here
            if (this._keepAliveInterval <= 0)
                return;

            // Keep-alives are sent only while the connection is Open. Executing, broken and closed
            // connections are skipped.
            if (State != ConnectionState.Open)
                return;

            // Acquire a lock...we don't want to fight with ongoing requests for the use of this socket
            if (_connection.EnterMonitor(0) == false)
                return;

            // Make sure the connection wasn't released since the timer fired
            if (Released)
            {
                // The monitor must be released on this early exit because the try/finally below
                // has not started yet.
                _connection.ExitMonitor();
                return;
            }

            try
            {
                // Stopping the timer here prevents further ticks while the ping is in flight.
                DisableKeepAliveTimer();

                this._connection.SendKeepAlive();
            }
            catch
            {
                // Any failure marks the connection Broken, which also stops EnableKeepAliveTimer
                // below from restarting the timer.
                _connection.State = ConnectionState.Broken;
            }
            finally
            {
                // The timer is re-enabled before the monitor is released.
                EnableKeepAliveTimer();
                _connection.ExitMonitor();
            }
        }

        /// <summary>
        /// Initializes the keep alive timer object
        /// </summary>
        internal void InitializeKeepAliveTimer()
        {
            if (_connection != null && _connection.ClientInfo != null)
            {
                // KeepAliveInterval is in seconds, and zero or negative means no timer is created.
                // For example, 30 seconds becomes 30000 milliseconds.
                _keepAliveInterval = _connection.ClientInfo.KeepAliveInterval;

                if (_keepAliveInterval > 0)
                {
                   _keepAliveInterval = _keepAliveInterval * 1000; //Convert to milliseconds from seconds

                    System.WeakReference<Connection> wr = new System.WeakReference<Connection>(this);
                    // The first callback fires one full interval after creation, then once per
                    // interval.
                    this._keepAliveTimer = new Timer(KeepAliveTimerCallback, wr, _keepAliveInterval, _keepAliveInterval);
                    this.KeepAliveTimerEnabled = true;
                }
            }
        }

        internal void EnableKeepAliveTimer()
        {
            // Calling Change resets the countdown to a full interval. Nothing is restarted while a
            // piggyback is in progress or once the connection is Broken.
            if (this._keepAliveTimer != null &&
                this._keepAliveInterval > 0 &&
                this.PiggybackInProgress == 0 &&
                State != ConnectionState.Broken)
            {
                this._keepAliveTimer.Change(this._keepAliveInterval, this._keepAliveInterval);
                this.KeepAliveTimerEnabled = true;
            }
        }

        internal void DisableKeepAliveTimer()
        {
            // There is no Broken check here, so a broken connection's timer can still be stopped.
            // During a piggyback the timer is left as it is.
            if (this._keepAliveTimer != null &&
                this._keepAliveInterval > 0 &&
                this.PiggybackInProgress == 0)
            {
                this._keepAliveTimer.Change(-1, -1);
                this.KeepAliveTimerEnabled = false;
            }
        }

        /// <summary>
        /// Queries the server to determine if the environment is paused or being paused.
        /// </summary>
        /// <param name="stepsDone">Returns how many steps for a pause are currently done.  can be out of param this.stepsTotal</param>
        /// <param name="stepsTotal">Returns how many steps for a pause are expected to be done.</param>
        /// <returns>Returns whether the environment is paused.</returns>
        public bool EnvironmentIsPaused(out int stepsDone, out int stepsTotal)
        {
            // Makes a single server call through GetEnvironmentPauseStatus.
            EnvironmentPauseStatus status = GetEnvironmentPauseStatus();
            stepsDone = status.StepsDone;
            stepsTotal = status.StepsTotal;
            return status.IsPaused;
        }

        /// <summary>
        /// Queries the server to determine if the environment is paused or being paused.
        /// </summary>
        /// <returns>Returns environment pause status.</returns>
        public EnvironmentPauseStatus GetEnvironmentPauseStatus()
        {
            int stepsDone = 0;
            int stepsTotal = -1;
            int minutesUntilPause = -1;
            string[] pauseMessage = null;

            Command<CommandValue<string>> cmd = new Command<CommandValue<string>>("DorroRio.Control.CheckPause", this);
            cmd.Execute();

            // The response is '^'-delimited, and its first piece is the status word.
            ResultList response = new ResultList(cmd.Response.Value, "^");
            var pauseStatus = (string)response.NextPiece();
            // For "NO" the pieces are minutes until pause, total steps and a \x05-separated
            // message. Missing pieces keep their defaults of -1 and null.
            if (pauseStatus == "NO")
            {
                if (response.MorePieces())
                    minutesUntilPause = response.NextPiece().ToInt();
                if (response.MorePieces())
                    stepsTotal = response.NextPiece().ToInt();
                // stepsTotal defaults to -1, so a response that has minutes but no step count ends
                // with minutes -1. Example: "NO^10^5" gives 5 minutes and 5 steps, while "NO^10"
                // gives -1 and -1.
                if (minutesUntilPause > stepsTotal)
                    minutesUntilPause = stepsTotal;    // minutesUntilPause can't be greater than TotalSteps, so sync it

                if (response.MorePieces())
                {
                    var value = (string)response.NextPiece();
                    if (value?.Length > 0)
                    {
                        // The value may be prefixed with \x5; if so, remove it before splitting.
                        if (value.StartsWith("\x5", StringComparison.Ordinal))
                            value = value.Substring(1);

                        // Example: a message piece "\x05Line1\x05Line2" becomes the two lines
                        // Line1 and Line2, with no leading empty line.
                        pauseMessage = value.Split(new char[] { '\x5' });
                    }
                }

                return new EnvironmentPauseStatus(minutesUntilPause, stepsTotal, pauseMessage);
            }

            // For "SOON" only the steps done are read.
            if (pauseStatus == "SOON")
            {
                if (response.MorePieces())
                    stepsDone = response.NextPiece().ToInt();

                return new EnvironmentPauseStatus(stepsDone);
            }

            // Any other status word produces the default status.
            return new EnvironmentPauseStatus();
        }

        internal void Dispose(bool shouldRelease)
        {
            // The timer is disposed first so that no keep-alive can start during the release
            // below. Dispose(false) only stops the timer and leaves the server resources in place.
            if (this._keepAliveTimer != null)
            {
                this._keepAliveTimer.Dispose();
                this._keepAliveTimer = null;
            }

            if (shouldRelease)
            {
                this.Release();
            }
        }

        /// <summary>
        /// This is an explicit implementation, so callers reach it through IDisposable, for example
        /// with a using statement.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Allows test cases to manipulate the Connection object to use a certain configuration
        /// </summary>
        internal static EnvironmentConfig UnitTestEnvironmentConfig;
    }
}
