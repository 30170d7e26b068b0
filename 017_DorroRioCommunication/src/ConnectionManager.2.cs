using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorroRio.Communication.Configuration;
using DorroRio.Communication.Internal;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication
{
    /// <summary>
    /// Manages connections to the ECF server.
    /// </summary>
    public sealed class ConnectionManager : IDisposable
    {
        internal const string DefaultApplicationName = "ECF";

        #region Fields

        private Dictionary<string, ConnectionPool> _connectionPools;
        private bool _poolingEnabled;
        private bool _disposed;

        private string _previousServerStatusResult;
        private string _previousServerStatusFunctionalType;
        DateTime _previousServerStatusCheckTime = DateTime.MinValue;
        object _serverStatusCheckLockObj = new object();

        #endregion

        #region Events

        /// <summary>
        /// Gets called when unreleased connections on the connection pool are terminated.
        /// </summary>
        public static event EventHandler<UnreleasedConnectionTerminatedEventArgs> UnreleasedConnectionsTerminated;
        /// <summary>
        /// Raises the static event with this manager as sender, so a subscriber shared across
        /// managers can tell which manager terminated the connections.
        /// </summary>
        internal void OnUnreleasedConnectionsTerminated(List<CommandHistory> commandHistories)
        {
            // The static event can lose its last handler on another thread between this check and
            // the call below; the check guards only against having no subscribers at all.
            if (UnreleasedConnectionsTerminated != null)
            {
                UnreleasedConnectionTerminatedEventArgs e = new UnreleasedConnectionTerminatedEventArgs(commandHistories);
                UnreleasedConnectionsTerminated(this, e);
            }
        }
        /// <summary>
        /// Callers can ask this before building command histories, so that work is skipped when
        /// nobody is listening.
        /// </summary>
        internal static bool HasUnreleasedConnectionsTerminatedEventHandler()
        {
            return UnreleasedConnectionsTerminated != null;
        }

        /// <summary>
        /// Gets called when a connection has been forced out.
        /// </summary>
        public static event EventHandler LoginInvalidated;
        /// <summary>
        /// Logging out comes before notifying, so handlers already see every functional type logged
        /// out when they run.
        /// </summary>
        internal void OnLoginInvalidated()
        {
            Logout();

            if (LoginInvalidated != null)
            {
                System.EventArgs e = new System.EventArgs();
                LoginInvalidated(this, e);
            }
        }

        /// <summary>
        /// Occurs when communication with the ECF server has ended on a member connection.
        /// </summary>
        public event EventHandler<MemberConnectionEventArgs> MemberConnectionCommunicationEnded;
        /// <summary>
        /// The sender must be a Connection; the cast throws InvalidCastException for anything else.
        /// Copying the delegate first keeps an unsubscribe on another thread from nulling it
        /// between the check and the call.
        /// </summary>
        internal void OnMemberCommunicationEnded(object sender, System.EventArgs e)
        {
            var handler = MemberConnectionCommunicationEnded;
            handler?.Invoke(this, new MemberConnectionEventArgs((Connection)sender, e));
        }

        /// <summary>
        /// Occurs when communication with the ECF server has started on a member connection.
        /// </summary>
        public event EventHandler<MemberConnectionEventArgs> MemberConnectionCommunicationStarted;
        /// <summary>
        /// Same relay pattern as above: the sender must be a Connection, and the handler is copied
        /// before it is invoked.
        /// </summary>
        internal void OnMemberCommunicationStarted(object sender, CommunicationStartedEventArgs e)
        {
            var handler = MemberConnectionCommunicationStarted;
            handler?.Invoke(this, new MemberConnectionEventArgs((Connection)sender, e));
        }


        /// <summary>
        /// Occurs when the environment on a member connection has been started or paused.
        /// </summary>
        public event EventHandler<MemberConnectionEventArgs> MemberConnectionEnvironmentPauseStatusChanged;
        /// <summary>
        /// Same relay pattern as above: the sender must be a Connection, and the handler is copied
        /// before it is invoked.
        /// </summary>
        internal void OnMemberEnvironmentPauseStatusChanged(object sender, EnvironmentPausedEventArgs e)
        {
            var handler = MemberConnectionEnvironmentPauseStatusChanged;
            handler?.Invoke(this, new MemberConnectionEventArgs((Connection)sender, e));
        }

        #endregion

        #region Construction

        private ConnectionManager(LogicalEnvironmentConfig logicalEnvironmentConfiguration, bool poolingEnabled, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
            : this(logicalEnvironmentConfiguration, poolingEnabled, behaviorConfiguration, licensingModel, applicationName, null)
        { }

        /// <summary>
        /// The workstation id is read from the shared application configuration, not from the
        /// logical environment passed in.
        /// </summary>
        private ConnectionManager(LogicalEnvironmentConfig logicalEnvironmentConfiguration, bool poolingEnabled, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName, EventHandler<EnvironmentPausedEventArgs> pauseHandler)
        {
            _poolingEnabled = poolingEnabled;

            WorkstationId = EnvironmentConfiguration.ApplicationConnectionConfiguration.WorkstationId;
            LicensingModel = licensingModel;

            // A trailing colon is added to any non-empty name, so "ECF" becomes "ECF:" and "ECF:"
            // stays as it is. A null or empty name becomes the empty string, so ApplicationName is
            // never null.
            if (!String.IsNullOrEmpty(applicationName))
            {
                if (!applicationName.EndsWith(":"))
                    applicationName += ":";
            }
            else
            {
                applicationName = string.Empty;
            }
            ApplicationName = applicationName;
            // Keys are stored in lower case, so functional types match without regard to case.
            // When two configured keys differ only in case, the first one enumerated wins and the
            // later one is skipped silently.
            _connectionPools = new Dictionary<string, ConnectionPool>();
            foreach (KeyValuePair<string, EnvironmentConfig> kvp in logicalEnvironmentConfiguration.ConnectionConfigurations)
            {
                if (!_connectionPools.ContainsKey(kvp.Key.ToLower()))
                    _connectionPools.Add(kvp.Key.ToLower(), new ConnectionPool(this, kvp.Value, behaviorConfiguration, pauseHandler));
            }
        }

        #endregion

        #region Instance factory methods

        /// <summary>
        /// Instantiates a new non-pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentId">The logical environment id.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        public static ConnectionManager Create(string logicalEnvironmentId, CacheLicensingModel licensingModel)
        {
            return Create(logicalEnvironmentId, null, licensingModel, DefaultApplicationName);
        }

        /// <summary>
        /// Instantiates a new non-pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentId">The logical environment id.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        /// <param name="applicationName">The name of the client application.</param>
        public static ConnectionManager Create(string logicalEnvironmentId, CacheLicensingModel licensingModel, string applicationName)
        {
            return Create(logicalEnvironmentId, null, licensingModel, applicationName);
        }

        /// <summary>
        /// Instantiates a new non-pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentId">The logical environment id.</param>
        /// <param name="behaviorConfiguration">The name of the enpoint behavior configuration.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        public static ConnectionManager Create(string logicalEnvironmentId, string behaviorConfiguration, CacheLicensingModel licensingModel)
        {
            return Create(logicalEnvironmentId, behaviorConfiguration, licensingModel, DefaultApplicationName);
        }
        
        /// <summary>
        /// Instantiates a new non-pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentId">The logical environment id.</param>
        /// <param name="behaviorConfiguration">The name of the enpoint behavior configuration.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        /// <param name="applicationName">The name of the client application.</param>
        public static ConnectionManager Create(string logicalEnvironmentId, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
        {
            LogicalEnvironmentConfig logicalConfig;
            // Environment ids are looked up in lower case, so callers may pass any casing. A null
            // id throws NullReferenceException here before the lookup is made.
            if (!EnvironmentConfiguration.LogicalEnvironments.TryGetValue(logicalEnvironmentId.ToLower(), out logicalConfig))
            {
                throw new ArgumentException(String.Format(Resources.ConnectionManager_UnableToLocateLogicalEnvironment, logicalEnvironmentId));
            }

            return new ConnectionManager(logicalConfig, false, behaviorConfiguration, licensingModel, applicationName);
        }

        /// <summary>
        /// Instantiates a new non-pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentConfig">The logical environment config.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        public static ConnectionManager Create(LogicalEnvironmentConfig logicalEnvironmentConfig, CacheLicensingModel licensingModel)
        {
            return Create(logicalEnvironmentConfig, null, licensingModel, DefaultApplicationName);
        }

        /// <summary>
        /// Instantiates a new non-pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentConfig">The logical environment config.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        /// <param name="applicationName">The name of the client application.</param>
        public static ConnectionManager Create(LogicalEnvironmentConfig logicalEnvironmentConfig, CacheLicensingModel licensingModel, string applicationName)
        {
            return Create(logicalEnvironmentConfig, null, licensingModel, applicationName);
        }

        /// <summary>
        /// Instantiates a new non-pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentConfig">The logical environment config.</param>
        /// <param name="behaviorConfiguration">The name of the enpoint behavior configuration.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        public static ConnectionManager Create(LogicalEnvironmentConfig logicalEnvironmentConfig, string behaviorConfiguration, CacheLicensingModel licensingModel)
        {
            return new ConnectionManager(logicalEnvironmentConfig, false, behaviorConfiguration, licensingModel, DefaultApplicationName);
        }

        /// <summary>
        /// Instantiates a new non-pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentConfig">The logical environment config.</param>
        /// <param name="behaviorConfiguration">The name of the enpoint behavior configuration.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        /// <param name="applicationName">The name of the client application.</param>
        public static ConnectionManager Create(LogicalEnvironmentConfig logicalEnvironmentConfig, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
        {
            return new ConnectionManager(logicalEnvironmentConfig, false, behaviorConfiguration, licensingModel, applicationName);
        }

        /// <summary>
        /// Instantiates a new pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentId">The logical environment id.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        public static ConnectionManager CreatePooled(string logicalEnvironmentId, CacheLicensingModel licensingModel)
        {
            return CreatePooled(logicalEnvironmentId, null, licensingModel, DefaultApplicationName);
        }

        /// <summary>
        /// Instantiates a new pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentId">The logical environment id.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        /// <param name="applicationName">The name of the client application.</param>
        public static ConnectionManager CreatePooled(string logicalEnvironmentId, CacheLicensingModel licensingModel, string applicationName)
        {
            return CreatePooled(logicalEnvironmentId, null, licensingModel, applicationName);
        }

        /// <summary>
        /// Instantiates a new pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentId">The logical environment id.</param>
        /// <param name="behaviorConfiguration">The name of the enpoint behavior configuration.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        public static ConnectionManager CreatePooled(string logicalEnvironmentId, string behaviorConfiguration, CacheLicensingModel licensingModel)
        {
            return CreatePooled(logicalEnvironmentId, behaviorConfiguration, licensingModel, DefaultApplicationName);
        }

        /// <summary>
        /// Instantiates a new pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentId">The logical environment id.</param>
        /// <param name="behaviorConfiguration">The name of the enpoint behavior configuration.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        /// <param name="applicationName">The name of the client application.</param>
        public static ConnectionManager CreatePooled(string logicalEnvironmentId, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
        {
            LogicalEnvironmentConfig logicalConfig;
            // Environment ids are looked up in lower case, as in the non-pooled factory; a null id
            // throws NullReferenceException.
            if (!EnvironmentConfiguration.LogicalEnvironments.TryGetValue(logicalEnvironmentId.ToLower(), out logicalConfig))
            {
                throw new ArgumentException(String.Format(Resources.ConnectionManager_UnableToLocateLogicalEnvironment, logicalEnvironmentId));
            }

            return new ConnectionManager(logicalConfig, true, behaviorConfiguration, licensingModel, applicationName);
        }

        /// <summary>
        /// Instantiates a new pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentConfig">The logical environment config.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        public static ConnectionManager CreatePooled(LogicalEnvironmentConfig logicalEnvironmentConfig, CacheLicensingModel licensingModel)
        {
            return CreatePooled(logicalEnvironmentConfig, null, licensingModel, DefaultApplicationName);
        }

        /// <summary>
        /// Instantiates a new pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentConfig">The logical environment config.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        /// <param name="applicationName">The name of the client application.</param>
        public static ConnectionManager CreatePooled(LogicalEnvironmentConfig logicalEnvironmentConfig, CacheLicensingModel licensingModel, string applicationName)
        {
            return CreatePooled(logicalEnvironmentConfig, null, licensingModel, applicationName);
        }

        /// <summary>
        /// Instantiates a new pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentConfig">The logical environment config.</param>
        /// <param name="behaviorConfiguration">The name of the enpoint behavior configuration.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        public static ConnectionManager CreatePooled(LogicalEnvironmentConfig logicalEnvironmentConfig, string behaviorConfiguration, CacheLicensingModel licensingModel)
        {
            return new ConnectionManager(logicalEnvironmentConfig, true, behaviorConfiguration, licensingModel, DefaultApplicationName);
        }

        /// <summary>
        /// Instantiates a new pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration.
        /// </summary>
        /// <param name="logicalEnvironmentConfig">The logical environment config.</param>
        /// <param name="behaviorConfiguration">The name of the enpoint behavior configuration.</param>
        /// <param name="licensingModel">Indicates the Cache licensing model in use (prior to 2010.1, one user account per connection was still consumed. Otherwise, there is no need to associate a known environment to the command set to ensure concurrent command set execution).</param>
        /// <param name="applicationName">The name of the client application.</param>
        public static ConnectionManager CreatePooled(LogicalEnvironmentConfig logicalEnvironmentConfig, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
        {
            return new ConnectionManager(logicalEnvironmentConfig, true, behaviorConfiguration, licensingModel, applicationName);
        }

        /// <summary>
        /// Instantiates a new pooled ConnectionManager object using the given Epic Cache Framework Logical Environment configuration defined by the ConnectionOptions.EnvironmentName or ConnectionOptions.EnvironmentConfiguration.
        /// </summary>
        /// <param name="options">The connection options.</param>
        public static ConnectionManager CreatePooled(ConnectionOptions options)
        {
            // A shareable connection cannot be pooled, so that combination is rejected before any
            // configuration lookup is done.
            if (options.Shareable)
                throw new InvalidOperationException("Pooled connections cannot be shareable");

            LogicalEnvironmentConfig logicalConfig;

            var logicalEnvName = options.EnvironmentName;
            // An explicit environment name takes precedence; the inline configuration is used only
            // when no name is given.
            if (String.IsNullOrEmpty(logicalEnvName))
            {
                if (options.EnvironmentConfiguration == null)
                    throw new ArgumentException("Connection options must define an environment configuration if it does not define an environment name.");

                // The inline configuration is wrapped in a new logical environment of its own and
                // is not registered in the global list.
                logicalConfig = new LogicalEnvironmentConfig();
                logicalConfig.AddEnvironment(options.EnvironmentConfiguration);
            }
            else if (!EnvironmentConfiguration.LogicalEnvironments.TryGetValue(logicalEnvName.ToLower(), out logicalConfig))
            {
                throw new ArgumentException(String.Format(Resources.ConnectionManager_UnableToLocateLogicalEnvironment, logicalEnvName));
            }

            // Only this factory passes a pause handler through; every other factory passes null.
            return new ConnectionManager(logicalConfig, true, options.BehaviorConfiguration, options.Licensing, options.ApplicationName, options.EnvironmentPauseStatusChangedEventHandler);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a connection based on a functional type for the primary connection
        /// </summary>
        /// <param name="functionalType">A functional type</param>
        public Connection this[string functionalType]
        {
            get
            {
                return GetConnection(functionalType);
            }
        }

        /// <summary>
        /// Gets a connection based on a connection type for the primary connection
        /// </summary>
        /// <param name="connectionType">Type of connection to open.</param>
        public Connection this[ConnectionTypes connectionType]
        {
            get
            {
                // The enum member's name is the functional type, and GetConnectionPool matches it
                // without regard to case.
                return GetConnection(connectionType.ToString());
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance uses connection pooling.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool PoolingEnabled
        {
            get
            {
                return _poolingEnabled;
            }
        }

        internal string WorkstationId
        {
            get;
            set;
        }

        internal string ValidatedWorkstationId
        {
            get;
            set;
        }

        internal CacheLicensingModel LicensingModel
        {
            get;
            private set;
        }

        internal string ApplicationName
        {
            get;
            private set;
        }

        #endregion

        #region Instance methods

        /// <summary>
        /// Logs in users to every configured connection in all functional types.
        /// </summary>
        /// <param name="userId">The os user id or cache user id whose credentials will be authenticated.</param>
        /// <param name="password">The password for the user id specified.</param>
        /// <returns>An array of login results. The array contains results for the users in the same order that connections are currently configured within the environment's ecf configuration. If any sessions or other errors force a login failure, an exception is thrown describing the situation - all connections that could be opened prior to the error remain logged in.</returns>
        public LoginResult[] Login(string userId, string password)
        {
            // The keys are copied into a list so the index matches the result slot. The order
            // follows the dictionary's enumeration, and a failure part way through throws and
            // leaves the earlier types logged in.
            var types = new List<string>(_connectionPools.Keys);
            var results = new LoginResult[types.Count];
            for (int i = 0; i < types.Count; i++)
            {
                results[i] = Login(userId, password, types[i]);
            }
            return results;
        }

        /// <summary>
        /// Logs in the user to the configured connections in the specified functional type.
        /// </summary>
        /// <param name="userId">The os user id or cache user id whose credentials will be authenticated.</param>
        /// <param name="password">The password for the user id specified.</param>
        /// <param name="connectionType">The connection type to log into.</param>
        /// <returns>An array of login results. The array contains results for the users in the same order that connections are currently configured within the environment's ecf configuration. If any sessions or other errors force a login failure, an exception is thrown describing the situation - all connections that could be opened prior to the error remain logged in.</returns>
        public LoginResult Login(string userId, string password, ConnectionTypes connectionType)
        {
            return Login(userId, password, connectionType.ToString());
        }

        /// <summary>
        /// Logs in the user to the configured connections in the specified functional type.
        /// </summary>
        /// <param name="userId">The os user id or cache user id whose credentials will be authenticated.</param>
        /// <param name="password">The password for the user id specified.</param>
        /// <param name="functionalType">The connection type to log into.</param>
        /// <returns>An array of login results. The array contains results for the users in the same order that connections are currently configured within the environment's ecf configuration. If any sessions or other errors force a login failure, an exception is thrown describing the situation - all connections that could be opened prior to the error remain logged in.</returns>
        public LoginResult Login(string userId, string password, string functionalType)
        {
            ConnectionPool pool = GetConnectionPool(functionalType);
            LoginResult input = pool.Login(userId, password);
            // The result is tagged with the type the caller asked for, even when the lookup fell
            // back to the primary pool.
            input.FunctionalType = functionalType;
            return input;
        }

        /// <summary>
        /// This function returns a valid security token to be used and verified when making server requests to Cache. The API is used to decouple the login credentials from the client application.
        /// A client or batch process may need to communicate with Cache but not have access to the precompiled login credentials. By implementing a mutually trusted intermediary service, this service may authenticate itself using an established key rather than a login credential. In turn, a security token is returned which is the trusted method for a client or process to communicate.
        /// </summary>
        /// <param name="application">Indicates an application ID or process that is equal to the application ID value on a security template that will be used to log in the background process.</param>
        /// <param name="module">Indicates the module ID associated with the application that imposes another layer of security, allowing the application some granularity in the type of background task that is being performed.</param>
        /// <returns>An array of login results. The array contains results for the users in the same order that connections are currently configured within the environment's ecf configuration. If any sessions or other errors force a login failure, an exception is thrown describing the situation - all connections that could be opened prior to the error remain logged in.</returns>
        public LoginResult[] SetBackgroundUser(string application, string module)
        {
            // Same ordering and partial-failure behavior as the loop in Login: types handled
            // before a failure stay logged in.
            var types = new List<string>(_connectionPools.Keys);
            var results = new LoginResult[types.Count];
            for (int i = 0; i < types.Count; i++)
            {
                results[i] = SetBackgroundUser(application, module, types[i]);
            }
            return results;
        }

        /// <summary>
        /// This function returns a valid security token to be used and verified when making server requests to Cache. The API is used to decouple the login credentials from the client application.
        /// A client or batch process may need to communicate with Cache but not have access to the precompiled login credentials. By implementing a mutually trusted intermediary service, this service may authenticate itself using an established key rather than a login credential. In turn, a security token is returned which is the trusted method for a client or process to communicate.
        /// </summary>
        /// <param name="application">Indicates an application ID or process that is equal to the application ID value on a security template that will be used to log in the background process.</param>
        /// <param name="module">Indicates the module ID associated with the application that imposes another layer of security, allowing the application some granularity in the type of background task that is being performed.</param>
        /// <param name="connectionType">The connection type to log into.</param>
        /// <returns>An array of login results. The array contains results for the users in the same order that connections are currently configured within the environment's ecf configuration. If any sessions or other errors force a login failure, an exception is thrown describing the situation - all connections that could be opened prior to the error remain logged in.</returns>
        public LoginResult SetBackgroundUser(string application, string module, ConnectionTypes connectionType)
        {
            return SetBackgroundUser(application, module, connectionType.ToString());
        }

        /// <summary>
        /// This function returns a valid security token to be used and verified when making server requests to Cache. The API is used to decouple the login credentials from the client application.
        /// A client or batch process may need to communicate with Cache but not have access to the precompiled login credentials. By implementing a mutually trusted intermediary service, this service may authenticate itself using an established key rather than a login credential. In turn, a security token is returned which is the trusted method for a client or process to communicate.
        /// </summary>
        /// <param name="application">Indicates an application ID or process that is equal to the application ID value on a security template that will be used to log in the background process.</param>
        /// <param name="module">Indicates the module ID associated with the application that imposes another layer of security, allowing the application some granularity in the type of background task that is being performed.</param>
        /// <param name="functionalType">The connection type to log into.</param>
        /// <returns>An array of login results. The array contains results for the users in the same order that connections are currently configured within the environment's ecf configuration. If any sessions or other errors force a login failure, an exception is thrown describing the situation - all connections that could be opened prior to the error remain logged in.</returns>
        public LoginResult SetBackgroundUser(string application, string module, string functionalType)
        {
            ConnectionPool pool = GetConnectionPool(functionalType);
            LoginResult input = pool.SetBackgroundUser(application, module);
            // The result is tagged with the requested type, even when the primary pool served it.
            input.FunctionalType = functionalType;
            return input;
        }

        /// <summary>
        /// Logs out all users from all of the configured connections in every functional type.
        /// </summary>
        public void Logout()
        {
            // The keys are copied before looping so the walk works on a fixed list that later
            // changes to the dictionary cannot disturb.
            foreach (string type in new List<string>(_connectionPools.Keys))
            {
                Logout(type);
            }
        }

        /// <summary>
        /// Logs out the user of the connections in the specified functional type.
        /// </summary>
        /// <param name="connectionType">The connection type to log out of.</param>
        public void Logout(ConnectionTypes connectionType)
        {
            Logout(connectionType.ToString());
        }

        /// <summary>
        /// Logs out the user of the connections in the specified functional type.
        /// </summary>
        /// <param name="functionalType">The functional type to log out of.</param>
        public void Logout(string functionalType)
        {
            ConnectionPool pool = GetConnectionPool(functionalType);
            pool.Logout();
        }

        /// <summary>
        /// Checks the server status.
        /// </summary>
        /// <param name="connectionType">The connection type.</param>
        /// <returns>String</returns>
        public string CheckServerStatus(ConnectionTypes connectionType)
        {
            return CheckServerStatus(connectionType.ToString());
        }

        /// <summary>
        /// Checks the server status.
        /// </summary>
        /// <param name="functionalType">The functional type.</param>
        /// <returns>String</returns>
        /// <exception cref="ArgumentNullException">
        /// When functionalType is null.
        /// </exception>
        public string CheckServerStatus(string functionalType)
        {
            // Unlike the other lookups, a null type is rejected here rather than mapped to
            // "primary".
            if (functionalType == null) throw new ArgumentNullException("functionalType");

            lock (_serverStatusCheckLockObj)
            {
                // The cache lives for 10 seconds and is reused only for the functional type that
                // produced it. Example: a check of the same type at 12:00:05 returns the 12:00:00
                // result unchanged.
                if (DateTime.Now.AddSeconds(-10) < _previousServerStatusCheckTime
                    && _previousServerStatusFunctionalType == functionalType.ToLower())
                {
                    return _previousServerStatusResult;
                }
                else
                {
                    Connection connection = null;
                    try
                    {
                        // This indexes the dictionary directly instead of calling
                        // GetConnectionPool, so an unknown type does not fall back to "primary"
                        // and reaches the KeyNotFoundException handler below.
                        connection = _connectionPools[functionalType.ToLower()].GetConnection(false);
                        string result = connection.CheckServerStatus();
                        _previousServerStatusCheckTime = DateTime.Now;
                        _previousServerStatusResult = result;
                        _previousServerStatusFunctionalType = functionalType.ToLower();
                        return result;
                    }
                    catch (KeyNotFoundException)
                    {
                        // This result is not cached, so the time and result of the previous check
                        // stay as they were.
                        return "FUNCTIONAL-TYPE-NOT-DEFINED-IN-LOGICAL-ENVIRONMENT: " + functionalType;
                    }
                    catch (Exception)
                    {
                        // A failure is cached as well, so for the next 10 seconds callers get
                        // "SERVER-DOWN" without the server being contacted again.
                        _previousServerStatusCheckTime = DateTime.Now;
                        _previousServerStatusResult = "SERVER-DOWN";
                        _previousServerStatusFunctionalType = functionalType.ToLower();
                        return "SERVER-DOWN";
                    }
                    finally
                    {
                        if (PoolingEnabled && connection != null)
                        {
                            // Always release the connection (non-pooled connections handle this internally)
                            connection.Release();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the number of connections that are idle for the specified functional type.
        /// </summary>
        /// <param name="functionalType">The functional type.</param>
        /// <returns>-1 if the functional type is not found, otherweise returns the number of idle connections in the pool.</returns>
        public int GetIdleConnectionCount(string functionalType)
        {
            // GetConnectionPool falls back to "primary" for unknown types and throws when
            // "primary" is absent, so this method does not return -1 for an unknown type while a
            // primary pool exists.
            ConnectionPool pool = GetConnectionPool(functionalType);
            if (pool == null)
                return -1;
            return pool.IdleConnectionCount;
        }

        /// <summary>
        /// Gets the number of connections that are currently used in the specified functional type.
        /// </summary>
        /// <param name="functionalType">The functional type.</param>
        /// <returns>-1 if the functional type is not found, otherweise returns the number of currently used connections in the pool.</returns>
        public int GetUsedConnectionCount(string functionalType)
        {
            // The same fallback applies here: an unknown type reports the primary pool's count
            // instead of -1.
            ConnectionPool pool = GetConnectionPool(functionalType);
            if (pool == null)
                return -1;
            return pool.UsedConnectionCount;
        }

        #region Private members

        private Connection GetConnection(string functionalType)
        {
            var connectionPool = GetConnectionPool(functionalType);
            var conn = connectionPool.GetConnection(true);
            if (conn != null)
            {
                // The wrapper is linked back onto its internal connection on every retrieval.
                conn.InternalConnection.ConnectionWrapper = conn;
                // Without pooling, the same connection object can come back again, so the handlers
                // are removed first to keep them from being attached twice. Pooled connections are
                // not unhooked here.
                if (!_poolingEnabled)
                {
                    conn.CommunicationEnded -= this.OnMemberCommunicationEnded;
                    conn.CommunicationStarted -= this.OnMemberCommunicationStarted;
                    conn.EnvironmentPauseStatusChanged -= this.OnMemberEnvironmentPauseStatusChanged;
                }
                conn.CommunicationEnded += this.OnMemberCommunicationEnded;
                conn.CommunicationStarted += this.OnMemberCommunicationStarted;
                conn.EnvironmentPauseStatusChanged += this.OnMemberEnvironmentPauseStatusChanged;
            }
            return conn;
        }

        private ConnectionPool GetConnectionPool(string functionalType)
        {
            // A null or empty type means "primary".
            if (String.IsNullOrEmpty(functionalType))
            {
                functionalType = "primary";
            }

            functionalType = functionalType.ToLower();
            ConnectionPool pool;
            // An unknown type falls back to the "primary" pool; if no "primary" key is configured,
            // the indexer throws KeyNotFoundException.
            if (!_connectionPools.TryGetValue(functionalType, out pool))
            {
                pool = _connectionPools["primary"];
            }

            return pool;
        }

        #endregion

        #endregion

        #region IDisposable Members

        void IDisposable.Dispose()
        {
            this.Dispose();
        }

        ///<summary>
        ///performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources
        ///</summary>
        public void Dispose()
        {
            if (!this._disposed)
            {
                // The flag is set before the pools are disposed, so a second call does nothing
                // even when the first call failed part way.
                this._disposed = true;

                foreach (ConnectionPool connectionPool in _connectionPools.Values)
                {
                    // Each pool is disposed on its own, so an exception from one pool does not
                    // stop the others from being disposed.
                    try
                    {
                        connectionPool.Dispose();
                    }
                    catch (Exception)
                    {
                        //do nothing, they should be closed already on app dispose
                    }
                }
            }
        }

        #endregion
    }
}
