/*
 * Builds a CompositeLifecycleManager holding one ServiceLifecycleManager for each configured
 * service name, in list order. Each manager gets its own ServiceOperatorFactory, built from a
 * ServiceUpdateConfiguration for that name. Names are not deduplicated, and an empty list yields a
 * composite with no managers.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Service;

namespace Epic.Release.Distributed.Lifecycle
{
    public class ServiceLifecycleManagerBuilder : LifecycleManagerBuilderBase<IServiceManagementConfiguration>
    {
        public override ILifecycleManager Build( IServiceManagementConfiguration configuration )
        {
            // A null configuration throws before any factory is built.
            if ( configuration == null )
            {
                throw new ArgumentNullException( nameof( configuration ) );
            }

            var serviceBuilders = new List<ServiceLifecycleManager>();

            foreach ( string serviceName in configuration.ServiceNames )
            {
                IServiceOperatorFactory factory = BuildServiceOperatorFactory( serviceName );
                serviceBuilders.Add( new ServiceLifecycleManager( factory ) );
            }

            return new CompositeLifecycleManager( serviceBuilders );
        }

        private IServiceOperatorFactory BuildServiceOperatorFactory( string serviceName )
        {
            IServiceUpdateConfiguration config = new ServiceUpdateConfiguration( serviceName );

            return new ServiceOperatorFactory( config, false );
        }
    }
}
