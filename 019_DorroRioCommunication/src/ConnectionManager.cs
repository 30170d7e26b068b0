using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorroRio.Communication.Configuration;
using DorroRio.Communication.Internal;
using DorroRio.Interfaces;
using DorroRio.Security;
using DorroRio.Security.KeyExchange;
using DorroRio.TimeZone;

namespace DorroRio.Communication
{
	/// <summary>
	/// Use the ConnectionManager object to connect to an environment.
	/// </summary>
	public sealed class ConnectionManager : IDisposable
	{
		#region Constants

		/// <summary>
		/// The default application name.
		/// </summary>
		internal const string DefaultApplicationName = "ECF";

		#endregion

		#region Events

		/// <summary>
		/// Raised when the server sends a message of type serverUnreleasedConnectionsTerminated.
		/// </summary>
		public static event EventHandler<UnreleasedConnectionTerminatedEventArgs> UnreleasedConnectionsTerminated;

		/// <summary>
		/// Raises the UnreleasedConnectionsTerminated event.
		/// </summary>
		/// <param name="commandHistories">The command histories for the forcefully terminated connections.</param>
		internal void OnUnreleasedConnectionsTerminated(List<CommandHistory> commandHistories)
		{
			// The static event is read twice, so a handler removed on another thread between the
			// check and the call could leave a null delegate to invoke.
			if (UnreleasedConnectionsTerminated != null)
			{
				UnreleasedConnectionTerminatedEventArgs e = new UnreleasedConnectionTerminatedEventArgs(commandHistories);
				// The sender is this instance even though the event is static, so handlers can
				// tell which manager saw the termination.
				UnreleasedConnectionsTerminated(this, e);
			}
		}

		/// <summary>
		/// Tells us if we have any event handlers that are listening for UnreleasedConnectionsTerminated.
		/// </summary>
		/// <remarks>This is to prevent unnecessary calls to OnUnreleasedConnectionsTerminated().</remarks>
		/// <returns>True if we have event handlers attached to UnreleasedConnectionsTerminated, otherwise false.</returns>
		internal static bool HasUnreleasedConnectionsTerminatedEventHandler()
		{
			// Callers use this to skip building the command history list when nobody is listening.
			return UnreleasedConnectionsTerminated != null;
		}

		/// <summary>
		/// Raised when a message is received from the server saying that we have been logged out.
		/// </summary>
		public static event EventHandler LoginInvalidated;

		/// <summary>
		/// Raises the LoginInvalidated event and calls the Logout method.
		/// </summary>
		internal void OnLoginInvalidated()
		{
			// Logout runs before handlers are raised, so handlers always see every pool already
			// logged out.
			Logout();

			// LoginInvalidated is static, so handlers attached for one manager also hear
			// invalidations from every other manager.
			if (LoginInvalidated != null)
			{
				EventArgs e = new EventArgs();
				LoginInvalidated(this, e);
			}
		}

		/// <summary>
		/// Raised when any member of the connection manager releases their connection.
		/// </summary>
		public event EventHandler<MemberConnectionEventArgs> MemberConnectionCommunicationEnded;

		/// <summary>
		/// Handles the CommunicationEnded event for all member connections and re-raises it.
		/// </summary>
		/// <param name="sender">The connection the event came from.</param>
		/// <param name="e">Information about the communication end.</param>
		internal void OnMemberCommunicationEnded(object sender, EventArgs e)
		{
			// The sender must be a Connection or the cast throws; only handlers attached in
			// GetConnection feed this method.
			MemberConnectionCommunicationEnded?.Invoke(this, new MemberConnectionEventArgs((Connection)sender, e));
		}

		/// <summary>
		/// Raised when any member of the connection manager is beginning communication attempt.
		/// </summary>
		public event EventHandler<MemberConnectionEventArgs> MemberConnectionCommunicationStarted;

		/// <summary>
		/// Handles the CommunicationStarted event for all member connections and re-raises it.
		/// </summary>
		/// <param name="sender">The connection the event came from.</param>
		/// <param name="e">Information about the start of communication.</param>
		internal void OnMemberCommunicationStarted(object sender, CommunicationStartedEventArgs e)
		{
			// Wraps the original start arguments so subscribers get both the member connection and
			// its event data.
			MemberConnectionCommunicationStarted?.Invoke(this, new MemberConnectionEventArgs((Connection)sender, e));
		}

