using System.Collections.Generic;
using System.Globalization;

namespace DorroRio.Communication
{
    /// <summary>
    /// The ConnectionOptions class is used as a parameter to the constructor in the Connection class.
    /// </summary>
    public class ConnectionOptions
    {
        /// <summary>
        /// Initializes a new instance of the ConnectionOptions class.
        /// </summary>
        /// <param name="EnvironmentName">The environment name of the ECF environment to connect to.  
        /// Refer to the DorroRio.Communication.ECFConfig.xml used to configure connections.
        /// The ECFConfig.xml file must be located using one of the default location
        /// paths documented in the DorroRio.Communication.Connection Constructor.
        /// </param>
        /// <param name="licensing">
        /// The licensing modules that has already been determined by calling 
        /// CacheDataCollection.GetCacheLicensingModules()
        /// </param>
        public ConnectionOptions(string EnvironmentName, CacheLicensingModel licensing)
        {
            this.EnvironmentName = EnvironmentName;
            Licensing = licensing;
            // Both constructors default to a primary connection; callers set Type afterwards to
            // change it.
            Type = ConnectionTypes.Primary;
        }

        /// <summary>
        /// Initializes a new instance of the ConnectionOptions class.
        /// </summary>
        /// <param name="envConfig">This parameter allows you to define the ECF environment specific settings.
        /// A common way to use this parameter is to have an EnvironmentConfig object provided to you in 
        /// a collection of enrinonments available using the API 
        /// DorroRio.Communication.Configuration.ConfigurationHelpers::GetEnvironmentsFromRegistry().
        /// </param>
        /// <param name="licensing">
        /// The licensing modules that has already been determined by calling 
        /// CacheDataCollection.GetCacheLicensingModules()
        /// </param>
        public ConnectionOptions(DorroRio.Communication.Configuration.EnvironmentConfig envConfig, CacheLicensingModel licensing)
        {
            // When built this way, EnvironmentName stays null and the configuration object
            // describes the environment instead.
            EnvironmentConfiguration = envConfig;
            Licensing = licensing;
            Type = ConnectionTypes.Primary;
        }

        /// <summary>
        /// EnvironmentName of the Caché ECF configuration.
        /// </summary>
        public string EnvironmentName
        {
            get;
            private set;
        }

        /// <summary>
        /// The environment configuration established using a helper method and passed to a 
        /// constructor for this object.
        /// </summary>
        public DorroRio.Communication.Configuration.EnvironmentConfig EnvironmentConfiguration 
        {
            get;
            private set;
        }

        /// <summary>
        /// The Cache licensing modules contained in the CacheLicensingModel
        /// object.
        /// </summary>
        public CacheLicensingModel Licensing
        {
            get;
            private set;
        }

        /// <summary>
        /// Validate that a secondary connection has a valid ECFConfig.xml.
        /// </summary>
        public ConnectionTypes Type
        {
            get;
            set;
        }

        /// <summary>
        /// Timezone string.
        /// </summary>
        /// <remarks>
        /// Format should match DorroRio.TimeZone.Name, which is typically the 
        /// windows registry value HKLM\System\CurrentControlSet\Control\TimeZoneInformation\StandardName.
        /// </remarks>
        public string TimeZone
        {
            get;
            set;
        }

        private string _applicationName = null;
        /// <summary>
        /// Application details.
        /// </summary>
        public string ApplicationName
        {
            get 
            {
                // A null or empty name falls back to "ECF", so the getter never returns null or
                // empty; setting null restores the default.
                return (string.IsNullOrEmpty(_applicationName) ? "ECF" : _applicationName);
            }
            set
            {
                _applicationName = value;
            }
        }

        /// <summary>
        /// Name of the local machine.
        /// </summary>
        public string MachineName
        {
            get;
            set;
        }

        /// <summary>
        /// Name of the remote machine.
        /// </summary>
        public string RemoteMachineName
        {
            get;
            set;
        }

