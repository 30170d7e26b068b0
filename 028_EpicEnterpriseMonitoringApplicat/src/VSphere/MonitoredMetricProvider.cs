/*
 * Turns attribute ids into the vSphere metrics needed to report them. It merges each attribute's
 * metric list from MetricsByAttrId into one MonitoredMetrics, then adds the host and VM properties
 * those metrics depend on.
 */
using System;
using System.Collections.Generic;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    internal class MonitoredMetricProvider : IMonitoredMetricProvider
    {
        public IMonitoredMetrics GetMetricsFromAttributeIds(IEnumerable<Attributes> attributeIds)
        {
            var monitoredMetrics = new MonitoredMetrics();
            // A null input returns an empty result, without even the host name.
            if (attributeIds == null)
            {
                return monitoredMetrics;
            }

            foreach (var attributeId in attributeIds)
            {
                IReadOnlyList<IVSphereMetric> vSphereMetrics;
                if (!MetricsByAttrId.Mapping.TryGetValue(attributeId, out vSphereMetrics))
                {
                    // An id with no entry in MetricsByAttrId stops the whole call; metrics already
                    // merged for earlier ids are discarded.
                    throw new Exception($"Attribute: {attributeId} has no defined vSphere metrics");
                }

                monitoredMetrics.Add(vSphereMetrics);
            }

            // These attributes will be included with host system collection(this is a shortcut, to access them without additional query)
            monitoredMetrics.HostMetrics.Add("name");

            // Only when some VM property or VM performance metric is wanted does the host also
            // fetch its "vm" list and each VM its power state.
            if (monitoredMetrics.VmMetrics.Count > 0
                || monitoredMetrics.VmPerfMetrics.Count > 0)
            {
                monitoredMetrics.HostMetrics.Add("vm");
                monitoredMetrics.VmMetrics.Add("runtime.powerState");
            }

            return monitoredMetrics;
        }
    }
}
