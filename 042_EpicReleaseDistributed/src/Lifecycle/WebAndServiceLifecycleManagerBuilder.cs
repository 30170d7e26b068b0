/*
 * Combines a maintenance endpoint manager and a service manager into one
 * CompositeLifecycleManager, building each through its own builder from the matching part of the
 * configuration. The endpoint manager is listed first and the service composite second.
 */
using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.Lifecycle
{
    public class WebAndServiceLifecycleManagerBuilder : LifecycleManagerBuilderBase<IWebAndServiceManagerConfiguration>
    {
        public override ILifecycleManager Build( IWebAndServiceManagerConfiguration configuration )
        {
            // Only the outer configuration is checked here; a null ServiceConfiguration is
            // rejected by ServiceLifecycleManagerBuilder.
            if ( configuration == null )
            {
                throw new ArgumentNullException( nameof( configuration ) );
            }

            var lifecycleManagers = new List<ILifecycleManager>();

            lifecycleManagers.Add( GetEndpointManager( configuration.EndpointConfiguration ) );
            lifecycleManagers.Add( GetServiceManager( configuration.ServiceConfiguration ) );

            return new CompositeLifecycleManager( lifecycleManagers );
        }

        private static ILifecycleManager GetEndpointManager( IMaintenanceModeEndpointConfiguration configuration )
        {
            var builder = new MaintenanceEndpointLifecycleManagerBuilder();
            return builder.Build( configuration );
        }

        private ILifecycleManager GetServiceManager( IServiceManagementConfiguration serviceConfiguration )
        {
            var builder = new ServiceLifecycleManagerBuilder();
            return builder.Build( serviceConfiguration );
        }
    }
}
