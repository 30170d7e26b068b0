/*
 * Wraps the vSphere SOAP VimService behind IVimService. The constructor attaches a SAML bearer
 * policy, Login opens a session by token, and Dispose logs out before releasing the service.
 * Queries take the service content, which supplies the property collector, performance manager,
 * view manager and root folder references. Property reads go through a container view and page
 * through results; performance reads index the wanted counters, build metric ids and fetch one
 * entity's latest CSV sample.
 */
using Epic.EnterpriseMonitoring.ApplicationData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml;
using Vim25Api;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    internal class VimServiceAdapter : IVimService, IDisposable
    {
        private readonly VimService _serviceInstance;

        internal VimServiceAdapter(XmlElement token, string sdkUrl)
        {
            // This is a process-wide ServicePointManager setting, so it also affects other HTTP
            // traffic in the same application domain.
            ServicePointManager.Expect100Continue = true;

            // The token XmlElement becomes a bearer assertion inside a WSE 3 policy, which is
            // attached to the service below so that its calls carry the token.
            var bearer = new CustomSecurityAssertionBearer(token);
            var policy = new Microsoft.Web.Services3.Design.Policy(bearer);
            // The cookie container keeps the session cookie returned by LoginByToken, so later
            // calls on this instance run in that session; each call may take up to five minutes.
            var serviceInstance = new VimService
                                  {
                                      Url = sdkUrl,
                                      Timeout = VimServiceTimeoutInMs,
                                      CookieContainer = new CookieContainer()
                                  };

            _serviceInstance = serviceInstance;
            _serviceInstance.SetPolicy(policy);
        }

        public IServiceContent GetServiceContent()
        {
            // ServiceInstance is the fixed root managed object of the vSphere API, so its type and
            // value are both that name.
            var serviceInstanceReference =
                new ManagedObjectReference()
                {
                    type = ServiceInstance,
                    Value = ServiceInstance,
                };

            var content = _serviceInstance.RetrieveServiceContent(serviceInstanceReference);
            if (content == null)
            {
                throw new VSphereException($"Unable to retrieve service content from instance {_serviceInstance.Url}.");
            }

            return new ServiceContentAdapter(content);
        }

        public void Login()
        {
            var serviceContent = GetServiceContent();
            // Without a session manager, no login is attempted and no exception is raised.
            if(serviceContent.SessionManager != null)
            {
                _serviceInstance.LoginByToken(serviceContent.SessionManager, null);
            }
        }

        private void Logout()
        {
            var serviceContent = GetServiceContent();
            if (serviceContent.SessionManager != null)
            {
                _serviceInstance.Logout(serviceContent.SessionManager);
            }
        }

        /// <summary>
        /// Downloads the whole counter catalog and keeps only the counters whose full name is in
        /// metrics and whose statistic type StatisticTypeChecker accepts for that name.
        /// </summary>
        public IPerformanceCountersInfo PerfCountersInfoById(IServiceContent serviceContent, ISet<string> metrics)
        {
            var perfCounters = QueryPerfCounters(serviceContent);

            return IndexMonitoredPerfCountersById(perfCounters, metrics);
        }

        /// <summary>
        /// Yields one metric id per indexed counter with instance "*", which requests every
        /// instance of the counter; the sequence is lazy and is materialized by BuildPerfQuerySpec.
        /// </summary>
        public IEnumerable<PerfMetricId> GetPerfMetricIds(IPerformanceCountersInfo perfCountersInfoById)
        {
            return perfCountersInfoById.CounterIds.Select(
                counterId =>
                new PerfMetricId
                {
                    counterId = counterId,
                    instance = "*"
                });
        }

        private static readonly string[] _perfCounterPathSet = { "perfCounter" };

        /// <summary>
        /// Reads the performance manager's perfCounter property through the property collector and
        /// returns the PerfCounterInfo array it holds.
        /// </summary>
        private IReadOnlyCollection<PerfCounterInfo> QueryPerfCounters(IServiceContent serviceContent)
        {
            // Returned unchanged if the retrieval throws and HandleVSphereException returns
            // instead of rethrowing.
            var perfCounterInfos = new PerfCounterInfo[0];

            var objectSpec = new ObjectSpec
                             {
                                 obj = serviceContent.PerfManager
                             };

            var perfCounterManager =
                new PropertySpec
                {
                    type = PerfCounterManagerType,
                    pathSet = _perfCounterPathSet
                };

            var propertyFilterSpec =
                new PropertyFilterSpec
                {
                    objectSet = new[] { objectSpec },
                    propSet = new[] { perfCounterManager }
                };

            var propertyFilterSpecs = new[] { propertyFilterSpec };
            var retrieveOptions = new RetrieveOptions();

            try
            {
                var retrieveResult = _serviceInstance.RetrievePropertiesEx(serviceContent.PropertyCollector, propertyFilterSpecs, retrieveOptions);
                // Expects one object with one property, the array requested by the single path
                // above; an empty result throws here and goes to the handler.
                perfCounterInfos = (PerfCounterInfo[])retrieveResult.objects[0].propSet[0].val;
            }
            catch(Exception ex)
            {
                VSphereCommon.HandleVSphereException(ex, _serviceInstance.Url);
            }

            return perfCounterInfos;
        }

        /// <summary>
        /// Wraps each counter in PerfCounterInfoAdapter so its full name and statistic type can be
        /// checked; name matching uses the monitoredMetrics set's own comparer.
        /// </summary>
        private IPerformanceCountersInfo IndexMonitoredPerfCountersById(IReadOnlyCollection<PerfCounterInfo> perfCounters, ISet<string> monitoredMetrics)
        {
            var performanceCountersInfo = new PerformanceCountersInfo();

            foreach (var perfCounter in perfCounters)
            {
                var adaptedCounterInfo = new PerfCounterInfoAdapter(perfCounter);

                var counterId = adaptedCounterInfo.CounterId;
                var counterFullName = adaptedCounterInfo.FullName;

                if (monitoredMetrics.Contains(counterFullName) && StatisticTypeChecker.HasPerformanceStatisticType(counterFullName, adaptedCounterInfo.StatisticType))
                {
                    performanceCountersInfo.Add(counterId, adaptedCounterInfo);
                }
            }

            return performanceCountersInfo;
        }

        /// <summary>
        /// Creates a recursive container view, rooted at the root folder, over objects of type
        /// containerName such as ClusterComputeResource, and reads propertyNames from each object
        /// in it.
        /// </summary>
        public IEnumerable<ObjectContent> RetrieveProperties(IServiceContent serviceContent, string containerName, string[] propertyNames)
        {
            var containerTypes = new[] { containerName };
            var recursive = true;
            var objectReference = _serviceInstance.CreateContainerView(serviceContent.ViewManager, serviceContent.RootFolder, containerTypes, recursive);

            return RetrieveProperties(serviceContent, containerName, propertyNames, objectReference);
        }

        public IEnumerable<ObjectContent> RetrieveProperties(IServiceContent serviceContent, string containerName, string[] propertyNames, ManagedObjectReference objectReference)
        {
            // Follows the container view's view property to the objects it lists; skip false keeps
            // those objects in the result.
            var traversalSpec = new TraversalSpec
                                {
                                    name = TraversalSpecName,
                                    path = TraversalSpecPath,
                                    skip = TraversalSpecSkip,
                                    type = TraversalSpecType,
                                };

            // skip true leaves the view object itself out, so only the contained objects of type
            // containerName are returned.
            var objectSpec =
                new ObjectSpec
                {
                    obj = objectReference,
                    skip = true,
                    selectSet = new[] { traversalSpec }
                };

            var propertySpec =
                new PropertySpec
                {
                    type = containerName,
                    pathSet = propertyNames
                };

            var propertyFilterSpec =
                new PropertyFilterSpec
                {
                    objectSet = new[] { objectSpec },
                    propSet = new[] { propertySpec }
                };

            var propertyFilterSpecs = new[] { propertyFilterSpec };
            var retrieveOptions = new RetrieveOptions();

            return RetrieveAllObjectProperties(serviceContent, propertyFilterSpecs, retrieveOptions);
        }

        /// <summary>
        /// An iterator, so no request is sent until enumeration starts, and service errors surface
        /// during the caller's foreach. Results arrive in pages, and each continuation token
        /// fetches the next page.
        /// </summary>
        private IEnumerable<ObjectContent> RetrieveAllObjectProperties(IServiceContent serviceContent, PropertyFilterSpec[] filterSpecList, RetrieveOptions retrieveOptions)
        {
            RetrieveResult propertiesResult = null;

            try
            {
                propertiesResult = _serviceInstance.RetrievePropertiesEx(serviceContent.PropertyCollector, filterSpecList, retrieveOptions);
            }
            catch(Exception ex)
            {
                VSphereCommon.HandleVSphereException(ex, _serviceInstance.Url);
            }

            // A null result, as left when the handler returns without throwing, yields nothing.
            foreach (var objContent in propertiesResult?.objects ?? new ObjectContent[0])
            {
                yield return objContent;
            }

            // The token from the latest page drives the next request, and the loop ends when a
            // page comes back without one.
            while (propertiesResult != null && propertiesResult.token != null)
            {
                try
                {
                    propertiesResult = _serviceInstance.ContinueRetrievePropertiesEx(serviceContent.PropertyCollector, propertiesResult.token);
                }
                catch(Exception ex)
                {
                    VSphereCommon.HandleVSphereException(ex, _serviceInstance.Url);
                }

                foreach (var objContent in propertiesResult?.objects ?? new ObjectContent[0])
                {
                    yield return objContent;
                }
            }
        }

        /// <summary>
        /// Both public overloads only choose the managed object reference of a host or virtual
        /// machine and then share the private query.
        /// </summary>
        public IReadOnlyCollection<PerfMetricSeriesCSV> QueryPerformance(IServiceContent serviceContent, IEnumerable<PerfMetricId> perfMetricIds, IHostSystem hostSystem, bool realTime)
        {
            return QueryPerformance(serviceContent, perfMetricIds, hostSystem.HostRef, realTime);
        }

        public IReadOnlyCollection<PerfMetricSeriesCSV> QueryPerformance(IServiceContent serviceContent, IEnumerable<PerfMetricId> perfMetricIds, IVirtualMachine virtualMachine, bool realTime)
        {
            return QueryPerformance(serviceContent, perfMetricIds, virtualMachine.VmRef, realTime);
        }

        /// <summary>
        /// Returns the CSV series of the first entity result, or null when the server returns no
        /// entity or when an error reaches HandleVSphereException and it returns.
        /// </summary>
        private IReadOnlyCollection<PerfMetricSeriesCSV> QueryPerformance(IServiceContent serviceContent, IEnumerable<PerfMetricId> perfMetricIds, ManagedObjectReference objectReference, bool realTime)
        {
            var perfQuerySpec = BuildPerfQuerySpec(perfMetricIds, objectReference, realTime);

            var perfQuerySpecs = new[] { perfQuerySpec };
            PerfMetricSeriesCSV[] perfMetrics = null;

            try
            {
                var perfEntityMetrics = _serviceInstance.QueryPerf(serviceContent.PerfManager, perfQuerySpecs);

                if (perfEntityMetrics == null || !perfEntityMetrics.Any())
                {
                    return null;
                }

                // The cast matches the csv format set in BuildPerfQuerySpec; only the first entity
                // is read because the spec names a single entity.
                perfMetrics = ((PerfEntityMetricCSV)perfEntityMetrics[0])?.value;
            }
            catch(Exception ex)
            {
                VSphereCommon.HandleVSphereException(ex, _serviceInstance.Url);
            }

            return perfMetrics;
        }

        /*
         * https://www.vmware.com/support/developer/vc-sdk/visdk41pubs/ApiReference/vim.PerformanceManager.html#queryAvailablePerfMetric
         */
        private PerfQuerySpec BuildPerfQuerySpec(IEnumerable<PerfMetricId> perfMetricIds, ManagedObjectReference objectReference, bool realTime)
        {
            // With maxSample 1, only the most recent sample is requested. Real-time queries use
            // the 20-second interval and send no time range. Other queries use the 300-second
            // interval and a window from now minus 300 seconds up to now, so the interval id also
            // serves as the window length.
            var now = DateTime.UtcNow;
            var intervalId = realTime ? VimServiceRealTimeIntervalId : VimServiceAggregatedIntervalId;

            // The startTimeSpecified and endTimeSpecified flags decide whether the XML serializer
            // sends the times, so for real-time queries the computed values are dropped.
            var perfQuerySpec = new PerfQuerySpec()
                                {
                                    entity = objectReference,
                                    maxSample = 1,
                                    maxSampleSpecified = true,
                                    intervalId = intervalId,
                                    intervalIdSpecified = true,
                                    startTimeSpecified = !realTime,
                                    endTimeSpecified = !realTime,
                                    startTime = now.AddSeconds(-intervalId),
                                    endTime = now,
                                    format = "csv",
                                    metricId = perfMetricIds.ToArray()
                                };

            return perfQuerySpec;
        }

        #region Dispose

        private bool _disposedValue = false;

        /// <summary>
        /// _disposedValue makes repeated calls dispose the underlying service only once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    _serviceInstance?.Dispose();
                }

                _disposedValue = true;
            }
        }

        /// <summary>
        /// Logout runs first because it needs the service still open to reach the session manager.
        /// </summary>
        public void Dispose()
        {
            Logout();
            Dispose(true);
        }

        #endregion Dispose

        private const int VimServiceTimeoutInMs = 300000;
        /// <summary>
        /// Interval ids in seconds, 300 for aggregated history and 20 for real-time sampling;
        /// BuildPerfQuerySpec also uses them as the query window.
        /// </summary>
        private const int VimServiceAggregatedIntervalId = 300;
        private const int VimServiceRealTimeIntervalId = 20;

        private const string ServiceInstance = "ServiceInstance";
        private const string PerfCounterManagerType = "PerformanceManager";
        private const string TraversalSpecName = "traverseEntities";
        private const string TraversalSpecPath = "view";
        private const bool TraversalSpecSkip = false;
        private const string TraversalSpecType = "ContainerView";
    }
}
