namespace DorroRio.Communication;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Configuration;
using DorroRio.TimeZone;
using Internal;
using Properties;

/// <summary>
/// Serves as the root of all communications. No other objects in this or any other library in this package should
/// be able to be instantiated directly.
/// </summary>
public sealed class ConnectionManager : IDisposable
{
    /// <summary>
    /// Application name to be used by default.
    /// </summary>
    internal const string DefaultApplicationName = "ECF";

    /// <summary>
    /// Keys are the lower-cased functional types from the logical environment configuration, and
    /// every lookup lower-cases its argument first. The dictionary is filled only in the
    /// constructor.
    /// </summary>
    private readonly Dictionary<string, ConnectionPool> _connectionPools;

    /// <summary>
    /// Fixed at construction: CreatePooled passes true and the obsolete Create overloads pass
    /// false. It decides whether the max-connection reset and override are allowed, whether
    /// CheckServerStatus releases its connection, and whether GetConnection detaches handlers
    /// before attaching them.
    /// </summary>
    private readonly bool _poolingEnabled;

    private bool _disposed;
    /// <summary>
    /// MinValue makes the first CheckServerStatus call always go to the server.
    /// </summary>
    private DateTime _previousServerStatusCheckTime = DateTime.MinValue;

    /// <summary>
    /// Guards the cached status fields. Concurrent CheckServerStatus callers for one functional
    /// type wait here and then receive the result the first caller cached.
    /// </summary>
    [SuppressMessage(
        "Microsoft.Reliability",
        "CA2006:UseSafeHandleToEncapsulateNativeResources",
        Justification = "there is nothing to dispose here, it is just on an object someone passed in")]
    private readonly object _serverStatusCheckLockObj = new object();

    /// <summary>
    /// The cached result of the functional type in _previousServerStatusFunctionalType; see
    /// CheckServerStatus.
    /// </summary>
    private string _previousServerStatusResult;

    private string _previousServerStatusFunctionalType;

    /// <summary>
    /// Event that is raised when a dangling connection is found and closed.
    /// </summary>
    public static event EventHandler<UnreleasedConnectionTerminatedEventArgs> UnreleasedConnectionsTerminated;

    /// <summary>
    /// Raises the UnreleasedConnectionsTerminated event.
    /// </summary>
    /// <param name="commandHistories">A copy of the command history list of the unreleased connection.</param>
    internal void OnUnreleasedConnectionsTerminated(List<CommandHistory> commandHistories)
    {
        // Static event, so handlers registered through any instance hear every ConnectionManager,
        // with sender set to the raising instance. The args are only built when there is a
        // subscriber.
        if (UnreleasedConnectionsTerminated != null)
        {
            UnreleasedConnectionTerminatedEventArgs e = new UnreleasedConnectionTerminatedEventArgs(commandHistories);
            UnreleasedConnectionsTerminated(this, e);
        }
    }

    /// <summary>
    /// Checks whether there are any subscribers to the Unreleased Connection Terminated event.
    /// </summary>
    /// <returns>True if there are subscribers. False otherwise.</returns>
    internal static bool HasUnreleasedConnectionsTerminatedEventHandler()
    {
        // Static, so the answer is the same for every ConnectionManager in the process.
        return UnreleasedConnectionsTerminated != null;
    }

    /// <summary>
    /// Event that is raised whenever the user has logged out as a result of
    /// invalidation of the login.
    /// </summary>
    public static event EventHandler LoginInvalidated;

    /// <summary>
    /// Raises the LoginInvalidated event.
    /// </summary>
    internal void OnLoginInvalidated()
    {
        // need to log the user out first.
        Logout();
        // Logout runs first so handlers already see every pool logged out. If Logout throws, the
        // event is not raised.
        if (LoginInvalidated != null)
        {
            EventArgs e = new EventArgs();
            LoginInvalidated(this, e);
        }
    }

    /// <summary>
    /// An event raised at the end of each command issued to the server by a member connection.
    /// </summary>
    public event EventHandler<MemberConnectionEventArgs> MemberConnectionCommunicationEnded;

    /// <summary>
    /// Raises the MemberConnectionCommunicationEnded event.
    /// </summary>
    /// <param name="sender">The connection this event originated from.</param>
    /// <param name="e">The event arguments.</param>
    internal void OnMemberCommunicationEnded(object sender, EventArgs e)
    {
        if (MemberConnectionCommunicationEnded != null)
        {
            // sender is cast to Connection, so these three raisers must only be hooked to
            // Connection events. Any other sender throws InvalidCastException here.
            MemberConnectionCommunicationEnded(
                this,
                new MemberConnectionEventArgs((Connection)sender, e));
        }
    }

    /// <summary>
    /// An event raised at the start of each command issue to the server. Note that, due to piggyback commands, this
    /// may be raised multiple times without the other event being raised in between.
    /// </summary>
    public event EventHandler<MemberConnectionEventArgs> MemberConnectionCommunicationStarted;

    /// <summary>
    /// Raises the MemberConnectionCommunicationStarted event.
    /// </summary>
    /// <param name="sender">The connection this event originated from.</param>
    /// <param name="e">The event arguments.</param>
    internal void OnMemberCommunicationStarted(object sender, CommunicationStartedEventArgs e)
    {
        if (MemberConnectionCommunicationStarted != null)
        {
            MemberConnectionCommunicationStarted(
                this,
                new MemberConnectionEventArgs((Connection)sender, e));
        }
    }

