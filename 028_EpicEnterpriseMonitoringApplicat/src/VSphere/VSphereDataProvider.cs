using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationLogic.VSphere.VIJsonApi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Vim25Api;
using static Epic.EnterpriseMonitoring.ApplicationLogic.CommonALC;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    /// <summary>
    /// Provides a mechanism to communicate with vSphere in order to retrieve various metrics and health information
    /// on the resources managed by a vSphere server.
    /// </summary>
    internal class VSphereDataProvider : IVSphereDataProvider
    {
        private readonly IVSphereServiceFactory _vSphereServiceFactory;
        private readonly IResourceDataProvider _resourceDataProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="VSphereDataProvider" /> class.
        /// </summary>
        public VSphereDataProvider()
            : this(new VSphereServiceFactory(), new ResourceDataProvider())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VSphereDataProvider" /> class.
        /// </summary>
        /// <param name="vSphereServiceFactory">The service factory used to make vSphere calls.</param>
        /// <param name="resourceDataProvider">The service that provides access to resource data.</param>
        /// <exception cref="ArgumentNullException">Thrown if the vSphereServiceFactory is null or
        /// if the resourceDataProvider is null.</exception>
        internal VSphereDataProvider(IVSphereServiceFactory vSphereServiceFactory, IResourceDataProvider resourceDataProvider)
        {
            this._vSphereServiceFactory = vSphereServiceFactory ?? throw new ArgumentNullException(nameof(vSphereServiceFactory));
            this._resourceDataProvider = resourceDataProvider ?? throw new ArgumentNullException(nameof(resourceDataProvider));
        }

        /// <summary>
        /// Retrieves a list of vSphere Cluster names where hosts and VMs are running on.
        /// </summary>
        /// <param name="cxnSettings">Settings used to connect to the vSphere SDK.</param>
        /// <returns>An array of cluster names containing metrics for hosts and VMs.</returns>
        /// <exception cref="System.Exception">
        /// Thrown if clusters could not be queried.
        /// </exception>
        public ICluster[] GetVSphereClusterNames(vSphereSSOSettings cxnSettings)
        {
            // Every await inside uses ConfigureAwait(false), so blocking here does not need the
            // caller's synchronization context to resume. GetResult rethrows the original
            // exception rather than an AggregateException.
            return GetVSphereClustersAsync(cxnSettings)
                .ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// The JSON path is abandoned for a server below 8.0.1, for a null or empty cluster list,
        /// or for any exception, which is logged. Errors from the SOAP fallback are not caught and
        /// reach the caller.
        /// </summary>
        private async Task<ICluster[]> GetVSphereClustersAsync(vSphereSSOSettings cxnSettings)
        {
            // Preferred path: VI JSON API (vSphere 8.0.1+)
            try
            {
                using (IVSphereJsonApiClient jsonClient = new VSphereJsonApiClient(
                    cxnSettings.SDKURL))
                {
                    if (await jsonClient.IsVersionAtLeast801Async().ConfigureAwait(false))
                    {
                        await jsonClient.AuthenticateAsync(
                            cxnSettings.Username, cxnSettings.Password).ConfigureAwait(false);
                        ICluster[] clusters = await jsonClient.GetClusters().ConfigureAwait(false);
                        if (clusters != null && clusters.Length > 0)
                        {
                            return clusters;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }

            // Fallback: SOAP API
            using (IVimService serviceInstance = this._vSphereServiceFactory.CreateServiceFromSettings(cxnSettings))
            {
                IServiceContent serviceContent = serviceInstance.GetServiceContent();
                // Only the "name" property is requested. QueryClusters is lazy, so ToArray must
                // run inside the using block, before the service is disposed.
                return QueryClusters(serviceInstance, serviceContent, "name").ToArray();
            }
        }

        /// <summary>
        /// Retrieves VSphere metrics for all cluster on the resource list.
        /// </summary>
        /// <param name="cxnSettings">Settings used to connect to the vSphere SDK.</param>
        /// <param name="metricsToCollect">The IMonitoredMetrics object that specifies the specific metrics to collect.</param>
        /// <param name="realTime">if set to <c>true</c> [indicates that only the real time metrics should be collected].</param>
        /// <returns>An array of host systems containing the metrics.</returns>
        public IHostSystem[] RetrieveVSphereMetrics(vSphereSSOSettings cxnSettings, IMonitoredMetrics metricsToCollect, bool realTime)
        {
            return RetrieveVSphereMetricsAsync(cxnSettings, metricsToCollect, realTime).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        private async Task<IHostSystem[]> RetrieveVSphereMetricsAsync(vSphereSSOSettings cxnSettings, IMonitoredMetrics metricsToCollect, bool realTime)
        {
            // Starts empty rather than null, so the skip check below never needs a null test.
            string[] clusterIdsToSkip = new string[0];
            if (cxnSettings.VSphereClusters != null)
            {
                List<string> skippedClusters = new List<string>();
                foreach (VSphereCluster cluster in cxnSettings.VSphereClusters)
                {
                    // Only clusters listed in the settings and marked unmonitored are skipped. A
                    // cluster absent from the settings is collected.
                    if (!cluster.IsMonitored)
                    {
                        skippedClusters.Add(cluster.Id);
                    }
                }
                clusterIdsToSkip = skippedClusters.ToArray();
            }

            // Preferred path: VI JSON API (vSphere 8.0.1+)
            try
            {
                using (IVSphereJsonApiClient jsonClient = new VSphereJsonApiClient(
                    cxnSettings.SDKURL))
                {
                    if (await jsonClient.IsVersionAtLeast801Async().ConfigureAwait(false))
                    {
                        await jsonClient.AuthenticateAsync(
                            cxnSettings.Username, cxnSettings.Password).ConfigureAwait(false);
                        // Once the version check and authentication pass, this result is returned
                        // even when it is empty, so SOAP is used only if an exception escapes.
                        return (await RetrieveVSphereMetricsJsonAsync(
                            jsonClient, metricsToCollect,
                            new HashSet<string>(clusterIdsToSkip), realTime)
                            .ConfigureAwait(false)).ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }

            // Fallback: SOAP API
            try
            {
                using (IVimService serviceInstance = this._vSphereServiceFactory.CreateServiceFromSettings(cxnSettings))
                {
                    // The SOAP method is an iterator whose calls run during enumeration. ToArray
                    // makes them finish before disposal and makes their exceptions surface inside
                    // this try.
                    return RetrieveVSphereMetrics(serviceInstance, metricsToCollect,
                        new HashSet<string>(clusterIdsToSkip), realTime).ToArray();
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }

            // Both paths failed. An empty array is returned, never null, so a caller cannot tell
            // this apart from a server with no hosts.
            return new IHostSystem[0];
        }

        /// <summary>
        /// Retrieves VSphere metrics using the VI JSON API for vSphere 8.0.1+.
        /// </summary>
        private async Task<IEnumerable<IHostSystem>> RetrieveVSphereMetricsJsonAsync(
            IVSphereJsonApiClient vSphereInstance,
            IMonitoredMetrics metricsToCollect,
            ISet<string> clusterIdsToSkip,
            bool realTime)
        {
            // Failures are isolated at each level. A failing cluster, host or VM is logged and
            // skipped, and the rest are still collected.
            List<IHostSystem> allHostSystems = new List<IHostSystem>();

            // Pre-fetch host names instead of per-host resolution
            Dictionary<string, string> hostNameMapping;
            try
            {
                // Fetched once for all hosts. If this fails, every host is queried with a null
                // resolved name.
                hostNameMapping = await vSphereInstance.GetAllHostNamesAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                LogError(ex);
                hostNameMapping = new Dictionary<string, string>();
            }

            // Fetch dynamic performance counter IDs if needed
            DynamicPerfCounterMapping dynamicMapping = null;
            // Counters are fetched only when some performance metric is wanted. A null mapping
            // makes CreatePerformanceCountersInfo use the static PerfCounterMapping.
            if (metricsToCollect.HostPerfMetrics.Any() || metricsToCollect.VmPerfMetrics.Any())
            {
                try
                {
                    IReadOnlyCollection<VIJsonApi.PerfCounterInfo> counters =
                        await vSphereInstance.GetPerformanceCountersAsync().ConfigureAwait(false);
                    dynamicMapping = new DynamicPerfCounterMapping(counters);
                }
                catch (Exception ex)
                {
                    LogError(ex);
                    dynamicMapping = null;
                }
            }

            // Query clusters and hosts
            ICluster[] clusters;
            try
            {
                clusters = await vSphereInstance.GetClusters().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                LogError(ex);
                // Rethrown so the caller falls back to SOAP for this failure.
                throw;
            }

            foreach (ICluster cluster in clusters)
            {
                try
                {
                    // The skip check comes after this call, so a skipped cluster still costs one
                    // host request.
                    await vSphereInstance.GetHostsInClusterAsync(cluster).ConfigureAwait(false);

                    if (clusterIdsToSkip.Contains(cluster.Id) || cluster.HostSystems == null)
                    {
                        continue;
                    }

                    foreach (ManagedObjectReference hostRef in cluster.HostSystems)
                    {
                        try
                        {
                            // An unknown host leaves resolvedHostName null.
                            hostNameMapping.TryGetValue(hostRef.Value, out string resolvedHostName);

                            IHostSystem hostSystem = await QueryHostSystemJsonAsync(
                                vSphereInstance,
                                hostRef,
                                metricsToCollect,
                                realTime,
                                dynamicMapping,
                                resolvedHostName).ConfigureAwait(false);

                            // A null host, or one with no VM reference list, is left out of the
                            // results entirely, not kept without VMs.
                            if (hostSystem?.VirtualMachineReferences != null)
                            {
                                foreach (ManagedObjectReference vmRef in hostSystem.VirtualMachineReferences)
                                {
                                    try
                                    {
                                        IVirtualMachine vm = await QueryVirtualMachineJsonAsync(
                                            vSphereInstance,
                                            vmRef,
                                            metricsToCollect,
                                            realTime,
                                            dynamicMapping).ConfigureAwait(false);

                                        if (vm != null)
                                        {
                                            hostSystem.VirtualMachines.Add(vm);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed VM is logged and dropped. The host is still
                                        // added with its other VMs.
                                        LogError(ex);
                                    }
                                }

                                allHostSystems.Add(hostSystem);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogError(ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
            }

            return allHostSystems;
        }

        /// <summary>
        /// Retrieves VSphere metrics with the given service instance (legacy SOAP path).
        /// </summary>
        private IEnumerable<IHostSystem> RetrieveVSphereMetrics(
                IVimService serviceInstance,
                IMonitoredMetrics metricsToCollect,
                ISet<string> clusterIdsToSkip,
                bool realTime)
        {
            // Lazy: nothing runs until the result is enumerated. Host and VM counter info and
            // metric IDs are resolved once per run and shared by every host and VM.
            IServiceContent serviceContent = serviceInstance.GetServiceContent();

            IPerformanceCountersInfo hostPerfCountersInfo = serviceInstance.PerfCountersInfoById(
                serviceContent, metricsToCollect.HostPerfMetrics);
            IEnumerable<PerfMetricId> hostPerformanceMetricIds = serviceInstance.GetPerfMetricIds(hostPerfCountersInfo);

            IPerformanceCountersInfo vmPerfCountersInfo = serviceInstance.PerfCountersInfoById(
                serviceContent, metricsToCollect.VmPerfMetrics);
            IEnumerable<PerfMetricId> vmPerformanceMetricIds = serviceInstance.GetPerfMetricIds(vmPerfCountersInfo);

            // Retrieve all clusters
            foreach (ICluster cluster in QueryClusters(serviceInstance, serviceContent, "host"))
            {
                // Ignore cluster if not in list of monitored clusters
                if (clusterIdsToSkip.Contains(cluster.Id) || cluster.HostSystems == null)
                {
                    continue;
                }

                // Iterate through host systems
                foreach (ManagedObjectReference hostRef in cluster.HostSystems)
                {
                    IHostSystem hostSystem = QueryHostSystem(
                        serviceInstance,
                        serviceContent,
                        metricsToCollect,
                        hostPerfCountersInfo,
                        hostPerformanceMetricIds,
                        hostRef,
                        realTime);

                    if (hostSystem?.VirtualMachineReferences != null)
                    {
                        // Iterate through vm systems
                        foreach (ManagedObjectReference vmRef in hostSystem.VirtualMachineReferences)
                        {
                            IVirtualMachine vm = QueryVirtualMachine(
                                serviceInstance,
                                serviceContent,
                                metricsToCollect,
                                vmPerfCountersInfo,
                                vmPerformanceMetricIds,
                                vmRef,
                                realTime);

                            if (vm != null)
                            {
                                hostSystem.VirtualMachines.Add(vm);
                            }
                        }

                        yield return hostSystem;
                    }
                }
            }
        }

        /// <summary>
        /// Queries a host system using the VI JSON API (vSphere 8.0.1+).
        /// </summary>
        private async Task<IHostSystem> QueryHostSystemJsonAsync(
            IVSphereJsonApiClient vSphereInstance,
            ManagedObjectReference objectReference,
            IMonitoredMetrics metricsToCollect,
            bool realTime,
            DynamicPerfCounterMapping dynamicMapping,
            string resolvedHostName)
        {
            // Fetch host config, then hardware via VI JSON API
            var configResult = await vSphereInstance.GetHostConfigAsync(objectReference.Value, resolvedHostName).ConfigureAwait(false);
            // Either part may be missing. A host is built when at least one of them came back.
            ObjectContent configContent = configResult?.FirstOrDefault();

            var hardwareResult = await vSphereInstance.GetHostHardwareAsync(objectReference.Value).ConfigureAwait(false);
            ObjectContent hardwareContent = hardwareResult?.FirstOrDefault();

            if (configContent == null && hardwareContent == null)
            {
                return null;
            }

            // Build an ObjectContent combining config + hardware DynamicProperties
            // and feed into HostSystem.AddObjectContent()
            IHostSystem hostSystem = new HostSystem();
            List<DynamicProperty> combinedProps = new List<DynamicProperty>();
            if (configContent?.propSet != null)
            {
                combinedProps.AddRange(configContent.propSet);
            }
            if (hardwareContent?.propSet != null)
            {
                combinedProps.AddRange(hardwareContent.propSet);
            }

            // Config and hardware arrive as separate results. The reference is rebuilt from the
            // queried host, so it is the same whichever part came back.
            ObjectContent combined = new ObjectContent
            {
                obj = new ManagedObjectReference
                {
                    type = "HostSystem",
                    Value = objectReference.Value
                },
                propSet = combinedProps.ToArray()
            };

            hostSystem.AddObjectContent(combined);

            if (hostSystem.HostRef == null)
            {
                return null;
            }

            // Needs Name from the merged content, so it runs after AddObjectContent. It runs
            // before any VM or performance request, so a disabled host costs nothing further.
            if (this._resourceDataProvider.IsMonitoringDisabled(hostSystem.Name))
            {
                return null;
            }

            // Get VMs on this host via vCenter JSON API
            await vSphereInstance.GetVmsOnHostAsync(hostSystem, objectReference.Value).ConfigureAwait(false);

            // Query performance metrics
            if (metricsToCollect.HostPerfMetrics.Any())
            {
                var perfResults = await vSphereInstance.QueryPerformanceJsonAsync(
                    objectReference,
                    metricsToCollect.HostPerfMetrics,
                    realTime,
                    dynamicMapping).ConfigureAwait(false);

                // On this path, an empty or null performance result keeps the host without
                // performance metrics.
                if (perfResults != null && perfResults.Any())
                {
                    IPerformanceCountersInfo perfCountersInfo = CreatePerformanceCountersInfo(
                        metricsToCollect.HostPerfMetrics, dynamicMapping);
                    hostSystem.AddPerfMetrics(perfCountersInfo, perfResults);
                }
            }

            return hostSystem;
        }

        /// <summary>
        /// Queries a live host system. Return null if the host could not be queried for some reason.
        /// </summary>
        /// <param name="serviceInstance">The service instance object.</param>
        /// <param name="serviceContent">The service content object.</param>
        /// <param name="metrics">The metrics to collect.</param>
        /// <param name="perfCountersInfo">The info on performance counters.</param>
        /// <param name="hostPerformanceMetricIds">The performance metric ids.</param>
        /// <param name="objectReference">The ObjectReference to the host system.</param>
        /// <param name="realTime">Flag indicating that realtime only is to be queried.</param>
        /// <returns>The host system, or null.</returns>
        private IHostSystem QueryHostSystem(
                IVimService serviceInstance,
                IServiceContent serviceContent,
                IMonitoredMetrics metrics,
                IPerformanceCountersInfo perfCountersInfo,
                IEnumerable<PerfMetricId> hostPerformanceMetricIds,
                ManagedObjectReference objectReference,
                bool realTime)
        {
            // Requests only the properties named in HostMetrics for this one host. An empty result
            // means the host could not be read.
            ObjectContent hostSystemValues = serviceInstance.RetrieveProperties(
                serviceContent,
                "HostSystem",
                metrics.HostMetrics.ToArray(),
                objectReference).FirstOrDefault();

            if (hostSystemValues == null)
            {
                return null;
            }

            // Create host system and initialize it with non-metric values
            IHostSystem hostSystem = new HostSystem();
            hostSystem.AddObjectContent(hostSystemValues);
            // A null HostRef is treated as a failed load.
            if (hostSystem.HostRef == null)
            {
                return null;
            }

            // Determine if monitoring has been disabled
            if (this._resourceDataProvider.IsMonitoringDisabled(hostSystem.Name))
            {
                return null;
            }

            // Retrieve performance metrics.
            if (metrics.HostPerfMetrics.Any())
            {
                IReadOnlyCollection<PerfMetricSeriesCSV> perfMetricsValues =
                    serviceInstance.QueryPerformance(serviceContent, hostPerformanceMetricIds, hostSystem, realTime);
                if (perfMetricsValues == null)
                {
                    // On this path, a null performance result drops the whole host. The caller
                    // then never queries its VMs.
                    return null;
                }

                hostSystem.AddPerfMetrics(perfCountersInfo, perfMetricsValues);
            }

            return hostSystem;
        }

        /// <summary>
        /// Queries a virtual machine using the VI JSON API (vSphere 8.0.1+).
        /// </summary>
        private static async Task<IVirtualMachine> QueryVirtualMachineJsonAsync(
            IVSphereJsonApiClient vSphereInstance,
            ManagedObjectReference objectReference,
            IMonitoredMetrics metricsToCollect,
            bool realTime,
            DynamicPerfCounterMapping dynamicMapping)
        {
            var vmResult = await vSphereInstance.GetVmConfigAsync(objectReference.Value)
                .ConfigureAwait(false);

            // Feed into VirtualMachine.AddObjectContent()
            ObjectContent objectContent = vmResult?.FirstOrDefault();

            if (objectContent == null)
            {
                return null;
            }

            IVirtualMachine virtualMachine = new VirtualMachine();
            virtualMachine.AddObjectContent(objectContent);

            if (virtualMachine.VmRef == null)
            {
                return null;
            }

            // Retrieve performance metrics
            if (metricsToCollect.VmPerfMetrics.Any())
            {
                var perfResults = await vSphereInstance.QueryPerformanceJsonAsync(
                    objectReference,
                    metricsToCollect.VmPerfMetrics,
                    realTime,
                    dynamicMapping).ConfigureAwait(false);

                if (perfResults != null && perfResults.Any())
                {
                    IPerformanceCountersInfo perfCountersInfo = CreatePerformanceCountersInfo(
                        metricsToCollect.VmPerfMetrics, dynamicMapping);
                    virtualMachine.AddPerfMetrics(perfCountersInfo, perfResults);
                }
            }

            return virtualMachine;
        }

        /// <summary>
        /// Queries a virtual machine. Return null if the VM could not be queried for some reason.
        /// </summary>
        /// <param name="serviceInstance">The service.</param>
        /// <param name="serviceContent">Contents of the service.</param>
        /// <param name="metrics">The metrics to be queried.</param>
        /// <param name="perfCountersInfo">The performance counters information.</param>
        /// <param name="vmPerformanceMetricIds">The vm performance metric ids.</param>
        /// <param name="objectReference">The reference to the virtual machine object.</param>
        /// <param name="realTime">Query just real time metrics.</param>
        /// <returns>A Virtual Machine object.</returns>
        private static IVirtualMachine QueryVirtualMachine(
            IVimService serviceInstance,
            IServiceContent serviceContent,
            IMonitoredMetrics metrics,
            IPerformanceCountersInfo perfCountersInfo,
            IEnumerable<PerfMetricId> vmPerformanceMetricIds,
            ManagedObjectReference objectReference,
            bool realTime)
        {
            ObjectContent objectContent = serviceInstance.RetrieveProperties(
                serviceContent,
                "VirtualMachine",
                metrics.VmMetrics.ToArray(),
                objectReference).FirstOrDefault();

            if (objectContent == null)
            {
                return null;
            }

            IVirtualMachine virtualMachine = new VirtualMachine();
            virtualMachine.AddObjectContent(objectContent);
            if (virtualMachine.VmRef == null)
            {
                return null;
            }

            if (metrics.VmPerfMetrics.Any())
            {
                IReadOnlyCollection<PerfMetricSeriesCSV> perfMetricsValues =
                    serviceInstance.QueryPerformance(serviceContent, vmPerformanceMetricIds, virtualMachine, realTime);
                if (perfMetricsValues == null)
                {
                    // A null performance result drops the VM, while the host keeps its other VMs.
                    return null;
                }

                virtualMachine.AddPerfMetrics(perfCountersInfo, perfMetricsValues);
            }

            return virtualMachine;
        }

        /// <summary>
        /// Lazy iterator: RetrieveProperties is called on first enumeration, so it must be
        /// enumerated while the service is still open. The params array names the cluster
        /// properties to fetch.
        /// </summary>
        private static IEnumerable<ICluster> QueryClusters(
            IVimService serviceInstance,
            IServiceContent serviceContent,
            params string[] metrics)
        {
            IEnumerable<ObjectContent> clusterValues = serviceInstance.RetrieveProperties(
                serviceContent,
                "ClusterComputeResource",
                metrics);
            foreach (ObjectContent objectContent in clusterValues)
            {
                ICluster cluster = new Cluster();
                cluster.AddObjectContent(objectContent);
                yield return cluster;
            }
        }

        /// <summary>
        /// Creates a PerformanceCountersInfo collection from metric names and an optional dynamic mapping.
        /// </summary>
        private static IPerformanceCountersInfo CreatePerformanceCountersInfo(
            ISet<string> metricNames,
            DynamicPerfCounterMapping dynamicMapping)
        {
            // Builds the counter info used to read JSON performance results. A metric name found
            // in neither mapping is skipped. The dynamic mapping wins over the static one, and a
            // name missing from the dynamic mapping is still looked up in the static one.
            PerformanceCountersInfo countersInfo = new PerformanceCountersInfo();

            foreach (string metricName in metricNames)
            {
                // Prefer dynamic mapping if available, fall back to static mapping
                int counterId;
                string unitType;

                if (dynamicMapping != null && dynamicMapping.CounterIds.TryGetValue(metricName, out counterId))
                {
                    dynamicMapping.UnitTypesByCounterId.TryGetValue(counterId, out unitType);
                }
                else if (PerfCounterMapping.CounterIds.TryGetValue(metricName, out counterId))
                {
                    PerfCounterMapping.UnitTypesByCounterId.TryGetValue(counterId, out unitType);
                }
                else
                {
                    continue;
                }

                // A counter ID with no known unit falls back to "percent". For example, a name
                // that maps to an ID with no entry in UnitTypesByCounterId gets the unit
                // "percent".
                IPerfCounterInfo counterInfo = new JsonPerfCounterInfo(counterId, metricName, unitType ?? "percent");
                countersInfo.Add(counterId, counterInfo);
            }

            return countersInfo;
        }
    }
}