		/// <summary>
		/// Raised when any connection to the server indicates that the environment is paused.
		/// </summary>
		public event EventHandler<MemberConnectionEventArgs> MemberConnectionEnvironmentPauseStatusChanged;

		/// <summary>
		/// Handles the EnvironmentPauseStatusChanged event for all member connections and re-raises it.
		/// </summary>
		/// <param name="sender">The connection the event came from.</param>
		/// <param name="e">Data about the event that occurred.</param>
		internal void OnMemberEnvironmentPauseStatusChanged(object sender, EnvironmentPausedEventArgs e)
		{
			// Re-raised on the manager so one subscription covers every connection it hands out.
			MemberConnectionEnvironmentPauseStatusChanged?.Invoke(this, new MemberConnectionEventArgs((Connection)sender, e));
		}

		#endregion

		// This constructor creates a new connection manager instance and populates
		// it with connection pools for each connection found in the section of the 
		// epicConfig.xml file specified by logicalEnvironmentId.
		private ConnectionManager(LogicalEnvironmentConfig logicalEnvironmentConfiguration, bool poolingEnabled, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
		: this(logicalEnvironmentConfiguration, poolingEnabled, behaviorConfiguration, licensingModel, applicationName, null)
		{
		}

		/// <summary>
		/// MinValue makes the first CheckServerStatus call always go to the server instead of
		/// returning the cached result.
		/// </summary>
		DateTime _previousServerStatusCheckTime = DateTime.MinValue;
		/// <summary>
		/// Guards both the cached status time and result, and serialises server checks across
		/// threads.
		/// </summary>
		object _serverStatusCheckLockObj = new object();

		// This constructor creates a new connection manager instance and populates
		// it with connection pools for each connection found in the section of the 
		// epicConfig.xml file specified by logicalEnvironmentId.
		private ConnectionManager(LogicalEnvironmentConfig logicalEnvironmentConfiguration, bool poolingEnabled, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName, EventHandler<EnvironmentPausedEventArgs> pauseHandler)
		{
			_poolingEnabled = poolingEnabled;
			// The workstation id comes from global configuration, not from the logical environment
			// passed in, so every manager shares it.
			WorkstationId = EnvironmentConfiguration.ApplicationConnectionConfiguration.WorkstationId;
			LicensingModel = licensingModel;
			// A non-empty name gets a trailing colon, e.g. "ECF" becomes "ECF:" and "App:" stays
			// "App:"; null or empty becomes an empty string with no colon.
			if (!string.IsNullOrEmpty(applicationName))
			{
				if (!applicationName.EndsWith(":"))
				{
					applicationName = applicationName + ":";
				}
			}
			else
			{
				applicationName = "";
			}
			ApplicationName = applicationName;
			_connectionPools = new Dictionary<string, ConnectionPool>();

			// For each connection in the logical environment, populate the connection pool by
			// adding an instance of the connection pool.
			foreach (KeyValuePair<string, EnvironmentConfig> keyvalue in logicalEnvironmentConfiguration.ConnectionConfigurations)
			{
				// Keys are lower-cased and only the first entry is kept, so "Primary" and
				// "primary" in config map to one pool and later duplicates are ignored.
				if (!_connectionPools.ContainsKey(keyvalue.Key.ToLower()))
				{
					_connectionPools.Add(keyvalue.Key.ToLower(), new ConnectionPool(this, keyvalue.Value, behaviorConfiguration, pauseHandler));
				}
			}
		}

		#region Creation

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentId">The id from the configuration file of the logical environment to be
		/// used by this connection manager to connect to the environment.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is not enabled on connections created from ConnectionManagers created with this
		/// methodology.  This methodology cannot afford the functionality of an ECF Login.</remarks>
		public static ConnectionManager Create(string logicalEnvironmentId, CacheLicensingModel licensingModel)
		{
			// Null behavior configuration and the default application name; pooling is off.
			return Create(logicalEnvironmentId, null, licensingModel, DefaultApplicationName);
		}

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentId">The id from the configuration file of the logical environment to be
		/// used by this connection manager to connect to the environment.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <param name="applicationName">The name of the application that is using this ConnectionManager.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is not enabled on connections created from ConnectionManagers created with this
		/// methodology.  This methodology cannot afford the functionality of an ECF Login.</remarks>
		public static ConnectionManager Create(string logicalEnvironmentId, CacheLicensingModel licensingModel, string applicationName)
		{
			return Create(logicalEnvironmentId, null, licensingModel, applicationName);
		}

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentId">The id from the configuration file of the logical environment to be
		/// used by this connection manager to connect to the environment.</param>
		/// <param name="behaviorConfiguration">The Id of the behavior configuration to be used by this 
		/// connection manager.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is not enabled on connections created from ConnectionManagers created with this
		/// methodology.  This methodology cannot afford the functionality of an ECF Login.</remarks>
		public static ConnectionManager Create(string logicalEnvironmentId, string behaviorConfiguration, CacheLicensingModel licensingModel)
		{
			return Create(logicalEnvironmentId, behaviorConfiguration, licensingModel, DefaultApplicationName);
		}

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentId">The id from the configuration file of the logical environment to be
		/// used by this connection manager to connect to the environment.</param>
		/// <param name="behaviorConfiguration">The Id of the behavior configuration to be used by 
		/// this connection manager.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <param name="applicationName">The name of the application that is using this ConnectionManager.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is not enabled on connections created from ConnectionManagers created with this
		/// methodology.  This methodology cannot afford the functionality of an ECF Login.</remarks>
		public static ConnectionManager Create(string logicalEnvironmentId, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
		{
			LogicalEnvironmentConfig logicalEnvConfig;
			// Lookup is by lower-cased id, so ids are case-insensitive; a null id throws
			// NullReferenceException here rather than ArgumentException.
			if (!EnvironmentConfiguration.LogicalEnvironments.TryGetValue(logicalEnvironmentId.ToLower(), out logicalEnvConfig))
			{
				throw new ArgumentException(string.Format(Properties.Resources.ConnectionManager_UnableToLocateLogicalEnvironment, logicalEnvironmentId));
			}
			// False disables pooling; this is the one flag that separates Create from
			// CreatePooled.
			return new ConnectionManager(logicalEnvConfig, false, behaviorConfiguration, licensingModel, applicationName);
		}

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentConfig">The logical environment configuration of the 
		/// logical environment to be used by this connection manager to connect to the environment.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is not enabled on connections created from ConnectionManagers created with this
		/// methodology.  This methodology cannot afford the functionality of an ECF Login.</remarks>
		public static ConnectionManager Create(LogicalEnvironmentConfig logicalEnvironmentConfig, CacheLicensingModel licensingModel)
		{
			return Create(logicalEnvironmentConfig, null, licensingModel, DefaultApplicationName);
		}

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentConfig">The logical environment configuration of the 
		/// logical environment to be used by this connection manager to connect to the environment.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <param name="applicationName">The name of the application that is using this ConnectionManager.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is not enabled on connections created from ConnectionManagers created with this
		/// methodology.  This methodology cannot afford the functionality of an ECF Login.</remarks>
		public static ConnectionManager Create(LogicalEnvironmentConfig logicalEnvironmentConfig, CacheLicensingModel licensingModel, string applicationName)
		{
			return Create(logicalEnvironmentConfig, null, licensingModel, applicationName);
		}

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentConfig">The logical environment configuration of the 
		/// logical environment to be used by this connection manager to connect to the environment.</param>
		/// <param name="behaviorConfiguration">The Id of the behavior configuration to be used by 
		/// this connection manager.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is not enabled on connections created from ConnectionManagers created with this
		/// methodology.  This methodology cannot afford the functionality of an ECF Login.</remarks>
		public static ConnectionManager Create(LogicalEnvironmentConfig logicalEnvironmentConfig, string behaviorConfiguration, CacheLicensingModel licensingModel)
		{
			// Uses the default application name and ignores no caller-supplied name.
			return new ConnectionManager(logicalEnvironmentConfig, false, behaviorConfiguration, licensingModel, DefaultApplicationName);
		}

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentConfig">The logical environment configuration of the 
		/// logical environment to be used by this connection manager to connect to the environment.</param>
		/// <param name="behaviorConfiguration">The Id of the behavior configuration to be used by 
		/// this connection manager.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <param name="applicationName">The name of the application that is using this ConnectionManager.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is not enabled on connections created from ConnectionManagers created with this
		/// methodology.  This methodology cannot afford the functionality of an ECF Login.</remarks>
		public static ConnectionManager Create(LogicalEnvironmentConfig logicalEnvironmentConfig, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
		{
			return new ConnectionManager(logicalEnvironmentConfig, false, behaviorConfiguration, licensingModel, applicationName);
		}

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentId">The id from the configuration file of the logical environment to be
		/// used by this connection manager to connect to the environment.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is enabled on connections created from ConnectionManagers created with this
		/// methodology.</remarks>
		public static ConnectionManager CreatePooled(string logicalEnvironmentId, CacheLicensingModel licensingModel)
		{
			// Pooling is enabled for every CreatePooled overload.
			return CreatePooled(logicalEnvironmentId, null, licensingModel, DefaultApplicationName);
		}

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentId">The id from the configuration file of the logical environment to be
		/// used by this connection manager to connect to the environment.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <param name="applicationName">The name of the application that is using this ConnectionManager.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is enabled on connections created from ConnectionManagers created with this
		/// methodology.</remarks>
		public static ConnectionManager CreatePooled(string logicalEnvironmentId, CacheLicensingModel licensingModel, string applicationName)
		{
			return CreatePooled(logicalEnvironmentId, null, licensingModel, applicationName);
		}

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentId">The id from the configuration file of the logical environment to be
		/// used by this connection manager to connect to the environment.</param>
		/// <param name="behaviorConfiguration">The Id of the behavior configuration to be used by 
		/// this connection manager.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is enabled on connections created from ConnectionManagers created with this
		/// methodology.</remarks>
		public static ConnectionManager CreatePooled(string logicalEnvironmentId, string behaviorConfiguration, CacheLicensingModel licensingModel)
		{
			return CreatePooled(logicalEnvironmentId, behaviorConfiguration, licensingModel, DefaultApplicationName);
		}

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentId">The id from the configuration file of the logical environment to be
		/// used by this connection manager to connect to the environment.</param>
		/// <param name="behaviorConfiguration">The Id of the behavior configuration to be used by 
		/// this connection manager.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <param name="applicationName">The name of the application that is using this ConnectionManager.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is enabled on connections created from ConnectionManagers created with this
		/// methodology.</remarks>
		public static ConnectionManager CreatePooled(string logicalEnvironmentId, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
		{
			LogicalEnvironmentConfig logicalEnvConfig;
			// Same case-insensitive lookup as Create, so an unknown id throws ArgumentException
			// with the id as the caller gave it.
			if (!EnvironmentConfiguration.LogicalEnvironments.TryGetValue(logicalEnvironmentId.ToLower(), out logicalEnvConfig))
			{
				throw new ArgumentException(string.Format(Properties.Resources.ConnectionManager_UnableToLocateLogicalEnvironment, logicalEnvironmentId));
			}
			return new ConnectionManager(logicalEnvConfig, true, behaviorConfiguration, licensingModel, applicationName);
		}

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentConfig">The logical environment configuration of the 
		/// logical environment to be used by this connection manager to connect to the environment.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is enabled on connections created from ConnectionManagers created with this
		/// methodology.</remarks>
		public static ConnectionManager CreatePooled(LogicalEnvironmentConfig logicalEnvironmentConfig, CacheLicensingModel licensingModel)
		{
			return CreatePooled(logicalEnvironmentConfig, null, licensingModel, DefaultApplicationName);
		}

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentConfig">The logical environment configuration of the 
		/// logical environment to be used by this connection manager to connect to the environment.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <param name="applicationName">The name of the application that is using this ConnectionManager.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is enabled on connections created from ConnectionManagers created with this
		/// methodology.</remarks>
		public static ConnectionManager CreatePooled(LogicalEnvironmentConfig logicalEnvironmentConfig, CacheLicensingModel licensingModel, string applicationName)
		{
			return CreatePooled(logicalEnvironmentConfig, null, licensingModel, applicationName);
		}

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentConfig">The logical environment configuration of the 
		/// logical environment to be used by this connection manager to connect to the environment.</param>
		/// <param name="behaviorConfiguration">The Id of the behavior configuration to be used by 
		/// this connection manager.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is enabled on connections created from ConnectionManagers created with this
		/// methodology.</remarks>
		public static ConnectionManager CreatePooled(LogicalEnvironmentConfig logicalEnvironmentConfig, string behaviorConfiguration, CacheLicensingModel licensingModel)
		{
			return new ConnectionManager(logicalEnvironmentConfig, true, behaviorConfiguration, licensingModel, DefaultApplicationName);
		}

		/// <summary>
		/// Create a ConnectionManager from the configuration for the specified logical environment.
		/// </summary>
		/// <param name="logicalEnvironmentConfig">The logical environment configuration of the 
		/// logical environment to be used by this connection manager to connect to the environment.</param>
		/// <param name="behaviorConfiguration">The Id of the behavior configuration to be used by 
		/// this connection manager.</param>
		/// <param name="licensingModel">How licensing should be applied.</param>
		/// <param name="applicationName">The name of the application that is using this ConnectionManager.</param>
		/// <returns>A ConnectionManager configured to all of the connections in the specified logical environment.</returns>
		/// <remarks> Pooling is enabled on connections created from ConnectionManagers created with this
		/// methodology.</remarks>
		public static ConnectionManager CreatePooled(LogicalEnvironmentConfig logicalEnvironmentConfig, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
		{
			return new ConnectionManager(logicalEnvironmentConfig, true, behaviorConfiguration, licensingModel, applicationName);
		}

		/// <summary>
		/// Creates a pooled ConnectionManager from the specified options.
		/// </summary>
		/// <param name="options">Options that will be used when creating pooled connections.</param>
		/// <returns>A ConnectionManager configured using the specified options.</returns>
		public static ConnectionManager CreatePooled(ConnectionOptions options)
		{
			// Shareable options are rejected before any configuration is looked up.
			if (options.Shareable)
			{
				throw new InvalidOperationException("Pooled connections cannot be shareable");
			}
			LogicalEnvironmentConfig logicalEnvConfig;
			string environmentName = options.EnvironmentName;
			// A missing environment name is allowed only when an explicit environment
			// configuration is supplied; it then becomes a one-entry logical environment.
			if (string.IsNullOrEmpty(environmentName))
			{
				if (options.EnvironmentConfiguration == null)
				{
					throw new ArgumentException("Connection options must define an environment configuration if it does not define an environment name.");
				}
				logicalEnvConfig = new LogicalEnvironmentConfig();
				logicalEnvConfig.AddEnvironment(options.EnvironmentConfiguration);
			}
			else if (!EnvironmentConfiguration.LogicalEnvironments.TryGetValue(environmentName.ToLower(), out logicalEnvConfig))
			{
				throw new ArgumentException(string.Format(Properties.Resources.ConnectionManager_UnableToLocateLogicalEnvironment, environmentName));
			}
			// Only this overload passes a pause handler through, so only managers made from
			// options attach one to their pools.
			return new ConnectionManager(logicalEnvConfig, true, options.BehaviorConfiguration, options.Licensing, options.ApplicationName, options.EnvironmentPauseStatusChangedEventHandler);
		}

		#endregion

		/// <summary>
		/// Retrieves the connection associated with the specified functional type from its corresponding connection pool.
		/// If the connection needs to be created, it will use the environment and behavior 
		/// configurations used to create the ConnectionManager.
		/// </summary>
		/// <param name="functionalType">The id of the connection you want to retrieve from the pool.</param>
		/// <returns>The connection associated with the specified id in the connection pool.</returns>
		public Connection this[string functionalType]
		{
			get
			{
				// Waits for a pooled connection if none is free, unlike CheckServerStatus, which
				// never waits.
				return GetConnection(functionalType);
			}
		}

		/// <summary>
		/// Retrieves the connection associated with the specified functional type from its corresponding connection pool.
		/// If the connection needs to be created, it will use the environment and behavior 
		/// configurations used to create the ConnectionManager.
		/// </summary>
		/// <param name="connectionType">The type of the connection you want to retrieve from the pool.</param>
		/// <returns>The connection associated with the specified id in the connection pool.</returns>
		public Connection this[ConnectionTypes connectionType]
		{
			get
			{
				// The enum name is used as the functional type; lookups lower-case it, so casing
				// of enum members does not matter.
				return GetConnection(connectionType.ToString());
			}
		}

		/// <summary>
		/// If a connection manager is created with pooling enabled, it will retrieve connections out of it's
		/// connection pools.  When a connection is released, it is returned to the pool.  If pooling is not
		/// enabled, when a connection is released, it is closed and it's resources released by the GC. 
		/// PoolingEnabled returns a boolean indicating whether or not this particular connection manager is using
		/// pooling.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool PoolingEnabled
		{
			get
			{
				// Fixed at construction; nothing changes it afterwards.
				return _poolingEnabled;
			}
		}

		/// <summary>
		/// The network identification of the workstation that the application is running on.
		/// </summary>
		internal string WorkstationId { get; set; }

		/// <summary>
		/// If system sercurity for a host is enabled, each logical login for a HostMessage  
		/// must have an accompanying AuthenticatorToken that has been validated.  By default, this
		/// property contains the value of the validated workstationId, but an application may set this
		/// property's value to provide the server with alternate validated information.
		/// </summary>
		internal string ValidatedWorkstationId { get; set; }

		/// <summary>
		/// Determines how licensing is applied
		/// </summary>
		internal CacheLicensingModel LicensingModel { get; private set; }

		/// <summary>
		/// The name of the application that is using this connection manager.
		/// </summary>
		internal string ApplicationName { get; private set; }

		#region Connections

		/// <summary>
		/// Retrieves a connection from each of this manager's connection pools.
		/// </summary>
		public LoginResult[] Login(string userId, string password)
		{
			// Keys are copied first so the dictionary is not enumerated while each pool logs in.
			List<string> connectionsKeys = new List<string>(_connectionPools.Keys);
			// One result per pool, in dictionary key order, with no functional-type fallback since
			// every key exists.
			LoginResult[] loginResults = new LoginResult[connectionsKeys.Count];
			for (int i = 0; i < connectionsKeys.Count; i++)
			{
				loginResults[i] = this.Login(userId, password, connectionsKeys[i]);
			}
			return loginResults;
		}

		/// <summary>
		/// Retrieves the connection associated with the specified connection type from it's corresponding 
		/// connection pool, performs an ECF login with it, and then releases it back into it's pool.
		/// </summary>
		/// <returns>The result of the login</returns>
		public LoginResult Login(string userId, string password, ConnectionTypes connectionType)
		{
			return Login(userId, password, connectionType.ToString());
		}

		/// <summary>
		/// Retrieves the connection associated with the specified id from it's corresponding connection pool,
		/// performs an ECF login with it, and then releases it back into it's pool.
		/// </summary>
		/// <returns>The result of the login</returns>
		public LoginResult Login(string userId, string password, string functionalType)
		{
			ConnectionPool connectionPool = GetConnectionPool(functionalType);
			LoginResult loginResult = connectionPool.Login(userId, password);
			// Records the name as the caller passed it, even when an unknown type silently fell
			// back to the primary pool.
			loginResult.FunctionalType = functionalType;
			return loginResult;
		}

		/// <summary>
		/// Retrieves a connection from each of this manager's connection pools and releases
		/// their underlying SubProcessManager (and any linked connections) on the server.
		/// </summary>
		public void Logout()
		{
			// Copies the keys so pool logouts cannot disturb enumeration; an exception in one pool
			// skips the remaining ones.
			List<string> connectionsKeys = new List<string>(_connectionPools.Keys);
			for (int i = 0; i < connectionsKeys.Count; i++)
			{
				this.Logout(connectionsKeys[i]);
			}
		}

		/// <summary>
		/// Retrieves the connection associated with the specified id from it's corresponding 
		/// connection pool and releases the underlying SubProcessManager (and any linked 
		/// connections) on the server.
		/// </summary>
		public void Logout(ConnectionTypes connectionType)
		{
			Logout(connectionType.ToString());
		}

		/// <summary>
		/// Retrieves the connection associated with the specified id from it's corresponding 
		/// connection pool and releases the underlying SubProcessManager (and any linked 
		/// connections) on the server.
		/// </summary>
		public void Logout(string functionalType)
		{
			ConnectionPool connectionPool = GetConnectionPool(functionalType);
			connectionPool.Logout();
		}

		/// <summary>
		/// Doesn't assume ownership of connection from pool.  Simply checks the server status of the connection retrieved from the pool/created.
		/// </summary>
		public string CheckServerStatus(ConnectionTypes connectionType)
		{
			return CheckServerStatus(connectionType.ToString());
		}

		/// <summary>
		/// Doesn't assume ownership of connection from pool.  Simply checks the server status of the connection retrieved from the pool/created.
		/// </summary>
		public string CheckServerStatus(string functionalType)
		{
			// Checked before the cache, so a null type throws even when a cached result would
			// otherwise be returned.
			if (functionalType == null)
			{
				throw new ArgumentNullException("functionalType");
			}
			Connection connection = null;
			// Held for the whole server round trip, so concurrent callers block until one check
			// completes and then reuse its result.
			lock (_serverStatusCheckLockObj)
			{
				//if our previous check was less than 10 sec ago then return our previous result
				//since we are locked we don't need to worry about a race condition
				if (DateTime.Now.AddSeconds(-10) < _previousServerStatusCheckTime)
				{
					// The cache ignores functionalType, so a result for one type is returned for
					// any other type asked within 10 seconds, e.g. a check at 12:00:00 answers
					// every type until 12:00:10.
					return _previousServerStatusResult;
				}

				try
				{
					//false-don't wait for a connection if there are none in the conn pool - go ahead and create a new conn
					connection = _connectionPools[functionalType.ToLower()].GetConnection(false);
					string result = connection.CheckServerStatus();
					_previousServerStatusCheckTime = DateTime.Now;
					_previousServerStatusResult = result;
					return result;
				}
				catch (KeyNotFoundException)
				{
					// This result is not cached, so a bad type does not poison the cache for valid
					// types.
					return "FUNCTIONAL-TYPE-NOT-DEFINED-IN-LOGICAL-ENVIRONMENT: " + functionalType;
				}
				catch (Exception)
				{
					// Failures are cached too, so for 10 seconds after an error every caller gets
					// SERVER-DOWN without retrying.
					_previousServerStatusCheckTime = DateTime.Now;
					_previousServerStatusResult = "SERVER-DOWN";
					return "SERVER-DOWN";
				}
				finally
				{
					// Only pooled connections are released; without pooling the connection is
					// dropped here unreleased.
					if (PoolingEnabled && connection != null)
					{
						connection.Release();
					}
				}
			}
		}

		/// <summary>
		/// Returns the number of idle connections in the connection pool for the specified functional type.
		/// </summary>
		/// <param name="functionalType">The type of connections in the pool.</param>
		/// <returns>The number of idle connections in the connection pool, or -1 if a connection pool
		/// for the specified functional type cannot be found.</returns>
		public int GetIdleConnectionCount(string functionalType)
		{
			// GetConnectionPool falls back to primary and never returns null, so -1 comes back
			// only if that contract changes; a missing primary pool throws instead.
			ConnectionPool pool = GetConnectionPool(functionalType);
			if (pool == null)
			{
				return -1;
			}
			return pool.IdleConnectionCount;
		}

		/// <summary>
		/// Returns the number of used connections in the connection pool for the specified functional type.
		/// </summary>
		/// <param name="functionalType">The type of connections in the pool.</param>
		/// <returns>The number of used connections in the connection pool, or -1 if a connection pool
		/// for the specified functional type cannot be found.</returns>
		public int GetUsedConnectionCount(string functionalType)
		{
			// Same fallback as GetIdleConnectionCount, so an unknown type reports the primary
			// pool's count.
			ConnectionPool pool = GetConnectionPool(functionalType);
			if (pool == null)
			{
				return -1;
			}
			return pool.UsedConnectionCount;
		}

		#endregion

		#region private methods

		/// <summary>
		/// Waits for a pooled connection, points its internal connection at the wrapper handed to
		/// the caller, and wires the manager's relay handlers.
		/// </summary>
		private Connection GetConnection(string functionalType)
		{
			// Finds and stores a reference to the connection pool with the specified ID.
			ConnectionPool connectionPool = GetConnectionPool(functionalType);

			// find a connection in the connection pool and store a reference to that connection
			Connection connection = connectionPool.GetConnection(true);
			if (connection != null)
			{
				// set the internal connection's connection wrapper (the Connection object that is handed
				// to the user)
				connection.InternalConnection.ConnectionWrapper = connection;

				// remove the pausing eventhandlers if it was added earlier
				if (!_poolingEnabled)
				{
					// Without pooling, removes handlers a previous hand-out may have added, so
					// each event is relayed once rather than once per hand-out.
					connection.CommunicationEnded -= new EventHandler(OnMemberCommunicationEnded);
					connection.CommunicationStarted -= new EventHandler<CommunicationStartedEventArgs>(OnMemberCommunicationStarted);
					connection.EnvironmentPauseStatusChanged -= new EventHandler<EnvironmentPausedEventArgs>(OnMemberEnvironmentPauseStatusChanged);
				}

				// add the pausing eventhandlers
				connection.CommunicationEnded += new EventHandler(OnMemberCommunicationEnded);
				connection.CommunicationStarted += new EventHandler<CommunicationStartedEventArgs>(OnMemberCommunicationStarted);
				connection.EnvironmentPauseStatusChanged += new EventHandler<EnvironmentPausedEventArgs>(OnMemberEnvironmentPauseStatusChanged);
			}

			// finally return the connection
			return connection;
		}

		// This method is used internally in Logout(), LoginResult Login() and GetConnection().  It populates
		// the connectionPool variable with a the connection pool from the container matching the 
		// functionalType argument.  If there is no pool in the container matching the one provided,
		// the primary connection pool is used.
		private ConnectionPool GetConnectionPool(string functionalType)
		{
			// If the functional type given is null, set it to primary for the purpose of the method
			if (string.IsNullOrEmpty(functionalType))
			{
				// Null or empty means the primary pool.
				functionalType = "primary";
			}

			// drop it to lowercase for compares in future, so we don't have to do the lower on
			// each compare in loop
			functionalType = functionalType.ToLower();

			// try to find the connectionPool, if it is not found default to primary
			ConnectionPool pool;
			// An unknown type silently falls back to primary, so typos do not fail; a logical
			// environment with no "primary" entry throws KeyNotFoundException.
			if (!_connectionPools.TryGetValue(functionalType, out pool))
			{
				pool = _connectionPools["primary"];
			}

			return pool;
		}

		#endregion

		#region Destructor and Dispose

		/// <summary>
		/// Explicit interface implementation that forwards to the public Dispose, so both paths
		/// share the single-run guard.
		/// </summary>
		void IDisposable.Dispose()
		{
			Dispose();
		}

		/// <summary>
		/// Dispose of the connection manager. This releases all resources held by this object.
		/// </summary>
		public void Dispose()
		{
			// The flag is set before pools are disposed, so a second call does nothing even if the
			// first was interrupted.
			if (!_disposed)
			{
				_disposed = true;
				foreach (ConnectionPool pool in _connectionPools.Values)
				{
					try
					{
						// Each pool is disposed in its own try, so one failing pool does not stop
						// the others from being disposed.
						pool.Dispose();
					}
					catch (Exception)
					{ } // intentionally absorb. Nothing we can really do about it, and don't want to bubble exceptions out of a dispose.
				}
			}
		}

		#endregion

		// constructor variables
		private Dictionary<string, ConnectionPool> _connectionPools;
		/// <summary>
		/// Set only in the constructor; decides both pooled release in CheckServerStatus and
		/// handler cleanup in GetConnection.
		/// </summary>
		private bool _poolingEnabled;

		/// <summary>
		/// Only Dispose reads this; other members do not check it after disposal.
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// Read only inside the status lock together with _previousServerStatusCheckTime; stays
		/// null until the first check.
		/// </summary>
		private string _previousServerStatusResult;
	}
}
