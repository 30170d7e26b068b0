using Epic.Release.Service;

namespace Epic.Release.Activation.Service
{
    /// <summary>
    /// Activates a service by stopping it and disabling it.
    /// </summary>
    public class DisableServiceActivator : ServiceUpdateActivatorBase
    {
        /// <summary>
        /// Instantiates an instance of <see cref="DisableServiceActivator" />
        /// with the specified <paramref name="configuration" />.
        /// </summary>
        /// <param name="configuration">
        /// The configuration for this activator instance.
        /// </param>
        public DisableServiceActivator(IServiceUpdateActivatorConfiguration configuration)
            : base(configuration)
        {
        }

        internal DisableServiceActivator(IServiceUpdateActivatorConfiguration configuration, IServiceOperatorFactory serviceOperatorFactory)
            : base(configuration, serviceOperatorFactory)
        {
        }

        /// <summary>
        /// When overridden in a derived class, implements the base behavior of <see cref="ComponentActivatorBase.Activate" />.
        /// </summary>
        /// <returns><c>true</c> if activation succeeded; <c>false</c> otherwise.</returns>
        protected internal override bool ActivateInternal()
        {
            // The subscription is disposed before the operator because using blocks unwind in
            // reverse order.
            using (var serviceOperator = ServiceOperatorFactory.GetServiceOperator())
            using (SubscribeTo(serviceOperator))
            {
                // A missing service counts as success, since there is nothing to disable.
                // Otherwise the service is stopped first, and if stopping fails the start type is
                // not changed to Disabled.
                return !ServiceExists(serviceOperator) ||
                       (serviceOperator.EnsureServiceIsStopped()
                        && serviceOperator.EnsureServiceStartTypeIs(System.ServiceProcess.ServiceStartMode.Disabled));
            }
        }

        private bool ServiceExists(IServiceOperator serviceOperator)
        {
            if (!serviceOperator.ServiceExists)
            {
                OnVerbose($"Service {Configuration.ServiceName} does not exist on the machine. It does not need to be disabled.");
                return false;
            }
            return true;
        }

    }
}
