/*
 * Two small immutable data holders: one describes a performance counter from an id, a dotted full
 * name and a unit, and the other holds the five keys that a server-reported counter must match.
 */
using Vim25Api;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    internal class JsonPerfCounterInfo : IPerfCounterInfo
    {
        public JsonPerfCounterInfo(int counterId, string fullName, string unit)
        {
            CounterId = counterId;
            FullName = fullName;
            // GroupName is the text before the first dot, so "cpu.usage.average" gives "cpu";
            // fullName must not be null because it is split here.
            var groupArr = this.FullName.Split ('.');
            GroupName = groupArr.Length > 0 ? groupArr[0] : "unknown";
            // Always set to absolute, whichever counter is described.
            StatisticType = PerfStatsType.absolute;
            Unit = unit;
        }

        public int CounterId { get; }

        public string FullName { get; }

        public string GroupName { get; }

        public PerfStatsType StatisticType { get; }

        public string Unit { get; }
    }

    internal class MetricCriteria
    {
        public MetricCriteria(string nameInfoKey, string groupInfoKey, string unitInfoKey, string rollupType, string statsType )
        {
            NameInfoKey = nameInfoKey;
            GroupInfoKey = groupInfoKey;
            UnitInfoKey = unitInfoKey;
            RollupType = rollupType;
            StatsType = statsType;
        }

        public string NameInfoKey { get; }
        public string GroupInfoKey { get; }
        public string UnitInfoKey { get; }
        public string RollupType { get; }
        public string StatsType { get; }
    }
}
