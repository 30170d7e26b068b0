using Epic.Release.Administration;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// The lifecycle event management system for all the lifecycle components.
    /// </summary>
    public interface ILifecycleComponents
    {
        /// <summary>
        /// Gets a value indicating whether this lifecycle management is enabled.
        /// </summary>
        bool IsEnabled { get; }

        /// <summary>
        /// Gets a value indicating whether [use explicit out of service maintenance behavior].
        /// </summary>
        bool UseExplicitOutOfServiceMaintenanceBehavior { get; }

        /// <summary>
        /// Gets the status on server.
        /// </summary>
        MaintenanceModeStatus StatusOnServer { get; }

        /// <summary>
        /// Gets a value indicating whether this lifecycle management is requested for a report.
        /// </summary>
        bool IsStatusReportRequested { get; }

        /// <summary>
        /// Gets the configuration hash, which is a value that represents the uniqueness of the current configuration.
        /// </summary>
        string ConfigurationHash { get; }

        /// <summary>
        /// Gets the lifecycle's manager.
        /// </summary>
        ILifecycleManager LifecycleManager { get; }

        /// <summary>
        /// Gets the usage monitor.
        /// </summary>
        IUsageMonitor UsageMonitor { get; }
    }
}
