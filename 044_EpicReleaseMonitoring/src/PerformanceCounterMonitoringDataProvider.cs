using System;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using WindowsMonitoring = Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring;

namespace Epic.Release.Monitoring
{
    /// <summary>
    /// This class is responsible for collecting and sending performance counter metrics.
    /// </summary>
    internal class PerformanceCounterMonitoringDataProvider : IMonitoringDataProvider
    {
        private readonly Epic.EnterpriseMonitoring.ILogger _logger;
        private readonly MonitoringConfigurationHandler _configurationHandler;

        /// <summary>
        /// Initializes a new instance of the <see cref="PerformanceCounterMonitoringDataProvider"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if the <paramref name="configurationHandler" /> is null/>.
        /// </exception>
        public PerformanceCounterMonitoringDataProvider(ILogger logger, MonitoringConfigurationHandler configurationHandler)
        {
            _configurationHandler = configurationHandler ?? throw new ArgumentNullException(nameof(configurationHandler));
            // No null check here, but the MonitoringEventLogger constructor throws
            // ArgumentNullException for a null logger.
            _logger = new MonitoringEventLogger(logger);
        }

        /// <summary>
        /// Initializes the performance counter data provider and starts the long-running task to collect and send data.
        /// </summary>
        /// <param name="systemPulseReporter">The system pulse reporter.</param>
        /// <param name="cancellationToken">The cancellation token to stop the task.</param>
        async Task IMonitoringDataProvider.CollectAndSendDataAsync(ISystemPulseReporter systemPulseReporter, CancellationToken cancellationToken)
        {
            // False here means the configuration is unchanged since the last initialization, not
            // that initialization failed.
            var dataProviderIsInitialized = _configurationHandler.InitializePerformanceDataProvider(systemPulseReporter.DataFilerConnectionManager, _logger);
            if (!dataProviderIsInitialized)
            {
                // Initialization is skipped when nothing changed, so collection is triggered
                // directly in that case.
                WindowsMonitoring.PerformanceCounterDataProvider.CollectAndSendMetrics();
            }

            // Polls until the performance counter provider stops. Cancellation during a delay
            // throws OperationCanceledException.
            await Task.Delay(MonitoringConstants.WaitTimeForFirstStatusCheck, cancellationToken).ConfigureAwait(false);
            while (WindowsMonitoring.PerformanceCounterDataProvider.IsRunning())
            {
                cancellationToken.ThrowIfCancellationRequested();
                await Task.Delay(MonitoringConstants.WaitTimeBetweenStatusCheck, cancellationToken).ConfigureAwait(false);
            }
        }
    }
}
