/*
 * Builds a TimeoutOnlyUsageMonitor from a timeout configuration, using the injected lifecycle
 * context and the current time source. The monitor's in-use answer ends once Timeout has passed
 * since the context's last maintenance action, and a Timeout that is not positive throws from the
 * decorator's constructor.
 */
using System;

namespace Epic.Release.Distributed.Lifecycle
{
    public class TimeoutOnlyUsageMonitorBuilder : UsageMonitorBuilderBase<ITimeoutConfiguration>
    {
        private readonly ILifecycleManagementContext _context;

        public TimeoutOnlyUsageMonitorBuilder( ILifecycleManagementContext context )
        {
            _context = context ?? throw new ArgumentNullException( nameof( context ) );
        }

        public override IUsageMonitor Build( ITimeoutConfiguration configuration )
        {
            if ( configuration == null )
            {
                throw new ArgumentNullException( nameof( configuration ) );
            }

            return new TimeoutOnlyUsageMonitor( configuration.Timeout, _context, CurrentTimeProxy.Get() );
        }
    }
}
