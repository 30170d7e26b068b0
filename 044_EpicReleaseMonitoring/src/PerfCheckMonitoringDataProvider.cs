using System;
using System.Threading;
using System.Threading.Tasks;
using Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring;

namespace Epic.Release.Monitoring
{
    /// <summary>
    /// This class is responsible for collecting and sending perfcheck monitoring data.
    /// </summary>
    internal class PerfCheckMonitoringDataProvider : IMonitoringDataProvider
    {
        private readonly MonitoringConfigurationHandler _configurationHandler;

        /// <summary>
        /// Initializes a new instance of the <see cref="PerfCheckMonitoringDataProvider"/> class.
        /// </summary>
        /// <param name="configurationHandler">The monitoring configuration handler.</param>
        public PerfCheckMonitoringDataProvider(MonitoringConfigurationHandler configurationHandler)
        {
            _configurationHandler = configurationHandler ?? throw new ArgumentNullException(nameof(configurationHandler));
        }

        /// <summary>
        /// Initializes the perfcheck data provider and starts the long-running task to collect and send data.
        /// </summary>
        /// <param name="systemPulseReporter">The system pulse reporter.</param>
        /// <param name="cancellationToken">The cancellation token to stop the task.</param>
        async Task IMonitoringDataProvider.CollectAndSendDataAsync(ISystemPulseReporter systemPulseReporter, CancellationToken cancellationToken)
        {
            var dataProviderIsInitialized = _configurationHandler.InitializePerfCheckDataProvider(systemPulseReporter.DataFilerConnectionManager);
            if (!dataProviderIsInitialized)
            {
                return;
            }

            PerfCheckDataProvider.CollectAndSendPerfCheckData();

            await Task.Delay(MonitoringConstants.WaitTimeForFirstStatusCheck, cancellationToken).ConfigureAwait(false);
            while (PerfCheckDataProvider.IsRunning())
            {
                cancellationToken.ThrowIfCancellationRequested();
                await Task.Delay(MonitoringConstants.WaitTimeBetweenStatusCheck, cancellationToken).ConfigureAwait(false);
            }
        }
    }
}
