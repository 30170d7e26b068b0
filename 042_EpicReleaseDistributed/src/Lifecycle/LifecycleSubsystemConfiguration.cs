/*
 * Describes the whole lifecycle subsystem: switches for enabling, explicit out-of-service behavior
 * and status reports, the maintenance mode, and lists of lifecycle manager and usage monitor
 * entries. The public IList properties are settable and editable, while the explicit interface
 * members expose the same backing lists as read-only collections. The copy constructor builds an
 * independent copy by cloning each entry through that entry's own copy constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Epic.Release.Administration;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Epic.Release.Distributed.Lifecycle
{
    public class LifecycleSubsystemConfiguration : ILifecycleSubsystemConfiguration
    {
        /// <summary>
        /// The lists start empty, so a new instance, or one whose JSON omits the lists, never
        /// returns null lists.
        /// </summary>
        private List<LifecycleManagerConfiguration> _lifecycleManagerConfigurations =
            new List<LifecycleManagerConfiguration>();

        private List<UsageMonitorConfiguration> _usageMonitorConfigurations = new List<UsageMonitorConfiguration>();

        public LifecycleSubsystemConfiguration()
        {
        }

        public LifecycleSubsystemConfiguration( ILifecycleSubsystemConfiguration configuration )
        {
            if ( configuration == null )
            {
                throw new System.ArgumentNullException( nameof( configuration ) );
            }

            IsEnabled = configuration.IsEnabled;
            MaintenanceMode = configuration.MaintenanceMode;
            UseExplicitOutOfServiceMaintenanceBehavior = configuration.UseExplicitOutOfServiceMaintenanceBehavior;
            IsStatusReportRequested = configuration.IsStatusReportRequested;

            // Wrapping the lazy clone sequence in a new List runs it once here, and the setter's
            // ToList then makes a second copy.
            LifecycleManagerConfigurations = new List<LifecycleManagerConfiguration>(
                CloneLifecycleManagerConfigurations( configuration.LifecycleManagerConfigurations ) );
            UsageMonitorConfigurations = new List<UsageMonitorConfiguration>(
                CloneUsageMonitorConfigurations( configuration.UsageMonitorConfigurations ) );
        }

        /// <summary>
        /// This is an iterator, so nothing is cloned until the sequence is enumerated; each entry
        /// becomes a new instance holding the same three strings.
        /// </summary>
        private static IEnumerable<LifecycleManagerConfiguration> CloneLifecycleManagerConfigurations(
            IReadOnlyCollection<LifecycleManagerConfiguration> lifecycleManagerConfigurations )
        {
            foreach ( var lifecycleManagerConfiguration in lifecycleManagerConfigurations )
            {
                yield return new LifecycleManagerConfiguration( lifecycleManagerConfiguration );
            }
        }

        private static IEnumerable<UsageMonitorConfiguration> CloneUsageMonitorConfigurations(
            IReadOnlyCollection<UsageMonitorConfiguration> usageMonitorConfigurations )
        {
            foreach ( var usageMonitorConfiguration in usageMonitorConfigurations )
            {
                yield return new UsageMonitorConfiguration( usageMonitorConfiguration );
            }
        }

        public bool IsEnabled { get; set; }

        public bool UseExplicitOutOfServiceMaintenanceBehavior { get; set; }

        /// <summary>
        /// Written to JSON as the enum member's name rather than its number.
        /// </summary>
        [ JsonConverter( typeof( StringEnumConverter ) ) ]
        public MaintenanceModeStatus MaintenanceMode { get; set; }

        public bool IsStatusReportRequested { get; set; }

        public IList<LifecycleManagerConfiguration> LifecycleManagerConfigurations
        {
            get => _lifecycleManagerConfigurations;
            // Stores a copy, so later changes to the assigned collection do not show here; a null
            // value throws ArgumentNullException from ToList.
            set => _lifecycleManagerConfigurations = value.ToList();
        }

        /// <summary>
        /// Returns the same list object the public property exposes, so edits made through IList
        /// are visible here.
        /// </summary>
        IReadOnlyCollection<LifecycleManagerConfiguration> ILifecycleSubsystemConfiguration.
            LifecycleManagerConfigurations => _lifecycleManagerConfigurations;

        public IList<UsageMonitorConfiguration> UsageMonitorConfigurations
        {
            get => _usageMonitorConfigurations;
            set => _usageMonitorConfigurations = value.ToList();
        }

        IReadOnlyCollection<UsageMonitorConfiguration> ILifecycleSubsystemConfiguration.
            UsageMonitorConfigurations => _usageMonitorConfigurations;
    }
}
