/*
 * Builds one lifecycle manager covering several Interconnect Windows services. Each named service
 * gets a ServiceLifecycleManager, which is wrapped in an
 * InterconnectBcaRoleServiceLifecycleManager so the service is stopped only when its BCA incoming
 * directory allows it. All the wrappers are combined into one CompositeLifecycleManager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Epic.Release.Distributed.Lifecycle;
using Epic.Release.Service;

namespace Epic.EnterpriseServices.Distributed
{
    /// <summary>
    /// Constructs an <see cref="ILifecycleManager"/> for Interconnect.
    /// </summary>
    internal class InterconnectServiceLifecycleManagerBuilder :
        LifecycleManagerBuilderBase<IServiceManagementConfiguration>
    {
        ///<inheritdoc />
        [ExcludeFromCodeCoverage]
        public override ILifecycleManager Build(IServiceManagementConfiguration configuration)
        {
            // Only the configuration is checked; ServiceNames is enumerated without a null check.
            if (configuration == null) throw new ArgumentNullException("configuration");

            var interconnectBcaRoleServiceLifecycleManagers =
                new List<InterconnectBcaRoleServiceLifecycleManager>();
            // The wrappers keep the order of ServiceNames. An empty list gives a composite with no
            // members.
            foreach (var serviceName in configuration.ServiceNames)
            {
                var serviceOperatorFactory = BuildServiceOperatorFactory(serviceName);
                var serviceLifecycleManager = new ServiceLifecycleManager(serviceOperatorFactory);
                var interconnectBcaRoleServiceLifecycleManager =
                    new InterconnectBcaRoleServiceLifecycleManager(serviceName, serviceLifecycleManager);
                interconnectBcaRoleServiceLifecycleManagers.Add(interconnectBcaRoleServiceLifecycleManager);
            }

            return new CompositeLifecycleManager(interconnectBcaRoleServiceLifecycleManagers);
        }

        /// <summary>
        /// A separate factory is built for each service name, so no operator state is shared
        /// between services.
        /// </summary>
        private IServiceOperatorFactory BuildServiceOperatorFactory(string serviceName)
        {
            var serviceConfiguration = new ServiceUpdateConfiguration(serviceName);
            const bool shouldUpdateBinaryPath = false;
            return new ServiceOperatorFactory(serviceConfiguration, shouldUpdateBinaryPath);
        }
    }
}
