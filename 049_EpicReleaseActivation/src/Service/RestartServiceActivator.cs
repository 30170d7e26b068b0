using Epic.Release.Service;

namespace Epic.Release.Activation.Service
{
    /// <summary>
    /// Activates a service by stopping it if running, then starting it and enabling it.
    /// </summary>
    public class RestartServiceActivator : ServiceUpdateActivatorBase
    {
        private readonly bool _isMachineOutOfService;

        /// <summary>
        /// Instantiates an instance of <see cref="RestartServiceActivator" />
        /// with the specified <paramref name="configuration" />.
        /// </summary>
        /// <param name="configuration">
        /// The configuration for this activator instance.
        /// </param>
        /// <param name="isMachineOutOfService"> Whether or not the machine is marked as out of service.</param>
        public RestartServiceActivator(IServiceUpdateActivatorConfiguration configuration, bool isMachineOutOfService) 
            : base(configuration)
        {
            _isMachineOutOfService = isMachineOutOfService;
        }

        internal RestartServiceActivator(IServiceUpdateActivatorConfiguration configuration, bool isMachineOutOfService, IServiceOperatorFactory serviceOperatorFactory)
            : base(configuration, serviceOperatorFactory)
        {
            _isMachineOutOfService = isMachineOutOfService;
        }

        /// <summary>
        /// When overridden in a derived class, implements the base behavior of <see cref="ComponentActivatorBase.Activate" />.
        /// </summary>
        /// <returns><c>true</c> if activation succeeded; <c>false</c> otherwise.</returns>
        protected internal override bool ActivateInternal()
        {
            using (var serviceOperator = ServiceOperatorFactory.GetServiceOperator())
            using (SubscribeTo(serviceOperator))
            {
                // A missing service is an error and fails the step, even on an out-of-service
                // machine.
                if (!ServiceExists(serviceOperator))
                {
                    return false;
                }

                // The service must still exist, but its state is left as it is. Its current status
                // is logged at debug level, and the step succeeds.
                if (_isMachineOutOfService)
                {
                    OnDebug($"Service {serviceOperator.Name} has status of {serviceOperator.Status} and start type of {serviceOperator.StartType }");
                    OnVerbose("The machine is marked as out of service, so skipping any restart service actions");
                    return true;
                }

                // Enabling the service and restarting or starting it are handed to the operator as
                // a single call.
                return serviceOperator.EnableThenRestartOrStartService();
            }
        }

        private bool ServiceExists(IServiceOperator serviceOperator)
        {
            if (!serviceOperator.ServiceExists)
            {
                OnError(new ServiceDoesNotExistErrorData(Configuration.ServiceName, this));
                return false;
            }

            OnVerbose($"Service {serviceOperator.Name} exists");

            return true;
        }
    }
}
