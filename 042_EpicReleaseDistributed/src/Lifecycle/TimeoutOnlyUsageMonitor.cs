using System;

namespace Epic.Release.Distributed.Lifecycle
{
    // This monitor, along with its builder and configuration, are only intended to be used in an automatic fallback scenario. this is because an automatic fallback scenario
    // will be used in cases where this type of monitor may not be used in an intended way by the user. Exposing this monitor
    // to a user could result in undesired behavior. For example, a user could choose this monitor for a service, in the event
    // that they want to enter maintenance mode and leave it for a defined amount of time, but do not want an online server to
    // toggle their service to out of service during that time. However, this will result in the out of service behavior taking place.
#pragma warning disable CS0618
    internal class TimeoutOnlyUsageMonitor : TimeoutUsageMonitorDecorator
    {
        /// <summary>
        /// The wrapped monitor is AlwaysInUseUsageMonitor. The decorator reports in use only while
        /// it does and the timeout since the last maintenance action has not elapsed. A zero or
        /// negative timeout throws.
        /// </summary>
        public TimeoutOnlyUsageMonitor( TimeSpan timeout, ILifecycleManagementContext context, ICurrentTime currentTime )
            : base( new AlwaysInUseUsageMonitor(), timeout, context, currentTime )
        {
        }
    }
#pragma warning restore CS0618
}
