using Epic.Release.Diagnostics;
using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// An <see cref="IUsageMonitor"/> consisting of multiple other component monitors, used to create aggregate
    /// behavior.
    /// </summary>
    public class CompositeUsageMonitor : AutomationObservableBase, IUsageMonitor
    {
        private readonly IReadOnlyCollection<IUsageMonitor> _innerMonitors;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompositeUsageMonitor"/> class.
        /// </summary>
        /// <param name="innerMonitors">The inner monitors.</param>
        /// <exception cref="ArgumentNullException">If the input is <c>null</c></exception>
        public CompositeUsageMonitor(IReadOnlyCollection<IUsageMonitor> innerMonitors)
        {
            if (innerMonitors == null)
            {
                throw new ArgumentNullException(nameof(innerMonitors));
            }

            if (innerMonitors.Count < 0)
            {
                throw new ArgumentException("The inner monitor collection cannot have a negative count.", nameof(innerMonitors));
            }

            _innerMonitors = innerMonitors;
        }

        /// <inheritdoc />
        public bool CheckWhetherInUse()
        {
            // Stops at the first monitor that reports in use, so later monitors are not queried.
            // With no monitors, the service counts as not in use.
            foreach (var monitor in _innerMonitors)
            {
                // The subscription covers only this monitor's check and is disposed even on the
                // early return.
                using (SubscribeTo(monitor))
                {
                    if (monitor.CheckWhetherInUse())
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
