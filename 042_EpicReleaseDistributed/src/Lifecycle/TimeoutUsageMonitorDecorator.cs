/*
 * Limits how long an inner usage monitor may report in use. The result is in use only while the
 * inner monitor says so and the timeout, measured from the context's last maintenance action, has
 * not elapsed.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Lifecycle
{
#pragma warning disable CS0618
    public class TimeoutUsageMonitorDecorator : AutomationObservableBase, IUsageMonitor
    {
        private readonly IUsageMonitor _innerMonitor;
        private readonly TimeSpan _timeout;
        private readonly ILifecycleManagementContext _context;
        private readonly ICurrentTime _currentTime;

        public TimeoutUsageMonitorDecorator(
            IUsageMonitor innerMonitor,
            TimeSpan timeout,
            ILifecycleManagementContext context,
            ICurrentTime currentTime )
        {
            if ( timeout <= TimeSpan.Zero )
            {
                throw new ArgumentOutOfRangeException( "timeout", timeout,
                    "The timeout period must be greater than zero." );
            }

            _innerMonitor = innerMonitor ?? throw new ArgumentNullException( nameof( innerMonitor ) );
            _context = context ?? throw new ArgumentNullException( nameof( context ) );
            _currentTime = currentTime ?? throw new ArgumentNullException( nameof( currentTime ) );
            _timeout = timeout;
        }

        public bool CheckWhetherInUse()
        {
            // The inner check runs first, and because of short-circuiting the clock is read only
            // when the inner monitor reports in use.
            return IsInnerResourceInUse() && !HasTimeoutElapsed();
        }

        private bool IsInnerResourceInUse()
        {
            using ( SubscribeTo( _innerMonitor ) )
            {
                return _innerMonitor.CheckWhetherInUse();
            }
        }

        private bool HasTimeoutElapsed()
        {
            var now = _currentTime.UtcNow;
            // Without a recorded last maintenance action the sum stays null, so the timeout never
            // elapses. For example, a last action at 10:00 UTC with a 30 minute timeout elapses at
            // 10:30, because the comparison is inclusive.
            var startPlusTimeout = _context.LastMaintenanceActionTimestamp?.ToUniversalTime() + _timeout;

            return startPlusTimeout != null && now >= startPlusTimeout;
        }
    }
#pragma warning restore CS0618
}
