using System;
using System.Threading;
using System.Threading.Tasks;
using Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring;

namespace Epic.Release.Monitoring
{
    /// <summary>
    /// This class is responsible for collecting and sending service status metrics.
    /// </summary>
    internal class ServiceStatusMonitoringDataProvider : IMonitoringDataProvider
    {
        private readonly MonitoringConfigurationHandler _configurationHandler;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceStatusMonitoringDataProvider"/> class.
        /// </summary>
        /// <param name="configurationHandler">The monitoring configuration handler.</param>
        public ServiceStatusMonitoringDataProvider(MonitoringConfigurationHandler configurationHandler)
        {
            _configurationHandler = configurationHandler ?? throw new ArgumentNullException(nameof(configurationHandler));
        }

        /// <summary>
        /// Initializes the service status data provider and starts the long-running task to collect and send data.
        /// </summary>
        /// <param name="systemPulseReporter">The system pulse reporter.</param>
        /// <param name="cancellationToken">The cancellation token to stop the task.</param>
        async Task IMonitoringDataProvider.CollectAndSendDataAsync(
            ISystemPulseReporter systemPulseReporter,
            CancellationToken cancellationToken)
        {
            // False here means the service configuration is unchanged since the last
            // initialization, not that initialization failed.
            var dataProviderIsInitialized = _configurationHandler.InitializeServiceStatusDataProvider(systemPulseReporter.DataFilerConnectionManager);
            if (!dataProviderIsInitialized)
            {
                // Initialization is skipped when nothing changed, so a status collection is
                // triggered directly.
                ServicesStatusrDataProvider.CollectAndSendStatus();
            }

            // Polls until the service status provider stops. Cancellation during a delay throws
            // OperationCanceledException.
            await Task.Delay(MonitoringConstants.WaitTimeForFirstStatusCheck, cancellationToken).ConfigureAwait(false);
            while (ServicesStatusrDataProvider.IsRunning())
            {
                cancellationToken.ThrowIfCancellationRequested();
                await Task.Delay(MonitoringConstants.WaitTimeBetweenStatusCheck, cancellationToken).ConfigureAwait(false);
            }
        }
    }
}
