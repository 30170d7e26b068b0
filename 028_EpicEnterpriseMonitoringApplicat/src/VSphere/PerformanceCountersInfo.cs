/*
 * Index of the performance counters chosen for collection, keyed by counter id; VimServiceAdapter
 * fills it and later turns CounterIds into metric ids.
 */
using System.Collections.Generic;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    internal class PerformanceCountersInfo : IPerformanceCountersInfo
    {
        public PerformanceCountersInfo()
        {
            _performanceCountersInfo = new Dictionary<int, IPerfCounterInfo>();
        }

        public IEnumerable<int> CounterIds
        {
            get
            {
                return _performanceCountersInfo.Keys;
            }
        }

        public void Add(int id, IPerfCounterInfo perfCounterInfo)
        {
            // Throws ArgumentException if the id is already present, so a counter list containing
            // a repeated id fails while being indexed.
            _performanceCountersInfo.Add(id, perfCounterInfo);
        }

        public bool TryGetInfo(int id, out IPerfCounterInfo perfCounterInfo)
        {
            return _performanceCountersInfo.TryGetValue(id, out perfCounterInfo);
        }

        private IDictionary<int, IPerfCounterInfo> _performanceCountersInfo;
    }
}
