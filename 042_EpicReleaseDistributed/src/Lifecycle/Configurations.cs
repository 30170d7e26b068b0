using System;
using System.Collections.Generic;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// Represents the configuration of a lifecycle component including timeout.
    /// </summary>
    public interface ITimeoutConfiguration
    {
        /// <summary>
        /// Gets the timeout for the lifecycle component.
        /// </summary>
        TimeSpan Timeout { get; }
    }

    /// <summary>
    /// A configuration for the maintenance mode endpoint handling component.
    /// </summary>
    public interface IMaintenanceModeEndpointConfiguration
    {
        /// <summary>
        /// Gets the name of the website where maintenance mode endpoint resides.
        /// </summary>
        string WebsiteName { get; }
    }

    /// <summary>
    /// A configuration for service management component
    /// </summary>
    public interface IServiceManagementConfiguration
    {
        /// <summary>
        /// Gets the names of services whose run state will be controlled.
        /// </summary>
        IReadOnlyCollection<string> ServiceNames { get; }
    }

    /// <summary>
    /// A component configuration to check if a service is being actively used by end users
    /// </summary>
    public interface IServiceUsageConfiguration : ITimeoutConfiguration
    {
        /// <summary>
        /// Gets the names of services whose state will be checked to determine usage patterns.
        /// </summary>
        IReadOnlyCollection<string> ServiceNames { get; }

        /// <summary>
        /// Gets the minimum wait time between time between complete cycle elapsed time and elapsed time for a given service
        /// </summary>
        TimeSpan MinimumWaitTime { get; }
    }

    /// <summary>
    /// A component configuration that monitors an arbitrary set of counters for an arbitrary length of time
    /// </summary>
    /// <seealso cref="ITimeoutConfiguration" />
    public interface IPerformanceCounterMonitorConfiguration : ITimeoutConfiguration
    {
        /// <summary>
        /// Gets a collection of performance counter  definitions to monitor
        /// </summary>
        IReadOnlyCollection<IPerformanceCounterDefinition> CounterDefinitions { get; }


    }

    /// <summary>
    /// A configuration for managing a website's maintenance mode endpoint and services.
    /// </summary>
    public interface IWebAndServiceManagerConfiguration
    {
        /// <summary>
        /// Gets the maintenance mode endpoint configuration.
        /// </summary>
        IMaintenanceModeEndpointConfiguration EndpointConfiguration { get; }

        /// <summary>
        /// Gets the service management configuration.
        /// </summary>
        IServiceManagementConfiguration ServiceConfiguration { get; }
    }
}
