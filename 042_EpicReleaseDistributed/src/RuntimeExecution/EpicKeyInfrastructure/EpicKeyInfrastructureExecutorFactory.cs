using System;
using Epic.Release.Distributed.RunContext.Settings;
using Epic.Release.Distributed.SecuritySetup;

namespace Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure
{
    /// <summary>
    /// Creates <see cref="EpicKeyInfrastructureExecutor"/>
    /// </summary>
    public class EpicKeyInfrastructureExecutorFactory
    {
        /// <summary>
        /// These three dependencies are fixed when the factory is built and shared by every
        /// executor it creates. Only the data store and the force flag change per call.
        /// </summary>
        private readonly IClientContext _clientContext;
        private readonly IKeyInfrastructureFactory _keyInfrastructureFactory;
        private readonly DataAccessor<ImageInfo> _imageInfoAccessor;

        /// <summary>
        /// Initializes a new instance of the <see cref="EpicKeyInfrastructureExecutorFactory"/> class.
        /// </summary>
        public EpicKeyInfrastructureExecutorFactory()
            : this(ClientContextFactory.GetClientContext())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EpicKeyInfrastructureExecutorFactory"/> class.
        /// </summary>
        /// <param name="context">The <see cref="IClientContext"/>.</param>
        internal EpicKeyInfrastructureExecutorFactory(IClientContext context)
            : this(context, new KeyInfrastructureFactory(), ImageInfo.GetDataAccessor(context.RegistryModule))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EpicKeyInfrastructureExecutorFactory"/> class
        /// </summary>
        /// <param name="context"> The <see cref="IClientContext"/> </param>
        /// <param name="keyInfrastructureFactory"> The <see cref="IKeyInfrastructureFactory"/> </param>
        /// <param name="imageInfoAccessor"> The <see cref="DataAccessor{T}"/> for retrieving <see cref="ImageInfo"/></param>
        internal EpicKeyInfrastructureExecutorFactory(IClientContext context, IKeyInfrastructureFactory keyInfrastructureFactory, DataAccessor<ImageInfo> imageInfoAccessor)
        {
            // Every constructor chain ends here, so the null checks run once for both the default
            // path and the injected path.
            _clientContext = context ?? throw new ArgumentNullException(nameof(context));
            _keyInfrastructureFactory = keyInfrastructureFactory ?? throw new ArgumentNullException(nameof(keyInfrastructureFactory));
            _imageInfoAccessor = imageInfoAccessor ?? throw new ArgumentNullException(nameof(imageInfoAccessor));
        }

        /// <summary>
        /// Create an <see cref="EpicKeyInfrastructureExecutor"/>
        /// </summary>
        /// <param name="dataStore">The <see cref="ISecuritySetupDataStore"/> used to store <see cref="MachineEnvironmentEpicKey"/>s.</param>
        /// <param name="isForce">Flag indicating if the operation is forced.</param>
        /// <returns>The product <see cref="EpicKeyInfrastructureExecutor"/>.</returns>
        public EpicKeyInfrastructureExecutor CreateEpicKeyInfrastructureExecutor(ISecuritySetupDataStore dataStore, bool isForce)
        {
            // The web request runner is read from the client context on each call rather than
            // stored. The data store is passed through without a check.
            return new EpicKeyInfrastructureExecutor(dataStore, _clientContext.WebRequestRunner, _keyInfrastructureFactory, _imageInfoAccessor, isForce);
        }
    }
}
