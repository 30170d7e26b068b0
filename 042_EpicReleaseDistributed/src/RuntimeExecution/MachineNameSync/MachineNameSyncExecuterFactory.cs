using Epic.Release.Distributed.RunContext.Settings;
using Epic.Release.Distributed.Registry;
using Epic.Release.Distributed.WebRequests;
using System;

namespace Epic.Release.Distributed.RuntimeExecution.MachineNameSync
{
    /// <summary>
    /// Hostname arbitration flow:
    /// 1) Generate flows runtime executer, passing in the current serialized hostname
    ///     a. Immediate success - Server sends ServerKnownHostname back in config
    ///     b. Server sends a token
    ///         i) Use that token
    ///         ii) Persist the hostname that was used to generate the token
    /// 2) End-user printers flow runtime executer checks to see if token exists
    ///     a. Token does exists 
    ///         i) Protected hostname handler persists a ServerKnownHostname (see HostnameHandlers)
    ///         ii) Delete the token
    ///         iii) Set JToken to ServerKnownHostname
    ///     b. Token does not exist
    ///         i) Call Kuiper normally
    /// 3) Every other run type will replace the server's most recent response with the
    /// ServerKnownHostname on disk (this will be updated by step #2 above). This prevents
    /// the client from checking in with the old hostname. This must happen for every RunType
    /// because the machine name sync flow runtime executor is client-side and does not reach
    /// far enough to modify the ServiceState and Server Setting check-in responses.
    /// 
    /// Conditions for machine name sync to be turned on:
    /// - Hostname arbitration must be enabled
    /// - Hostname must be downloaded from the server
    /// </summary>
    public class MachineNameSyncExecuterFactory
    {
        private readonly IClientContext _clientContext;
        private readonly DataAccessor<ServerKnownHostname> _serverKnownHostnameAccessor;
        private readonly DataAccessor<Runtime> _runtimeAccessor;
        private readonly IWebRequestRunner _webRequestRunner;
        /// <summary>
        /// Creates an instance of <see cref="MachineNameSyncExecuterFactory" />.
        /// </summary>
        public MachineNameSyncExecuterFactory()
            : this(ClientContextFactory.GetClientContext())
        { }

        /// <summary>
        /// Creates an instance of <see cref="MachineNameSyncExecuterFactory" />.
        /// </summary>
        /// <param name="clientContext">Provides context regarding the current
        /// Client run in relation to Server configuration state.</param>
        internal MachineNameSyncExecuterFactory(IClientContext clientContext)  
            : this(
                clientContext,
                ServerKnownHostname.GetDataAccessor(clientContext.RegistryModule),
                Runtime.GetDataAccessor(clientContext.RegistryModule),
                clientContext.WebRequestRunner)
        {
        }

        internal MachineNameSyncExecuterFactory(IClientContext clientContext,
            DataAccessor<ServerKnownHostname> serverKnownHostname, DataAccessor<Runtime> runtimeAccessor,
            IWebRequestRunner webRequestRunner)
        {
            _clientContext = clientContext ?? throw new ArgumentNullException(nameof(clientContext));
            _serverKnownHostnameAccessor = serverKnownHostname ?? throw new ArgumentNullException(nameof(serverKnownHostname));
            _runtimeAccessor = runtimeAccessor ?? throw new ArgumentNullException(nameof(runtimeAccessor));
            _webRequestRunner = webRequestRunner ?? throw new ArgumentNullException(nameof(webRequestRunner));
        }

        /// <summary>
        /// Constructs a <see cref="MachineNameSyncExecuter"/>.
        /// </summary>
        /// <returns>A <see cref="MachineNameSyncExecuter" /> object.</returns>
        public MachineNameSyncExecuter CreateMachineNameSyncExecuter()
        {
            // Each call returns a new executer. All of them share this factory's context,
            // accessors and web request runner.
            return new MachineNameSyncExecuter(_clientContext, _serverKnownHostnameAccessor, _runtimeAccessor, _webRequestRunner);
        }
    }
}
