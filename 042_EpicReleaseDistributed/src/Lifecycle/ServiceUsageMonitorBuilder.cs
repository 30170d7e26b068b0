/*
 * Builds a service usage monitor from an optional timeout-only monitor for MinimumWaitTime,
 * followed by one ServiceUsageMonitor per service name, gathered in a CompositeUsageMonitor. The
 * composite is wrapped in a TimeoutUsageMonitorDecorator only when Timeout is positive. One
 * controller factory and one time source serve every monitor built here.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Service;

namespace Epic.Release.Distributed.Lifecycle
{
    public class ServiceUsageMonitorBuilder : UsageMonitorBuilderBase<IServiceUsageConfiguration>
    {
        private readonly ILifecycleManagementContext _context;

        public ServiceUsageMonitorBuilder( ILifecycleManagementContext context )
        {
            _context = context ?? throw new ArgumentNullException( nameof( context ) );
        }

        public override IUsageMonitor Build( IServiceUsageConfiguration configuration )
        {
            if ( configuration == null )
            {
                throw new ArgumentNullException( nameof( configuration ) );
            }

            CompositeUsageMonitor resultBeforeTimeoutDecorated;
            var serviceControllerFactory = new ExtendedServiceControllerFactory();
            var currentTime = CurrentTimeProxy.Get();

            var monitors = new List<IUsageMonitor>();
            // A zero or negative MinimumWaitTime adds nothing, since the base constructor of
            // TimeoutOnlyUsageMonitor rejects timeouts that are not positive.
            if ( configuration.MinimumWaitTime > TimeSpan.Zero )
            {
                monitors.Add( new TimeoutOnlyUsageMonitor( configuration.MinimumWaitTime, _context, currentTime ) );
            }

            foreach ( var serviceName in configuration.ServiceNames )
            {
                monitors.Add( new ServiceUsageMonitor( serviceName, serviceControllerFactory ) );
            }

            resultBeforeTimeoutDecorated = new CompositeUsageMonitor( monitors );

            // This guard keeps the decorator's ArgumentOutOfRangeException from being thrown. For
            // example, a MinimumWaitTime of five minutes, a Timeout of zero and two names give an
            // undecorated composite of three monitors.
            if ( configuration.Timeout > TimeSpan.Zero )
            {
                return new TimeoutUsageMonitorDecorator(
                    resultBeforeTimeoutDecorated,
                    configuration.Timeout,
                    _context,
                    currentTime );
            }

            return resultBeforeTimeoutDecorated;
        }
    }
}
