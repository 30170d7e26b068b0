/*
 * Carries the settings a performance-counter monitor starts with: connections, logger, paths, SQL
 * instance name, a thread limit, and a default polling interval that is clamped and rounded when
 * set.
 */
namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    using Epic.EnterpriseMonitoring.ApplicationData;
    using Epic.EnterpriseMonitoring.ApplicationLogic;
    using System;

    /// <summary>
    /// Input settings for monitoring performance counters.
    /// </summary>
    public class PerformanceDataProviderInput
    {
        private decimal _defaultInterval;
        public DataFilerConnectionManager DataFilerConnections { get; set; }

        /// <summary>
        /// Default performance counter metric polling interval
        /// </summary>
        public decimal DefaultInterval
        {
            get => _defaultInterval;
            // Values below 0.01 become 0.01 and are rounded to CollectionIntervalRoundDecimals
            // places as they are set, with midpoints to even: 0.004 becomes 0.01 and 2.345 becomes
            // 2.34. Changing the decimals later does not re-round a stored value.
            set => _defaultInterval = Math.Round(Math.Max(value, 1 / 100m), CollectionIntervalRoundDecimals);
        }

        public ILogger EventLogger { get; set; }

        public string ApplicationPath { get; set; } = string.Empty;

        public string ComputeDeltaRecentDataPath { get; set; } = string.Empty;

        public int CollectionIntervalRoundDecimals { get; set; } = 2;

        public string SQLInstanceName { get; set; }

        public int MaximumAvailableThreads { get; set; } = 200;
    }
}