        /// <summary>
        /// Name of a behavior configuration element to be applied when two or more endpoint behaviors are required 
        /// for an endpoint. 
        /// </summary>
        public string BehaviorConfiguration
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies whether subscriptions with filter values that are identical to other existing filters can share
        /// subscription processing resources. If false, each filter receives its own subscription processing resources.
        /// </summary>
        public bool Shareable
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies whether to skip comparison of client and server culture name string exchanged during channel opening.
        /// 
        /// <para>By default the client sends its culture name (CultureInfo.CurrentCUlture.Name) at the very beginning of channel
        /// open process. The server then compares the client culture name with the value it got from connection string or if not
        /// present on connection string installation configuration.</para>
        /// <para>When this property is set to 1 this culture name exchange and comparison does not happen.</para>
        /// </summary>
        /// <remarks>
        /// <para>The client culture name sent to server is based on the value of <see cref="System.Threading.Thread.CurrentThread"/>.
        /// If the calling <see cref="DorroRio.Communication.Connection"/> is created on a thread with a culture which is different 
        /// from server's culture then an <see cref="DorroRio.Communication.CacheCommException"/> with the message "Culture does not
        /// match" will be thrown. The exception is thrown on the thread where the <see cref="DorroRio.Communication.Connection.Open"/>
        /// is being executed.
        /// </para>
        /// <para>To avoid this condition either the <see cref="DorroRio.Communication.Connection"/> should be created on a thread 
        /// whose culture matches the server's culture or <see cref="DisableCultureVerify"/> should be set to 1.
        /// </para>
        /// <para>
        /// Note that server can enable or disable culture verification for all clients irrespective of <see cref="DisableCultureVerify"/> setting 
        /// on caller side. If it is disabled from server side then all in-bound connections would not verify culture.
        /// </para>
        /// </remarks>
        public bool DisableCultureVerify
        {
            get;
            set;
        }

        /// <summary>
        /// The unique workstation identifier to be used for connection-based auditing.
        /// </summary>
        public string WorkstationId
        {
            get;
            set;
        }

        /// <summary>
        /// An event handler used to handle the environment pause status change event.
        /// </summary>
        public System.EventHandler<EnvironmentPausedEventArgs> EnvironmentPauseStatusChangedEventHandler
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Event args that describe an internal member connection for an ancestor connection.
    /// A MemberConnection is similar to a child connection that is owned by an ancestor connection.
    /// </summary>
    public class MemberConnectionEventArgs : System.EventArgs
    {
        private Connection _connection;
        private System.EventArgs _args;

        /// <summary>
        /// Kept private so instances can only be built with a connection and its event arguments.
        /// </summary>
        private MemberConnectionEventArgs()
        { }

        /// <summary>
        /// Create a new instance of a MemberConnectionEventArgs object.
        /// </summary>
        /// <param name="connection">The reference to the member connection for which this message is about.</param>
        /// <param name="memberEventArgs">The input event args from the member connection</param>
        internal MemberConnectionEventArgs(Connection connection, System.EventArgs memberEventArgs)
        {
            _connection = connection;
            _args = memberEventArgs;
        }

        /// <summary>
        /// The member connection for whom the event arguments are being raised.
        /// </summary>
        public Connection MemberConnection
        {
            get
            {
                return _connection;
            }
        }

        /// <summary>
        /// This is the event args that defines the event being raised by the member connection.
        /// </summary>
        public System.EventArgs MemberEventArgs
        {
            get
            {
                return _args;
            }
        }
    }

    /// <summary>
    /// EventArgs for when a connection gets terminated and it has unreleased command histories.
    /// </summary>
    public class UnreleasedConnectionTerminatedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Constructor for UnreleasedConnectionTerminatedEventArgs.
        /// </summary>
        /// <param name="commandHistories">Client side command histories for the connection that got terminated.</param>
        public UnreleasedConnectionTerminatedEventArgs(List<CommandHistory> commandHistories)
        {
            UnreleasedCommandHistories = commandHistories;
        }

        /// <summary>
        /// Client side command histories for the connection that got terminated.
        /// </summary>
        public List<CommandHistory> UnreleasedCommandHistories
        {
            get;
            private set;
        }
    }
}
