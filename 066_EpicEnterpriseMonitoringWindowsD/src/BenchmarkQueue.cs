using System;
using System.Collections.Generic;
using System.Linq;
using Epic.EnterpriseMonitoring.WindowsDataProvider.Configuration;

namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    /// <summary>
    /// Keeps benchmarks ordered by Benchmark's own comparison so index 0 is always the next to run;
    /// every mutation re-sorts, and members that read index 0 throw on an empty queue.
    /// </summary>
    public class BenchmarkQueue
    {
        List<Benchmark> _priorityQ; //sorted list

        public BenchmarkQueue()
        {
            _priorityQ = new List<Benchmark>();
        }

        /// <summary>
        /// Take the Benchmark with the earliest NextTimeToRun, and push it to the back of the queue by
        /// setting its NextTimeToRun to now+Interval
        /// </summary>
        public void Reschedule()
        {
            int minutesToWait = _priorityQ[0].Interval; //interval in time
            _priorityQ[0].NextTimeToRun = DateTime.Now.AddMinutes(minutesToWait);
            // Re-sorting is required because index 0 just moved later; without it NextBenchmark
            // would keep returning the same item.
            _priorityQ.Sort();
        }

        /// <summary>
        /// Add a benchmark to the queue, with it being run immediately if the delay is 0 (which it is by default)
        /// If you pass in a delay, it'll be run delayToRun many minutes after now
        /// </summary>
        /// <param name="benchmark"></param>
        /// <param name="delayToRun"></param>
        public void Add(Benchmark benchmark, int delayToRun = 0)
        {
            int minutesToWait = delayToRun;
            benchmark.NextTimeToRun = DateTime.Now.AddMinutes(minutesToWait);
            _priorityQ.Add(benchmark);
            // Sorting after each insert keeps index 0 as the earliest; with delay 0 the new item
            // is due now.
            _priorityQ.Sort();
        }

        public DateTime NextBenchmarkTime{
            get { return _priorityQ[0].NextTimeToRun; }
        }

        public Benchmark NextBenchmark
        {
            get { return _priorityQ[0]; }
        }

        public int Count
        {
            get { return _priorityQ.Count();}
        }
    }
}
