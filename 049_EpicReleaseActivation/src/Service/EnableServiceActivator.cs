using Epic.Release.Service;

namespace Epic.Release.Activation.Service
{
    /// <summary>
    /// Activates a service by starting it and enabling it.
    /// </summary>
    public class EnableServiceActivator : ServiceUpdateActivatorBase
    {
        private readonly bool _isMachineOutOfService;

        /// <summary>
        /// Instantiates an instance of <see cref="EnableServiceActivator" />
        /// with the specified <paramref name="configuration" />.
        /// </summary>
        /// <param name="configuration">
        /// The configuration for this activator instance.
        /// </param>
        /// <param name="isMachineOutOfService"> Whether or not the machine is marked as out of service.</param>
        public EnableServiceActivator(IServiceUpdateActivatorConfiguration configuration, bool isMachineOutOfService) 
            : base(configuration)
        {
            _isMachineOutOfService = isMachineOutOfService;
        }

        internal EnableServiceActivator(IServiceUpdateActivatorConfiguration configuration, bool isMachineOutOfService, IServiceOperatorFactory serviceOperatorFactory)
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
                // Unlike disabling, a missing service is an error and fails the step, even on an
                // out-of-service machine.
                if (!ServiceExists(serviceOperator))
                {
                    return false;
                }

                // The service must still exist, but its state is left as it is. Its current status
                // is logged at debug level, and the step succeeds.
                if (_isMachineOutOfService)
                {
                    OnDebug($"Service {serviceOperator.Name} has status of {serviceOperator.Status} and start type of {serviceOperator.StartType }");
                    OnVerbose("The machine is marked as out of service, so skipping any enabling service actions");
                    return true;
                }
                
                // The start type is set to Automatic before the service is started. If that change
                // fails, the start is skipped.
                return serviceOperator.EnsureServiceStartTypeIs(System.ServiceProcess.ServiceStartMode.Automatic)
                        && serviceOperator.EnsureServiceIsRunning();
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
