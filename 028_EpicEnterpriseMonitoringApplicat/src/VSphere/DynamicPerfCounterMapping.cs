/*
 * Provides two ways to turn sixteen metric keys such as "cpu.usage.average" into performance
 * counter ids, and counter ids into unit names. DynamicPerfCounterMapping builds both tables from
 * the counters a server reports: for each key it finds the counter whose name, group, unit, rollup
 * and statistic type all equal a fixed set of criteria. PerfCounterMapping holds the same sixteen
 * keys with fixed ids and short unit names and needs no server data. Both expose CounterIds and
 * UnitTypesByCounterId with the same dictionary shapes, and a key with no match in the server's
 * list is simply absent from the dynamic tables.
 */
using System;
using System.Collections.Generic;
using Epic.EnterpriseMonitoring.ApplicationLogic.VSphere.VIJsonApi;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    /// <summary>
    /// Built from the counter list a server reports, so its ids are that server's counter keys; it
    /// can only be constructed once that list has been queried.
    /// </summary>
    internal class DynamicPerfCounterMapping
    {
        /// <summary>
        /// Maps a metric key to the Key of the matching server counter and holds only keys that
        /// found a match.
        /// </summary>
        private readonly Dictionary<string, int> _counterIds;
        /// <summary>
        /// Maps a counter id to that counter's UnitInfoKey, for example "percent" or "kiloBytes",
        /// and is filled for each matched counter.
        /// </summary>
        private readonly Dictionary<int, string> _unitTypesByCounterId;
        /// <summary>
        /// Match rules, given in constructor order: name, group, unit, rollup and statistic type.
        /// For "cpu.usage.average", a counter must report name "usage", group "cpu", unit
        /// "percent", rollup "average" and stats "rate" to be chosen. The dictionary key is only
        /// the lookup name that callers use and is never compared with the counter's fields, so a
        /// key and its criteria need not use the same words. As a field initializer it is filled
        /// before the constructor body runs, and BuildMapping depends on that.
        /// </summary>
        private readonly Dictionary<string, MetricCriteria> _metricCriteria = new Dictionary<string, MetricCriteria> {
            { "cpu.usage.average", new MetricCriteria ("usage", "cpu", "percent", "average", "rate")},
            { "mem.granted.average", new MetricCriteria ("granted", "mem", "kiloBytes", "average", "absolute")},
            { "mem.swaptarget.average", new MetricCriteria ("swaptarget", "mem", "kiloBytes", "average", "absolute")},
            { "mem.swapoutRate.average", new MetricCriteria ("swapoutRate", "mem", "kiloBytesPerSecond", "average", "rate")},
            { "mem.vmmemctltarget.average", new MetricCriteria ("vmmemctltarget", "mem", "kiloBytes", "average", "absolute")},
            { "cpu.costop.summation", new MetricCriteria ("costop", "cpu", "millisecond", "summation", "delta")},
            { "cpu.latency.average", new MetricCriteria ("latency", "cpu", "percent", "average", "rate")},
            { "cpu.readiness.average", new MetricCriteria ("readiness", "cpu", "percent", "average", "rate")},
            { "cpu.utilization.average", new MetricCriteria ("utilization", "cpu", "percent", "average", "rate")},
            { "cpu.coreUtilization.average", new MetricCriteria ("coreUtilization", "cpu", "percent", "average", "rate")},
            { "mem.latency.average", new MetricCriteria ("latency", "mem", "percent", "average", "absolute")},
            { "mem.consumed.average", new MetricCriteria ("consumed", "mem", "kiloBytes", "average", "absolute")},
            { "disk.maxQueueDepth.average", new MetricCriteria ("maxQueueDepth", "disk", "number", "average", "absolute")},
            { "disk.totalLatency.average", new MetricCriteria ("maxTotalLatency", "disk", "millisecond", "latest", "absolute")},
            { "disk.totalReadLatency.average", new MetricCriteria ("totalReadLatency", "storageAdapter", "millisecond", "average", "absolute")},
            { "disk.totalWriteLatency.average", new MetricCriteria ("totalWriteLatency", "storageAdapter", "millisecond", "average", "absolute")}
        };

        /// <summary>
        /// Builds both tables once, at construction, and they never change afterwards; an empty
        /// counter collection gives two empty maps.
        /// </summary>
        public DynamicPerfCounterMapping(IReadOnlyCollection<PerfCounterInfo> perfCounters)
        {
            // A null list throws ArgumentNullException before any map is created.
            if (perfCounters == null)
            {
                throw new ArgumentNullException("perfCounters");
            }

            // Both maps must exist before BuildMapping writes into them.
            _counterIds = new Dictionary<string, int> ();
            _unitTypesByCounterId = new Dictionary<int, string> ();

            // Fills the maps in place; after this call no member writes to them again.
            BuildMapping (perfCounters);
        }

        /// <summary>
        /// Read-only view of the private map with the same shape as PerfCounterMapping.CounterIds,
        /// so callers can use either source.
        /// </summary>
        public IReadOnlyDictionary<string, int> CounterIds => _counterIds;

        /// <summary>
        /// Unit lookup keyed by counter id; an id appears here exactly when some key in CounterIds
        /// maps to it, because both maps are written together.
        /// </summary>
        public IReadOnlyDictionary<int, string> UnitTypesByCounterId => _unitTypesByCounterId;

        /// <summary>
        /// For every criteria entry, scans the whole counter collection in order and takes the
        /// first counter that is equal on all five fields, so the collection is walked sixteen
        /// times. With 800 counters, up to 16 × 800 = 12,800 comparisons run. Keys without a match
        /// are skipped rather than given a default id.
        /// </summary>
        private void BuildMapping(IReadOnlyCollection<PerfCounterInfo> perfCounters)
        {
            // Each key is handled independently, so the enumeration order of the criteria does not
            // change the result.
            foreach (var kvp in _metricCriteria)
            {
                var key = kvp.Key;
                var criteria = kvp.Value;
                // Reset for each key so that a previous key's match never carries over.
                PerfCounterInfo match = null;

                foreach (var counter in perfCounters)
                {
                    // All five comparisons are ordinal, case-sensitive string equality, so a
                    // counter reporting "Percent" instead of "percent" does not match.
                    if (counter.NameInfoKey == criteria.NameInfoKey &&
                        counter.GroupInfoKey == criteria.GroupInfoKey &&
                        counter.UnitInfoKey == criteria.UnitInfoKey &&
                        counter.RollupType == criteria.RollupType &&
                        counter.StatsType == criteria.StatsType)
                    {
                        match = counter;
                        // Stopping at the first hit means a later counter with the same five
                        // values is ignored.
                        break;
                    }
                }

                // A key with no matching counter adds nothing, so readers of CounterIds have to
                // use TryGetValue or ContainsKey rather than assume all sixteen keys are present.
                if (match != null)
                {
                    _counterIds[key] = match.Key;
                    // If two keys match the same counter, the indexer writes the same unit again
                    // instead of throwing as Add would.
                    _unitTypesByCounterId[match.Key] = match.UnitInfoKey;
                }
            }
        }
    }

    /// <summary>
    /// Fixed tables that need no server query. CounterIds gives each of the sixteen keys a set id,
    /// and UnitTypesByCounterId gives each of those ids a short unit name.
    /// </summary>
    internal static class PerfCounterMapping
    {
        /// <summary>
        /// Every id listed here appears once as a key in UnitTypesByCounterId, so looking up a key
        /// here and then its id there always succeeds; for example, "cpu.costop.summation" gives
        /// 414, which maps to "ms".
        /// </summary>
        public static readonly IReadOnlyDictionary<string, int> CounterIds = new Dictionary<string, int>
                                                                             {
                                                                                 {
                                                                                     "cpu.costop.summation", 414
                                                                                 },
                                                                                 {
                                                                                     "cpu.latency.average", 411
                                                                                 },
                                                                                 {
                                                                                     "cpu.readiness.average", 816
                                                                                 },
                                                                                 {
                                                                                     "cpu.usage.average", 2
                                                                                 },
                                                                                 {
                                                                                     "cpu.utilization.average", 403
                                                                                 },
                                                                                 {
                                                                                     "cpu.coreUtilization.average", 407
                                                                                 },
                                                                                 {
                                                                                     "mem.latency.average", 817
                                                                                 },
                                                                                 {
                                                                                     "mem.swapoutRate.average", 86
                                                                                 },
                                                                                 {
                                                                                     "mem.granted.average", 29
                                                                                 },
                                                                                 {
                                                                                     "mem.consumed.average", 98
                                                                                 },
                                                                                 {
                                                                                     "disk.maxQueueDepth.average", 466
                                                                                 },
                                                                                 {
                                                                                     "disk.totalLatency.average", 133
                                                                                 },
                                                                                 {
                                                                                     "disk.totalReadLatency.average",
                                                                                     166
                                                                                 },
                                                                                 {
                                                                                     "disk.totalWriteLatency.average",
                                                                                     167
                                                                                 },
                                                                                 {
                                                                                     "mem.vmmemctltarget.average", 94
                                                                                 },
                                                                                 {
                                                                                     "mem.swaptarget.average", 74
                                                                                 }
                                                                             };

        /// <summary>
        /// Units use short names such as "ms", "KB", "KBps", "num" and "percent", whereas the
        /// dynamic table stores the counter's UnitInfoKey, such as "millisecond" or "kiloBytes".
        /// </summary>
        public static readonly IReadOnlyDictionary<int, string> UnitTypesByCounterId = new Dictionary<int, string>
                                                                                       {
                                                                                           {
                                                                                               133, "ms"
                                                                                           },
                                                                                           {
                                                                                               166, "ms"
                                                                                           },
                                                                                           {
                                                                                               167, "ms"
                                                                                           },
                                                                                           {
                                                                                               414, "ms"
                                                                                           },
                                                                                           {
                                                                                               466, "num"
                                                                                           },
                                                                                           {
                                                                                               86, "KBps"
                                                                                           },
                                                                                           {
                                                                                               29, "KB"
                                                                                           },
                                                                                           {
                                                                                               98, "KB"
                                                                                           },
                                                                                           {
                                                                                               74, "KB"
                                                                                           },
                                                                                           {
                                                                                               94, "KB"
                                                                                           },
                                                                                           {
                                                                                               816, "percent"
                                                                                           },
                                                                                           {
                                                                                               817, "percent"
                                                                                           },
                                                                                           {
                                                                                               2, "percent"
                                                                                           },
                                                                                           {
                                                                                               403, "percent"
                                                                                           },
                                                                                           {
                                                                                               407, "percent"
                                                                                           },
                                                                                           {
                                                                                               411, "percent"
                                                                                           }
                                                                                       };
    }
}
