/*
 * Usage monitor settings: the inherited Timeout plus the performance counter definitions to watch,
 * each of which becomes its own monitor.
 */
using System.Collections.Generic;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Lifecycle
{
    public class PerformanceCounterMonitorConfiguration :
        TimeoutConfiguration, IPerformanceCounterMonitorConfiguration
    {
        public IReadOnlyCollection<IPerformanceCounterDefinition> CounterDefinitions { get; set; }
    }
}
