using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Vim25Api;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere.VIJsonApi
{
    /// <summary>
    /// Interface for the vSphere JSON API client.
    /// </summary>
    internal interface IVSphereJsonApiClient : IDisposable
    {
        /// <summary>
        /// Authenticates against the VCenter using CoreSpi.SignIn JSON API endpoint.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        Task<string> AuthenticateAsync( string username, string password );

        /// <summary>
        /// Gets the VCenter version.
        /// </summary>
        Task<string> GetVCenterVersionAsync();

        /// <summary>
        /// Return true if the VCenter Version is at least 8.0.1
        /// </summary>
        /// <returns>True if the VCenter Version is at least 8.0.1</returns>
        Task<bool> IsVersionAtLeast801Async();

        /// <summary>
        /// Retrieves all cluster objects available via the PropertyCollector.
        /// </summary>
        /// <returns>The clusters.</returns>
        Task<ICluster[]> GetClusters();

        /// <summary>
        /// Enumerates all hosts within a given cluster.
        /// </summary>
        /// <param name="cluster">The cluster node object.</param>
        Task GetHostsInClusterAsync( ICluster cluster );

        /// <summary>
        /// Enumerates all VM's on a given host by routing to the proper handler 
        /// given target platform.
        /// </summary>
        /// <param name="host">The host system</param>
        /// <param name="hostId">The host Id.</param>
        Task GetVmsOnHostAsync( IHostSystem host, string hostId );

        /// <summary>
        /// Retrieves the names of all hosts.
        /// </summary>
        Task<Dictionary<string, string>> GetAllHostNamesAsync();

        /// <summary>
        /// Retrieves the host configuration via the PropertyCollector.
        /// </summary>
        /// <param name="hostId">The host to retrieve configuration for.</param>
        Task<IEnumerable<ObjectContent>> GetHostConfigAsync( string hostId );

        /// <summary>
        /// Retrieves the host configuration.
        /// </summary>
        /// <param name="hostId">The host ID.</param>
        /// <param name="resolvedHostName">The host name.</param>
        Task<IEnumerable<ObjectContent>> GetHostConfigAsync(string hostId, string resolvedHostName);

        /// <summary>
        /// Retrieves the host BIOS/Hardware information.
        /// </summary>
        /// <param name="hostId">The host Id.</param>
        /// <returns>List of props.</returns>
        Task<IEnumerable<ObjectContent>> GetHostHardwareAsync( string hostId );

        /// <summary>
        /// Gets the individual VM configuration.
        /// </summary>
        /// <param name="vmId">The vm Id.</param>
        Task<IEnumerable<ObjectContent>> GetVmConfigAsync( string vmId );

        /// <summary>
        /// Gets all performance counters.
        /// </summary>
        Task<IReadOnlyCollection<PerfCounterInfo>> GetPerformanceCountersAsync();

        /// <summary>
        /// Gets the utilized performance counters (JSON endpoint) only
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="metricNames">The metric names.</param>
        /// <param name="realTime">if set to <c>true</c> [real time].</param>
        /// <param name="dynamicMapping">The dynamic mapping handler.</param>
        Task<IReadOnlyCollection<PerfMetricSeriesCSV>> QueryPerformanceJsonAsync( ManagedObjectReference entity, IEnumerable<string> metricNames, bool realTime, DynamicPerfCounterMapping dynamicMapping );
    }
}
