/*
 * Collects the vSphere property and counter names that need to be fetched, split by level into
 * four string sets. Add walks the given metrics and puts each Name into the set matching its
 * Level. Because the sets are HashSets, a name required by several attributes is stored once, for
 * example hardware.memorySize requested by both PctMemGranted and MemorySize.
 */
using System;
using System.Collections.Generic;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    internal class MonitoredMetrics : IMonitoredMetrics
    {
        /// <summary>
        /// The sets start empty and only grow through Add or through callers using the exposed ISet
        /// references directly.
        /// </summary>
        public MonitoredMetrics()
        {
            HostMetrics = new HashSet<string>();
            HostPerfMetrics = new HashSet<string>();
            VmMetrics = new HashSet<string>();
            VmPerfMetrics = new HashSet<string>();
        }

        public ISet<string> HostMetrics { get; }

        public ISet<string> HostPerfMetrics { get; }

        public ISet<string> VmMetrics { get; }

        public ISet<string> VmPerfMetrics { get; }

        public void Add(IEnumerable<IVSphereMetric> metricsRequired)
        {
            foreach (var metric in metricsRequired)
            {
                switch (metric.Level)
                {
                    case MetricLevel.Host:
                        HostMetrics.Add(metric.Name);
                        break;
                    case MetricLevel.HostPerformance:
                        HostPerfMetrics.Add(metric.Name);
                        break;
                    case MetricLevel.VirtualMachine:
                        VmMetrics.Add(metric.Name);
                        break;
                    case MetricLevel.VmPerformance:
                        VmPerfMetrics.Add(metric.Name);
                        break;
                    default:
                        // Metrics earlier in the same sequence have already been added to their
                        // sets when this throws, so a failed call can leave the sets partly
                        // filled.
                        throw new Exception(string.Format("Metric level {0} is not supported.", metric.Level));
                }
            }
        }
    }
}
