using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// Interface for an object that can be queried to determine if a service is currently servicing
    /// users.
    /// </summary>
    public interface IUsageMonitor : IAutomationObservable
    {
        /// <summary>
        /// Determines whether or not a particular service is active.
        /// </summary>
        bool CheckWhetherInUse();
    }
}
