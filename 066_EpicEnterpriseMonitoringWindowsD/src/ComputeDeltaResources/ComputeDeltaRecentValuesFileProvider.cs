namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring.ComputeDeltaResources
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// The recent values of the counters of one host and metric type (those that compute deltas),
    /// as kept between runs.
    /// </summary>
    [Serializable]
    public class Counter
    {
        public List<CounterValue> PerformanceCounters { get; set; } = new List<CounterValue>();
    }

    /// <summary>The last value read from a performance counter and when it was read.</summary>
    [Serializable]
    public class CounterValue
    {
        public string CategoryName { get; set; }

        public string CounterName { get; set; }

        public string InstanceName { get; set; }

        public double? RecentValue { get; set; }

        public DateTime LastUpdated { get; set; }

        public bool IsEquivalentPerformanceCounter(PerformanceCounter counter)
        {
            return counter != null
                   && string.Equals(CategoryName, counter.CategoryName, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(CounterName, counter.CounterName, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(InstanceName ?? string.Empty, counter.InstanceName ?? string.Empty, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Keeps the recent values of delta counters in files under a folder, one XML file for each
    /// host and metric type, so a restarted collector computes its first deltas from them.
    /// </summary>
    internal class ComputeDeltaRecentValuesFileProvider
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(Counter));
        private readonly string _folder;
        private readonly object _lock = new object();

        public ComputeDeltaRecentValuesFileProvider(string folder)
        {
            _folder = string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "ComputeDeltaRecentValues") : folder;
        }

        private string FileFor(string hostname, string metricTypeName)
        {
            var name = string.Concat((hostname + "_" + metricTypeName).Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
            return Path.Combine(_folder, name + ".xml");
        }

        /// <summary>The stored values, or null where none are stored or the file cannot be read.</summary>
        public Counter ReadRecentValuesForHostnameAndMetricType(string hostname, string metricTypeName)
        {
            var file = FileFor(hostname, metricTypeName);
            lock (_lock)
            {
                if (!File.Exists(file))
                {
                    return null;
                }
                try
                {
                    using (var stream = File.OpenRead(file))
                    {
                        return (Counter)Serializer.Deserialize(stream);
                    }
                }
                catch (InvalidOperationException)
                {
                    return null;
                }
            }
        }

        /// <summary>Replaces the stored values of the host and metric type with those of the counters.</summary>
        public void WriteCountersForHostnameAndMetricType(string hostname, string metricTypeName, List<PerformanceCounterInfo> counters, DateTime lastUpdated)
        {
            if (counters == null || counters.Count == 0)
            {
                return;
            }
            var record = new Counter
            {
                PerformanceCounters = counters.Select(c => new CounterValue
                {
                    CategoryName = c.PerformanceCounter.CategoryName,
                    CounterName = c.PerformanceCounter.CounterName,
                    InstanceName = c.PerformanceCounter.InstanceName,
                    RecentValue = c.RecentValue,
                    LastUpdated = lastUpdated,
                }).ToList()
            };
            lock (_lock)
            {
                Directory.CreateDirectory(_folder);
                using (var stream = File.Create(FileFor(hostname, metricTypeName)))
                {
                    Serializer.Serialize(stream, record);
                }
            }
        }
    }
}
