 namespace Epic.Release.Distributed.Lifecycle
{
    using System;
    using Epic.Release.Administration;

    /// <summary>
    /// Immutable collection containing references to components used to run Lifecycle management.
    /// </summary>
    internal class LifecycleComponents : ILifecycleComponents
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LifecycleComponents"/> class.
        /// </summary>
        /// <param name="statusOnServer">The maintenance mode status value currently established on the server.</param>
        /// <param name="configurationHash">A hash of the resolved configuration, used to trigger a save if it changes.</param>
        /// <param name="lifecycleManager">The lifecycle manager component to call to change status and state.</param>
        /// <param name="usageMonitor">The usage monitor component used to check machine usage and managed client session counts.</param>
        /// <param name="useExplicitOutofServiceMaintenanceBehavior">Indicates whether or not to use explicit OutOfService maintenance behavior.</param>
        /// <param name="isStatusReportRequested">
        /// Indicates whether ECSM is being run with StatusOnly flag enabled.
        /// </param>
        public LifecycleComponents(MaintenanceModeStatus statusOnServer, string configurationHash, ILifecycleManager lifecycleManager, IUsageMonitor usageMonitor, bool useExplicitOutofServiceMaintenanceBehavior, bool isStatusReportRequested )
        {
            // Only the hash, the lifecycle manager and the usage monitor are checked for null. The
            // server status and the two flags are stored as given.
            StatusOnServer = statusOnServer;
            // An empty hash passes this check, because only null is rejected.
            ConfigurationHash = configurationHash ?? throw new ArgumentNullException(nameof(configurationHash));
            LifecycleManager = lifecycleManager ?? throw new ArgumentNullException(nameof(lifecycleManager));
            UsageMonitor = usageMonitor ?? throw new ArgumentNullException(nameof(usageMonitor));
            // IsEnabled is always true for this type, so this flag and IsStatusReportRequested are
            // the only switches it carries besides the server status.
            UseExplicitOutOfServiceMaintenanceBehavior = useExplicitOutofServiceMaintenanceBehavior;
            IsStatusReportRequested = isStatusReportRequested;
        }

        /// <summary>
        /// Gets a value indicating whether or not lifecycle is enabled.
        /// </summary>
        public bool IsEnabled => true;

        /// <summary>
        /// Gets a value indicating whether or not to use explicit OutOfService maintenance behavior.
        /// </summary>
        public bool UseExplicitOutOfServiceMaintenanceBehavior { get; }

        /// <summary>
        /// Gets the hash of the resolved configuration, used to trigger a save if it changes.
        /// </summary>
        public string ConfigurationHash { get; }

        /// <summary>
        /// Gets the maintenance mode status value currently established on the server.
        /// </summary>
        public MaintenanceModeStatus StatusOnServer { get; }

        /// <summary>
        /// Gets a value indicating whether ECSM was run with the StatusOnly flag.
        /// This changes the Satellite flow.
        /// </summary>
        public bool IsStatusReportRequested { get; }

        /// <summary>
        /// Gets the lifecycle manager component to call to change status and state.
        /// </summary>
        public ILifecycleManager LifecycleManager { get; }

        /// <summary>
        /// Gets the usage monitor component used to check machine usage and managed client session counts.
        /// </summary>
        public IUsageMonitor UsageMonitor { get; }
    }
}