    /// <summary>
    /// An event that will indicate whether this Environment is currently in an environment pause.
    /// Note that it is not invoked when the server disconnects from this Environment - there is
    /// a separate event handler for that but one is not exposed in this library.
    /// </summary>
    public event EventHandler<MemberConnectionEventArgs> MemberConnectionEnvironmentPauseStatusChanged;

    /// <summary>
    /// Raises the MemberEnvironmentPauseStatusChanged event.
    /// </summary>
    /// <param name="sender">The connection this event originated from.</param>
    /// <param name="e">The event arguments.</param>
    internal void OnMemberEnvironmentPauseStatusChanged(object sender, EnvironmentPausedEventArgs e)
    {
        if (MemberConnectionEnvironmentPauseStatusChanged != null)
        {
            MemberConnectionEnvironmentPauseStatusChanged(
                this,
                new MemberConnectionEventArgs((Connection)sender, e));
        }
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="logicalEnvironmentConfiguration">
    /// Hashtable of connection configurations.
    /// </param>
    /// <param name="poolingEnabled">Whether to enable connection pooling.</param>
    /// <param name="behaviorConfiguration">Configuration to use when creating connections.</param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <param name="applicationName">Name of the application using this instance of
    /// <see cref="ConnectionManager"/>.</param>
    private ConnectionManager(
        LogicalEnvironmentConfig logicalEnvironmentConfiguration,
        bool poolingEnabled,
        string behaviorConfiguration,
        CacheLicensingModel licensingModel,
        string applicationName)
        : this(logicalEnvironmentConfiguration, poolingEnabled, new ConnectionOptions((string)null, licensingModel)
            {
                BehaviorConfiguration = behaviorConfiguration,
                ApplicationName = applicationName,
                EnvironmentPauseStatusChangedEventHandler = null,
            })
    {
    }

    /// <summary>
    /// Main constructor. The five-argument one wraps its loose settings into a new
    /// ConnectionOptions with no pause-status handler and chains here.
    /// </summary>
    private ConnectionManager(
        LogicalEnvironmentConfig logicalEnvironmentConfiguration,
        bool poolingEnabled,
        ConnectionOptions connectionOptions)
    {
        this._poolingEnabled = poolingEnabled;
        // Taken from the application's connection configuration, not from the options, so every
        // instance starts with the same workstation ID.
        this.WorkstationId = EnvironmentConfiguration.ApplicationConnectionConfiguration.WorkstationId;
        this.LicensingModel = connectionOptions.Licensing;

        // Not sure why, but apparently this is expecting to explicitly have the colon
        // at the end of the workstation ID. Just validate that.
        if (!string.IsNullOrEmpty(connectionOptions.ApplicationName))
        {
            // Ordinal check, so only a literal trailing colon counts. For example, "ECF" becomes
            // "ECF:", and "ECF:" is left as it is.
            if (!connectionOptions.ApplicationName.EndsWith(":", StringComparison.Ordinal))
            {
                connectionOptions.ApplicationName += ":";
            }
        }
        else
        {
            // Null becomes empty, so ApplicationName is never null.
            connectionOptions.ApplicationName = string.Empty;
        }

        // The caller's ConnectionOptions is changed in place. Every pool below receives that same
        // instance with the adjusted name.
        this.ApplicationName = connectionOptions.ApplicationName;

        this._connectionPools = new Dictionary<string, ConnectionPool>();
        // Keys differing only in case collapse into one pool. The first entry enumerated wins and
        // later ones are skipped rather than making Add throw.
        foreach (KeyValuePair<string, EnvironmentConfig> entry in logicalEnvironmentConfiguration.ConnectionConfigurations)
        {
            if (!this._connectionPools.ContainsKey(entry.Key.ToLower()))
            {
                this._connectionPools.Add(
                   entry.Key.ToLower(),
                   new ConnectionPool(this, entry.Value, connectionOptions));
            }
        }
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentId
    /// that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentId">
    /// String value representing the logical environment you are trying to create a connection manager for.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// logical environment passed to the logicalEnvironmentId
    /// </returns>
    [Obsolete("Create a pooled ConnectionManager using ConnectionManager.CreatePooled or a single Connection using Connection.Create")]
    public static ConnectionManager Create(string logicalEnvironmentId, CacheLicensingModel licensingModel)
    {
        // All obsolete Create overloads build an unpooled manager. They default
        // behaviorConfiguration to null and applicationName to "ECF".
        return Create(logicalEnvironmentId, null, licensingModel, DefaultApplicationName);
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentId
    /// that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentId">
    /// String value representing the logical environment you are trying to create a connection manager for.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <param name="applicationName">Name of the application using this instance of <see cref="ConnectionManager"/>.</param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// logical environment passed to the logicalEnvironmentId
    /// </returns>
    [Obsolete("Create a pooled ConnectionManager using ConnectionManager.CreatePooled or a single Connection using Connection.Create")]
    public static ConnectionManager Create(string logicalEnvironmentId, CacheLicensingModel licensingModel, string applicationName)
    {
        return Create(logicalEnvironmentId, null, licensingModel, applicationName);
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentId that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentId">
    /// String value representing the logical environment you are trying to create a connection manager for.
    /// </param>
    /// <param name="behaviorConfiguration">
    /// String value representing the name of a behavior configuration block
    /// in communication config section.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// logical environment passed to the logicalEnvironmentId
    /// </returns>
    [Obsolete("Create a pooled ConnectionManager using ConnectionManager.CreatePooled or a single Connection using Connection.Create")]
    public static ConnectionManager Create(string logicalEnvironmentId, string behaviorConfiguration, CacheLicensingModel licensingModel)
    {
        return Create(logicalEnvironmentId, behaviorConfiguration, licensingModel, DefaultApplicationName);
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentId that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentId">
    /// String value representing the logical environment you are trying to create a connection manager for.
    /// </param>
    /// <param name="behaviorConfiguration">
    /// String value representing the name of a behavior configuration block
    /// in communication config section.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <param name="applicationName">Name of the application using this instance of <see cref="ConnectionManager"/>.</param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// logical environment passed to the logicalEnvironmentId
    /// </returns>
    [Obsolete("Create a pooled ConnectionManager using ConnectionManager.CreatePooled or a single Connection using Connection.Create")]
    public static ConnectionManager Create(string logicalEnvironmentId, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
    {
        // Environment names are looked up lower-cased. A null logicalEnvironmentId throws
        // NullReferenceException from ToLower before the lookup.
        if (!EnvironmentConfiguration.LogicalEnvironments.TryGetValue(logicalEnvironmentId.ToLower(), out LogicalEnvironmentConfig config))
        {
            throw new ArgumentException(
                string.Format(
                    Resources.ConnectionManager_UnableToLocateLogicalEnvironment,
                    logicalEnvironmentId));
        }

        return new ConnectionManager(config, false, behaviorConfiguration, licensingModel, applicationName);
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentConfig that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentConfig">
    /// <see cref="LogicalEnvironmentConfig"/> instance indicating the configuration of the logical environment you wish to connect to.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// server and configuration indicated in the logicalEnvironmentConfig param.
    /// </returns>
    [Obsolete("Create a pooled ConnectionManager using ConnectionManager.CreatePooled or a single Connection using Connection.Create")]
    public static ConnectionManager Create(LogicalEnvironmentConfig logicalEnvironmentConfig, CacheLicensingModel licensingModel)
    {
        return Create(logicalEnvironmentConfig, null, licensingModel, DefaultApplicationName);
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentConfig that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentConfig">
    /// <see cref="LogicalEnvironmentConfig"/> instance indicating the configuration of the logical environment you wish to connect to.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <param name="applicationName">Name of the application using this instance of <see cref="ConnectionManager"/>.</param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// server and configuration indicated in the logicalEnvironmentConfig param.
    /// </returns>
    [Obsolete("Create a pooled ConnectionManager using ConnectionManager.CreatePooled or a single Connection using Connection.Create")]
    public static ConnectionManager Create(LogicalEnvironmentConfig logicalEnvironmentConfig, CacheLicensingModel licensingModel, string applicationName)
    {
        return Create(logicalEnvironmentConfig, null, licensingModel, applicationName);
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentConfig that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentConfig">
    /// <see cref="LogicalEnvironmentConfig"/> instance indicating the configuration of the logical environment you wish to connect to.
    /// </param>
    /// <param name="behaviorConfiguration">
    /// String value representing the name of a behavior configuration block
    /// in communication config section.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// server and configuration indicated in the logicalEnvironmentConfig param.
    /// </returns>
    [Obsolete("Create a pooled ConnectionManager using ConnectionManager.CreatePooled or a single Connection using Connection.Create")]
    public static ConnectionManager Create(LogicalEnvironmentConfig logicalEnvironmentConfig, string behaviorConfiguration, CacheLicensingModel licensingModel)
    {
        return new ConnectionManager(logicalEnvironmentConfig, false, behaviorConfiguration, licensingModel, DefaultApplicationName);
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentConfig that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentConfig">
    /// <see cref="LogicalEnvironmentConfig"/> instance indicating the configuration of the logical environment you wish to connect to.
    /// </param>
    /// <param name="behaviorConfiguration">
    /// String value representing the name of a behavior configuration block
    /// in communication config section.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <param name="applicationName">Name of the application using this instance of <see cref="ConnectionManager"/>.</param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// server and configuration indicated in the logicalEnvironmentConfig param.
    /// </returns>
    [Obsolete("Create a pooled ConnectionManager using ConnectionManager.CreatePooled or a single Connection using Connection.Create")]
    public static ConnectionManager Create(LogicalEnvironmentConfig logicalEnvironmentConfig, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
    {
        return new ConnectionManager(logicalEnvironmentConfig, false, behaviorConfiguration, licensingModel, applicationName);
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentId
    /// that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentId">
    /// String value representing the logical environment you are trying to create a connection manager for.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// logical environment passed to the logicalEnvironmentId.
    /// </returns>
    public static ConnectionManager CreatePooled(string logicalEnvironmentId, CacheLicensingModel licensingModel)
    {
        // Same defaults as the obsolete Create overloads, but with pooling enabled.
        return CreatePooled(logicalEnvironmentId, null, licensingModel, DefaultApplicationName);
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentId
    /// that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentId">
    /// String value representing the logical environment you are trying to create a connection manager for.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <param name="applicationName">Name of the application using this instance of <see cref="ConnectionManager"/>.</param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// logical environment passed to the logicalEnvironmentId.
    /// </returns>
    public static ConnectionManager CreatePooled(string logicalEnvironmentId, CacheLicensingModel licensingModel, string applicationName)
    {
        return CreatePooled(logicalEnvironmentId, null, licensingModel, applicationName);
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentId that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentId">
    /// String value representing the logical environment you are trying to create a connection manager for.
    /// </param>
    /// <param name="behaviorConfiguration">
    /// String value representing the name of a behavior configuration block
    /// in communication config section.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// logical environment passed to the logicalEnvironmentId.
    /// </returns>
    public static ConnectionManager CreatePooled(string logicalEnvironmentId, string behaviorConfiguration, CacheLicensingModel licensingModel)
    {
        return CreatePooled(logicalEnvironmentId, behaviorConfiguration, licensingModel, DefaultApplicationName);
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentId that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentId">
    /// String value representing the logical environment you are trying to create a connection manager for.
    /// </param>
    /// <param name="behaviorConfiguration">
    /// String value representing the name of a behavior configuration block
    /// in communication config section.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <param name="applicationName">Name of the application using this instance of <see cref="ConnectionManager"/>.</param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// logical environment passed to the logicalEnvironmentId.
    /// </returns>
    public static ConnectionManager CreatePooled(string logicalEnvironmentId, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
    {
        // Same lower-cased lookup as Create; an unknown name throws ArgumentException, and null
        // throws from ToLower.
        if (!EnvironmentConfiguration.LogicalEnvironments.TryGetValue(logicalEnvironmentId.ToLower(), out LogicalEnvironmentConfig config))
        {
            throw new ArgumentException(
                string.Format(
                    Resources.ConnectionManager_UnableToLocateLogicalEnvironment,
                    logicalEnvironmentId));
        }

        return new ConnectionManager(config, true, behaviorConfiguration, licensingModel, applicationName);
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentConfig that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentConfig">
    /// <see cref="LogicalEnvironmentConfig"/> instance indicating the configuration of the logical environment you wish to connect to.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// server and configuration indicated in the logicalEnvironmentConfig param.
    /// </returns>
    public static ConnectionManager CreatePooled(LogicalEnvironmentConfig logicalEnvironmentConfig, CacheLicensingModel licensingModel)
    {
        return CreatePooled(logicalEnvironmentConfig, null, licensingModel, DefaultApplicationName);
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentConfig that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentConfig">
    /// <see cref="LogicalEnvironmentConfig"/> instance indicating the configuration of the logical environment you wish to connect to.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <param name="applicationName">Name of the application using this instance of <see cref="ConnectionManager"/>.</param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// server and configuration indicated in the logicalEnvironmentConfig param.
    /// </returns>
    public static ConnectionManager CreatePooled(LogicalEnvironmentConfig logicalEnvironmentConfig, CacheLicensingModel licensingModel, string applicationName)
    {
        return CreatePooled(logicalEnvironmentConfig, null, licensingModel, applicationName);
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentConfig that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentConfig">
    /// <see cref="LogicalEnvironmentConfig"/> instance indicating the configuration of the logical environment you wish to connect to.
    /// </param>
    /// <param name="behaviorConfiguration">
    /// String value representing the name of a behavior configuration block
    /// in communication config section.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// server and configuration indicated in the logicalEnvironmentConfig param.
    /// </returns>
    public static ConnectionManager CreatePooled(LogicalEnvironmentConfig logicalEnvironmentConfig, string behaviorConfiguration, CacheLicensingModel licensingModel)
    {
        return new ConnectionManager(logicalEnvironmentConfig, true, behaviorConfiguration, licensingModel, DefaultApplicationName);
    }

    /// <summary>
    /// This method will initialize a ConnectionManager instance based on the logicalEnvironmentConfig that it is passed.
    /// </summary>
    /// <param name="logicalEnvironmentConfig">
    /// <see cref="LogicalEnvironmentConfig"/> instance indicating the configuration of the logical environment you wish to connect to.
    /// </param>
    /// <param name="behaviorConfiguration">
    /// String value representing the name of a behavior configuration block
    /// in communication config section.
    /// </param>
    /// <param name="licensingModel">
    /// Indicates calculation of server-based User Name Client Licensing.
    /// </param>
    /// <param name="applicationName">Name of the application using this instance of <see cref="ConnectionManager"/>.</param>
    /// <returns>
    /// This will return a ConnectionManager instance configured to communicate with the
    /// server and configuration indicated in the logicalEnvironmentConfig param.
    /// </returns>
    public static ConnectionManager CreatePooled(LogicalEnvironmentConfig logicalEnvironmentConfig, string behaviorConfiguration, CacheLicensingModel licensingModel, string applicationName)
    {
        return new ConnectionManager(logicalEnvironmentConfig, true, behaviorConfiguration, licensingModel, applicationName);
    }

    /// <summary>
    /// Factory method to create a <see cref="ConnectionManager"/> instance based on a <see cref="ConnectionOptions"/>.
    /// </summary>
    /// <param name="options">
    /// The options that define how to connect to the Epic data platform.
    /// </param>
    /// <returns>
    /// A <see cref="ConnectionManager"/> configured to communicate with the
    /// server and configuration indicated in the <paramref name="options"/> provided.
    /// </returns>
    public static ConnectionManager CreatePooled(ConnectionOptions options)
    {
        // Shareable options are rejected before any configuration is resolved.
        if (options.Shareable)
        {
            throw new InvalidOperationException("Pooled connections cannot be shareable");
        }

        LogicalEnvironmentConfig config;
        string environmentName = options.EnvironmentName;
        // An explicit EnvironmentConfiguration takes precedence. EnvironmentName is then ignored,
        // and the logical environment holds only that one environment.
        if (options.EnvironmentConfiguration != null)
        {
            config = new LogicalEnvironmentConfig();
            config.AddEnvironment(options.EnvironmentConfiguration);
        }
        else
        {
            // Reached only when neither an environment configuration nor a name is supplied.
            if (string.IsNullOrEmpty(environmentName))
            {
                throw new ArgumentException("Connection options must define an environment configuration if it does not define an environment name.");
            }

            if (!EnvironmentConfiguration.LogicalEnvironments.TryGetValue(environmentName.ToLower(), out config))
            {
                throw new ArgumentException(
                    string.Format(
                        Resources.ConnectionManager_UnableToLocateLogicalEnvironment,
                        environmentName));
            }
        }

        // The options instance itself is passed on, and the constructor adjusts its
        // ApplicationName.
        return new ConnectionManager(config, true, options);
    }

    /// <summary>
    /// Index into the <see cref="ConnectionManager"/> object based on the functionalType
    /// specified.
    /// </summary>
    /// <param name="functionalType">
    /// The functional type you wish for the returned <see cref="Connection"/> instance
    /// to be tied to.
    /// </param>
    /// <returns>
    /// A <see cref="Connection"/> instance associated with the functional type specified.
    /// </returns>
    public Connection this[string functionalType]
    {
        // Goes through GetConnection, which attaches this manager's event handlers. An empty or
        // unknown type yields a connection from the primary pool.
        get { return this.GetConnection(functionalType); }
    }

    /// <summary>
    /// Index into the <see cref="ConnectionManager"/> object based on the functionalType
    /// specified.
    /// </summary>
    /// <param name="connectionType">
    /// The ConnectionType you wish for the returned <see cref="Connection"/> instance
    /// to be tied to.
    /// </param>
    /// <returns>
    /// A <see cref="Connection"/> instance associated with the functional type specified.
    /// </returns>
    public Connection this[ConnectionTypes connectionType]
    {
        // The enum name is passed as written; GetConnectionPool lower-cases it, so Primary becomes
        // "primary".
        get { return this.GetConnection(connectionType.ToString()); }
    }

    /// <summary>
    /// Returns whether connection pooling is enabled.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool PoolingEnabled
    {
        get { return this._poolingEnabled; }
    }

    /// <summary>
    /// Gets or sets user provided workstationID. This is used to send the ECFDocs root parameter.
    /// </summary>
    internal string WorkstationId { get; set; }

    /// <summary>
    /// Gets or sets user provided, validated workstationID. This is a validated value of <see cref="WorkstationId"/>.
    /// </summary>
    internal string ValidatedWorkstationId { get; set; }

    /// <summary>
    /// Gets a Boolean value that indicates whether server-based user name client licensing
    /// cache is persistent (true) or session based (false).
    /// </summary>
    internal CacheLicensingModel LicensingModel { get; private set; }

    /// <summary>
    /// Gets the name of the application using this instance of <see cref="ConnectionManager"/>.
    /// </summary>
    internal string ApplicationName { get; private set; }

    /// <summary>
    /// Gets the maximum allowed number of connections.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public int ConfiguredMaxConnectionCount
    {
        get
        {
            // Reports the primary pool's limit only, even when other functional types have their
            // own pools.
            return GetConnectionPool(ConnectionTypes.Primary.ToString()).MaxConnectionCount;
        }
    }

    /// <summary>
    /// Logs the user in to ECF with the given login credentials.
    /// </summary>
    /// <param name="userId">User ID of the user.</param>
    /// <param name="password">Password of the user.</param>
    /// <returns>LoginResult for the primary member.</returns>
    [SuppressMessage(
        "Microsoft.Design",
        "CA1006:DoNotNestGenericTypesInMemberSignatures",
        Justification = "This is desired behavior in order to expose connection made for all pools.")]
    public LoginResult[] Login(string userId, string password)
    {
        // Keys are copied, so the result order follows dictionary enumeration, not ConnectionTypes
        // order. A failing login throws out of the loop, and pools earlier in the list stay logged
        // in.
        List<string> functionalTypes = new List<string>(this._connectionPools.Keys);
        LoginResult[] results = new LoginResult[functionalTypes.Count];

        for (int i = 0; i < functionalTypes.Count; ++i)
        {
            results[i] = Login(userId, password, functionalTypes[i]);
        }

        return results;
    }

    /// <summary>
    /// Logs the user in to ECF with the given login credentials.
    /// </summary>
    /// <param name="userId">User ID of the user.</param>
    /// <param name="password">Password of the user.</param>
    /// <param name="connectionType">The functional type of the Epic data platform environment
    /// to log in to.</param>
    /// <returns>LoginResult.</returns>
    public LoginResult Login(string userId, string password, ConnectionTypes connectionType)
    {
        return this.Login(userId, password, connectionType.ToString());
    }

    /// <summary>
    /// Logs the user in to ECF with the given login credentials.
    /// </summary>
    /// <param name="userId">User ID of the user.</param>
    /// <param name="password">Password of the user.</param>
    /// <param name="functionalType">The functional type of the Epic data platform environment
    /// to log in to.</param>
    /// <returns>LoginResult.</returns>
    public LoginResult Login(string userId, string password, string functionalType)
    {
        ConnectionPool pool = GetConnectionPool(functionalType);
        LoginResult result = pool.Login(userId, password);
        // FunctionalType echoes the caller's string as given. It is not the lower-cased key or the
        // pool actually used: an unknown type logs in through primary but reports the unknown
        // name.
        result.FunctionalType = functionalType;
        return result;
    }

    /// <summary>
    /// Sets the background user of the ECF server for each Epic data platform environment
    /// associated with this <see cref="ConnectionManager"/> instance.
    /// </summary>
    /// <param name="application">Application name of the background user.</param>
    /// <param name="module">Module name of the background user.</param>
    /// <returns>LoginResult for the primary member.</returns>
    [SuppressMessage(
        "Microsoft.Design",
        "CA1006:DoNotNestGenericTypesInMemberSignatures",
        Justification = "This is desired behavior in order to expose connection made for all pools.")]
    public LoginResult[] SetBackgroundUser(string application, string module)
    {
        // Same ordering and partial-failure behaviour as Login for all pools.
        List<string> functionalTypes = new List<string>(this._connectionPools.Keys);
        LoginResult[] results = new LoginResult[functionalTypes.Count];

        for (int i = 0; i < functionalTypes.Count; ++i)
        {
            results[i] = SetBackgroundUser(application, module, functionalTypes[i]);
        }

        return results;
    }

    /// <summary>
    /// Sets the background user of the ECF server.
    /// </summary>
    /// <param name="application">Application name of the background user.</param>
    /// <param name="module">Module name of the background user.</param>
    /// <param name="connectionType">The functional type of the Epic data platform environment
    /// to set the background user for.</param>
    /// <returns>LoginResult.</returns>
    public LoginResult SetBackgroundUser(string application, string module, ConnectionTypes connectionType)
    {
        return this.SetBackgroundUser(application, module, connectionType.ToString());
    }

    /// <summary>
    /// Sets the background user of the ECF server.
    /// </summary>
    /// <param name="application">Application name of the background user.</param>
    /// <param name="module">Module name of the background user.</param>
    /// <param name="functionalType">The functional type of the Epic data platform environment
    /// to set the background user for.</param>
    /// <returns>LoginResult.</returns>
    public LoginResult SetBackgroundUser(string application, string module, string functionalType)
    {
        ConnectionPool pool = GetConnectionPool(functionalType);
        LoginResult result = pool.SetBackgroundUser(application, module);
        // As in Login, this reports the caller's string even when the primary pool was used
        // instead.
        result.FunctionalType = functionalType;
        return result;
    }

    /// <summary>
    /// Resets the maximum open connection count back to its configured value.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public void ResetMaxOpenConnectionCount()
    {
        // The disposed check comes before the pooling check. Unpooled managers never allow a reset
        // or an override.
        if (this._disposed)
        {
            throw new ObjectDisposedException(
                "ConnectionManager",
                $"Cannot reset max open connection count on a disposed ConnectionManager.");
        }

        if (!PoolingEnabled)
        {
            throw new InvalidOperationException($"Pooling is not enabled.");
        }

        // Locking the dictionary keeps a reset and an override from interleaving across pools, so
        // all pools end with the same limit.
        lock (_connectionPools)
        {
            foreach (ConnectionPool connectionPool in this._connectionPools.Values)
            {
                connectionPool.ResetMaxOpenConnectionCount();
            }
        }
    }

    /// <summary>
    /// Overrides the configured value for maximum open connections, and handles the reconfiguration
    /// the connections accordingly.
    /// </summary>
    /// <param name="maxOpenConnections">New maximum open connections for this connection manager.</param>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public void OverrideMaxOpenConnectionCount(int maxOpenConnections)
    {
        if (this._disposed)
        {
            throw new ObjectDisposedException(
                "ConnectionManager",
                $"Cannot override max open connection count on a disposed ConnectionManager.");
        }

        if (!PoolingEnabled)
        {
            throw new InvalidOperationException($"Pooling is not enabled.");
        }

        // Zero and negative values are rejected; no upper bound is checked here.
        if (maxOpenConnections < 1)
        {
            throw new ArgumentOutOfRangeException(
                "maxOpenConnections",
                "The maximum open connection count must be greater than 0.");
        }

        lock (_connectionPools)
        {
            foreach (ConnectionPool connectionPool in this._connectionPools.Values)
            {
                // Each functional type's pool gets the full value; it is not split. For example,
                // an override of 5 with two pools gives each pool 5.
                connectionPool.OverrideMaxOpenConnectionCount(maxOpenConnections);
            }
        }
    }

    /// <summary>
    /// Returns the current value of the override value for maximum open connections.
    /// </summary>
    /// <returns>
    /// Value of the max open connection count override, or -1 if there is no override value.
    /// </returns>
    internal int GetMaxConnectionCountOverride(string functionalType)
    {
        // -1 means no override is set.
        return GetConnectionPool(functionalType).MaxConnectionCountOverride;
    }

    /// <summary>
    /// Returns the current number of connections available for use.
    /// </summary>
    /// <param name="functionalType">The functional type to get the number of idle connections for.</param>
    /// <returns>
    /// The current number of available connections.
    /// </returns>
    internal int GetAvailableConnectionCount(string functionalType)
    {
        return GetConnectionPool(functionalType).AvailableConnectionCount;
    }

    /// <summary>
    /// Logs the user out from ECF for all Epic data platform environments managed by this <see cref="ConnectionManager"/> instance.
    /// </summary>
    public void Logout()
    {
        // Keys are copied before looping. OnLoginInvalidated relies on this logging out every
        // pool.
        List<string> functionalTypes = new List<string>(_connectionPools.Keys);

        for (int i = 0; i < functionalTypes.Count; ++i)
        {
            Logout(functionalTypes[i]);
        }
    }

    /// <summary>
    /// Logs the user out from an Epic data platform environment.
    /// </summary>
    /// <param name="connectionType">The functional type of the Epic data platform environment
    /// to log out from.</param>
    public void Logout(ConnectionTypes connectionType)
    {
        this.Logout(connectionType.ToString());
    }

    /// <summary>
    /// Logs the user out from an Epic data platform environment.
    /// </summary>
    /// <param name="functionalType">The functional type of the Epic data platform environment
    /// to log out from.</param>
    public void Logout(string functionalType)
    {
        ConnectionPool pool = GetConnectionPool(functionalType);
        pool.Logout();
    }

    /// <summary>
    /// This method can be called to check the server status.
    /// </summary>
    /// <param name="connectionType">The functional type of the Epic data platform environment
    /// to check the server status for.</param>
    /// <returns>Zero if server has not shut down, non-zero otherwise.</returns>
    [SuppressMessage(
        "Microsoft.Design",
        "CA1031:DoNotCatchGeneralExceptionTypes",
        Justification = "If something goes wrong just return an error.")]
    public string CheckServerStatus(ConnectionTypes connectionType)
    {
        return this.CheckServerStatus(connectionType.ToString());
    }

    /// <summary>
    /// This method can be called to check the server status.
    /// </summary>
    /// <param name="functionalType">The functional type of the Epic data platform environment
    /// to check the server status for.</param>
    /// <returns>Zero if server has not shut down, non-zero otherwise.</returns>
    [SuppressMessage(
        "Microsoft.Design",
        "CA1031:DoNotCatchGeneralExceptionTypes",
        Justification = "If something goes wrong just return an error.")]
    public string CheckServerStatus(string functionalType)
    {
        if (functionalType == null)
        {
            throw new ArgumentNullException("functionalType");
        }

        lock (this._serverStatusCheckLockObj)
        {
            // A result is reused for 10 seconds after it was stored. For example, a check at time
            // t answers every call for the same functional type until t plus 10 seconds.
            if (DateTime.Now.AddSeconds(-10) < this._previousServerStatusCheckTime
                && this._previousServerStatusFunctionalType == functionalType.ToLower())
            {
                return this._previousServerStatusResult;
            }

            Connection connection = null;
            try
            {
                // Indexes the dictionary directly, so unlike GetConnectionPool there is no
                // fallback to primary. An unknown or empty type lands in the KeyNotFoundException
                // branch.
                connection = this._connectionPools[functionalType.ToLower()].GetConnection(false);
                string result = connection.CheckServerStatus();
                // Only a completed check or a general failure refreshes the cache.
                this._previousServerStatusCheckTime = DateTime.Now;
                this._previousServerStatusResult = result;
                this._previousServerStatusFunctionalType = functionalType.ToLower();
                return result;
            }
            catch (KeyNotFoundException)
            {
                // This marker is not cached.
                return "FUNCTIONAL-TYPE-NOT-DEFINED-IN-LOGICAL-ENVIRONMENT: " + functionalType;
            }
            catch (Exception ex)
            {
                // Runs before the cache update, so an exception it rethrows leaves the cached
                // status unchanged.
                EcfConnection.RethrowAssertInconclusiveIfUnitTest(ex);

                this._previousServerStatusCheckTime = DateTime.Now;
                // Failures are cached too, so callers get "SERVER-DOWN" for 10 seconds without
                // another attempt.
                this._previousServerStatusResult = "SERVER-DOWN";
                this._previousServerStatusFunctionalType = functionalType.ToLower();
                return "SERVER-DOWN";
            }
            finally
            {
                // connection is null when acquiring it failed. Unpooled connections are never
                // released here.
                if (PoolingEnabled && connection != null)
                {
                    // Do not count clearing a connection against the number of requeues a connection is allowed.
                    connection.Release(false, true);
                }
            }
        }
    }

    /// <summary>
    /// Gets the current <see cref="EnvironmentPauseStatus"/>.
    /// </summary>
    /// <param name="connectionType">The connection type (Test, Primary, etc.) of the connection to be used to get the pause status.</param>
    /// <param name="cachedValueOk">True if it is OK to get a value from the pause status cache,
    /// false if the current pause status must be fetched from the server.</param>
    /// <exception cref="DorroRio.Communication.EcfCommandException">
    /// The command name is not valid or is undefined.
    /// </exception>
    /// <exception cref="DorroRio.Communication.EcfConnectionException">
    /// An error occurred in the communications layer indicating a server-caused termination of
    /// the connection does not appear to have occurred.
    /// </exception>
    /// <exception cref="DorroRio.Communication.EcfServerException">
    /// An unspecified error occurred on the server in processing the command.
    /// </exception>
    /// <exception cref="DorroRio.Communication.EcfSerializerException">
    /// The result of the command could not be deserialized .
    /// </exception>
    public EnvironmentPauseStatus GetEnvironmentPauseStatus(ConnectionTypes connectionType, bool cachedValueOk)
    {
        return this.GetEnvironmentPauseStatus(connectionType.ToString(), cachedValueOk);
    }

    /// <summary>
    /// Gets the current <see cref="EnvironmentPauseStatus"/>.
    /// </summary>
    /// <param name="functionalType">The functional type connection to be used to get the pause status.</param>
    /// <param name="cachedValueOk">True if it is OK to get a value from the pause status cache,
    /// false if the current pause status must be fetched from the server.</param>
    /// <exception cref="DorroRio.Communication.EcfCommandException">
    /// The command name is not valid or is undefined.
    /// </exception>
    /// <exception cref="DorroRio.Communication.EcfConnectionException">
    /// An error occurred in the communications layer indicating a server-caused termination of
    /// the connection does not appear to have occurred.
    /// </exception>
    /// <exception cref="DorroRio.Communication.EcfServerException">
    /// An unspecified error occurred on the server in processing the command.
    /// </exception>
    /// <exception cref="DorroRio.Communication.EcfSerializerException">
    /// The result of the command could not be deserialized .
    /// </exception>
    public EnvironmentPauseStatus GetEnvironmentPauseStatus(string functionalType, bool cachedValueOk)
    {
        // Unknown or empty functional types use the primary pool's pause status.
        return GetConnectionPool(functionalType).GetEnvironmentPauseStatus(cachedValueOk);
    }

    /// <summary>
    /// Gets the number of average idle connections.
    /// </summary>
    /// <param name="functionalType">Functional Type for which to get statistics</param>
    /// <returns>The number of idle connections. This will return -1 if there are no pooling statistics available.</returns>
    public int GetIdleConnectionCount(string functionalType)
    {
        ConnectionPool pool = GetConnectionPool(functionalType);

        if (pool == null)
        {
            return -1;
        }

        return pool.IdleConnectionCount;
    }

    /// <summary>
    /// Gets the number of average used connections.
    /// </summary>
    /// <param name="functionalType">Functional Type for which to get statistics</param>
    /// <returns>The number of used connections. This will return -1 if there are no pooling statistics available.</returns>
    public int GetUsedConnectionCount(string functionalType)
    {
        ConnectionPool pool = GetConnectionPool(functionalType);

        if (pool == null)
        {
            return -1;
        }

        return pool.UsedConnectionCount;
    }

    /// <summary>
    /// The method to create a Connection instance associated with a given functional type.
    /// </summary>
    /// <param name="functionalType">
    /// The functional type you wish for the returned <see cref="Connection"/> instance
    /// to be tied to.
    /// </param>
    /// <returns>
    /// A <see cref="Connection"/> instance associated with the functional type specified.
    /// </returns>
    private Connection GetConnection(string functionalType)
    {
        ConnectionPool connectionPool = GetConnectionPool(functionalType);

        Connection connection = connectionPool.GetConnection(true);

        if (connection != null)
        {
            // If pooling is not enabled, the EcfConnection will need to notify the connectionWrapper when it disconnects
            // in order to invoke the event handlers attached to this connectionWrapper.
            connection.InternalConnection.ConnectionWrapper = connection;

            // In some cases hooking up a second event handler might be considered a programmer error. There isn't
            // really a great way to differentiate between those cases and the cases where we simply wish to reattach
            // a new event handler after the old one is taken off. The easiest compromise is to be safe and remove
            // the handler if there is one, then attach a new one.
            if (!_poolingEnabled)
            {
                // Removing a handler that is not attached does nothing, so this is harmless on the
                // first call for a connection.
                connection.CommunicationEnded -= OnMemberCommunicationEnded;
                connection.CommunicationStarted -= OnMemberCommunicationStarted;
                connection.EnvironmentPauseStatusChanged -= OnMemberEnvironmentPauseStatusChanged;
            }

            connection.CommunicationEnded += OnMemberCommunicationEnded;
            connection.CommunicationStarted += OnMemberCommunicationStarted;
            connection.EnvironmentPauseStatusChanged += OnMemberEnvironmentPauseStatusChanged;
        }

        return connection;
    }

    /// <summary>
    /// Function used to get the correct connection pool for this ConnectionManager.
    /// If no connection pool exists of type functionalType, the primary connection pool
    /// will be returned instead.
    /// </summary>
    /// <param name="functionalType">FunctionalType of connection pool being checked for.</param>
    /// <returns>Either the connection pool corresponding to the function type,
    /// or if there is none defined, the primary connection pool.</returns>
    private ConnectionPool GetConnectionPool(string functionalType)
    {
        //Default to primary functional type if empty type is passed in
        if (string.IsNullOrEmpty(functionalType))
        {
            // Null and empty both map to the primary pool.
            functionalType = "primary";
        }

        //Force functionalType parameter to lower as we store functional types in lower
        functionalType = functionalType.ToLower();

        // Unknown types quietly map to primary. If the configuration has no "primary" entry, the
        // indexer below throws KeyNotFoundException.
        if (!this._connectionPools.TryGetValue(functionalType, out ConnectionPool connectionPool))
        {
            // if there isn't a connection pool defined for the functional type, use primary instead
            connectionPool = this._connectionPools["primary"];
        }

        return connectionPool;
    }

    /// <summary>
    /// Implements <see cref="IDisposable.Dispose"/> method.
    /// </summary>
    void IDisposable.Dispose()
    {
        Dispose();
    }

    /// <summary>
    /// Disposes the <see cref="ConnectionManager"/> instance including all connection types in the
    /// configured logical environment.
    /// </summary>
    public void Dispose()
    {
        if (!_disposed)
        {
            // Set before disposing the pools, so a second Dispose call does nothing even when a
            // pool throws.
            _disposed = true;
            foreach (ConnectionPool connectionPool in _connectionPools.Values)
            {
                try
                {
                    // Exceptions from one pool are discarded so the remaining pools are still
                    // disposed.
                    connectionPool.Dispose();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
