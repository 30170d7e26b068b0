using Epic.Release.Administration;
using System.Collections.Generic;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// This interface indicates that an object contains the configuration
    /// for components participating in the lifecycle system.
    /// </summary>
    public interface ILifecycleSubsystemConfiguration
    {
        /// <summary>
        /// Gets a value indicating whether the lifecycle subsystem is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is enabled]; otherwise, <c>false</c>.
        /// </value>
        bool IsEnabled { get; }

        /// <summary>
        /// Gets a value indicating whether the lifecycle should follow "explicit out of service" configuration.
        /// </summary>
        /// <remarks>
        /// If the value is <c>true</c>, the lifecycle should execute always assume the maintenance mode is OutOfService. If
        /// maintenance is requested, the lifecycle should attempt to transition to out of service but, regardless, should not
        /// transition back to in service.
        /// If the value is <c>false</c>, lifecycle logic should operate within the logic of <see cref="MaintenanceModeStatus"/>.
        /// </remarks>
        bool UseExplicitOutOfServiceMaintenanceBehavior { get; }

        /// <summary>
        /// Gets the maintenance mode on this server.
        /// </summary>
        MaintenanceModeStatus MaintenanceMode { get; }

        /// <summary>
        /// Gets a value indicating whether a status report is requested of the lifecycle subsystem.
        /// </summary>
        bool IsStatusReportRequested { get; }

        /// <summary>
        /// Gets the client lifecycle manager configurations.
        /// </summary>
        IReadOnlyCollection<LifecycleManagerConfiguration> LifecycleManagerConfigurations { get; }

        /// <summary>
        /// Gets the client usage monitor configurations.
        /// </summary>
        IReadOnlyCollection<UsageMonitorConfiguration> UsageMonitorConfigurations { get; }
    }
}
