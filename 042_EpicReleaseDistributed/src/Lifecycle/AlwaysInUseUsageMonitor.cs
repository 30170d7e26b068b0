using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// A <see cref="IUsageMonitor"/> which never allows resuming service.
    /// </summary>
    public class AlwaysInUseUsageMonitor : AutomationObservableBase, IUsageMonitor
    {
        /// <inheritdoc />
        public bool CheckWhetherInUse() => true;
    }
}
