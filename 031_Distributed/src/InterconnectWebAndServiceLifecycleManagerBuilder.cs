/*
 * Combines two lifecycle managers into one composite for Interconnect: one for the
 * maintenance-mode endpoint, built from the endpoint configuration, and one for the Interconnect
 * services, built from the service configuration. The endpoint manager is listed first and the
 * service manager second.
 */
using System;
using System.Collections.Generic;

using Epic.Release.Distributed.Lifecycle;

namespace Epic.EnterpriseServices.Distributed
{
    /// <summary>
    /// Constructs an <see cref="ILifecycleManager"/> for Interconnect.
    /// </summary>
    public class InterconnectWebAndServiceLifecycleManagerBuilder :
        LifecycleManagerBuilderBase<IWebAndServiceManagerConfiguration>
    {
        ///<inheritdoc />
        public override ILifecycleManager Build(IWebAndServiceManagerConfiguration configuration)
        {
            // Only the outer configuration is checked; each inner configuration is passed on to
            // its own builder.
            if (configuration == null) throw new ArgumentNullException(nameof(configuration));

            var lifecycleManagers = new List<ILifecycleManager>
            {
                GetEndpointManager(configuration.EndpointConfiguration),
                GetInterconnectServiceManager(configuration.ServiceConfiguration)
            };

            return new CompositeLifecycleManager(lifecycleManagers);
        }

        private static ILifecycleManager GetEndpointManager(
            IMaintenanceModeEndpointConfiguration configuration)
        {
            // A fresh builder is created on every call, so no builder state carries between Build
            // calls.
            var endpointBuilder = new MaintenanceEndpointLifecycleManagerBuilder();
            return endpointBuilder.Build(configuration);
        }

        private ILifecycleManager GetInterconnectServiceManager(
            IServiceManagementConfiguration serviceConfiguration)
        {
            // The services built here stop only when their BCA incoming directories allow it,
            // through the wrapper that builder adds.
            var serviceManagerBuilder = new InterconnectServiceLifecycleManagerBuilder();
            return serviceManagerBuilder.Build(serviceConfiguration);
        }
    }
}
