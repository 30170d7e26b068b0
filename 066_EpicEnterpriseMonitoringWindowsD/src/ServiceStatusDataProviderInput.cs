/*
 * Holds the Windows service status polling settings. The interval is kept at 0.01 minutes or more
 * and rounded to two places.
 */
namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    using System;
    using System.ServiceProcess;
    using Epic.EnterpriseMonitoring.ApplicationData;

    /// <summary>
    /// Input settings for monitoring the status of Windows Services.
    /// </summary>
    public class ServiceStatusDataProviderInput
    {
        private const decimal MinimumCollectionIntervalMinutes = (decimal).01;
        private decimal _collectionServiceStatusIntervalMinutes;

        public DataFilerConnectionManager DataFilerConnections { get; set; }

        /// <summary>
        /// Polling interval
        /// </summary>
        public decimal CollectionServiceStatusIntervalMinutes
        {
            get => _collectionServiceStatusIntervalMinutes;
            // Clamped then rounded with midpoints to even, so 0.005 becomes 0.01 and 1.555 becomes
            // 1.56.
            set => _collectionServiceStatusIntervalMinutes = Math.Round(Math.Max(value, MinimumCollectionIntervalMinutes), 2);
        }

        public string ApplicationPath { get; set; } = string.Empty;
    }
}
