/*
 * Tells whether a counter's statistic type is the one expected for its name. cpu.costop.summation
 * must be delta. The CPU rate counters and mem.swapoutRate.average must be rate. The memory, disk
 * and NUMA names must be absolute. For example, ("mem.granted.average", absolute) gives true and
 * ("mem.granted.average", rate) gives false.
 */
using Vim25Api;
using static Vim25Api.PerfStatsType;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    internal class StatisticTypeChecker
    {
        public static bool HasPerformanceStatisticType(string counterName, PerfStatsType perfStatsType)
        {
            // String switch cases use ordinal, case-sensitive equality, so a name differing only
            // in letter case matches nothing.
            switch (counterName)
            {
                case "cpu.costop.summation":
                    return perfStatsType == delta;

                case "cpu.latency.average":
                case "cpu.readiness.average":
                case "cpu.usage.average":
                case "cpu.utilization.average":
                case "mem.swapoutRate.average":
                case "cpu.coreUtilization.average":
                    return perfStatsType == rate;

                case "mem.consumed.average":
                case "mem.latency.average":
                case "mem.granted.average":
                case "disk.maxQueueDepth.average":
                case "mem.vmmemctltarget.average":
                case "hardware.numaInfo.numNodes":
                case "disk.totalLatency.average":
                case "disk.totalReadLatency.average":
                case "disk.totalWriteLatency.average":
                case "mem.swaptarget.average":
                    return perfStatsType == absolute;
            }

            // Reached for any name not listed above, regardless of the statistic type passed in.
            return false;
        }
    }
}
