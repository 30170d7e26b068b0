using System;
using System.Threading;
using System.Threading.Tasks;
using Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring;

namespace Epic.Release.Monitoring
{
    /// <summary>
    /// This class is responsible for collecting and sending Citrix startup monitoring data.
    /// </summary>
    internal class CitrixStartupMonitoringDataProvider : IMonitoringDataProvider
    {
        /// <summary>
        /// One handler is shared with the other providers built by MonitoringDataProvider. Its
        /// change flags are static, so an Update from any instance forces re-initialization here.
        /// </summary>
        private readonly MonitoringConfigurationHandler _configurationHandler;

        /// <summary>
        /// Initializes a new instance of the <see cref="CitrixStartupMonitoringDataProvider"/> class.
        /// </summary>
        /// <param name="configurationHandler">The monitoring configuration handler.</param>
        public CitrixStartupMonitoringDataProvider(MonitoringConfigurationHandler configurationHandler)
        {
            _configurationHandler = configurationHandler ?? throw new ArgumentNullException(nameof(configurationHandler));
        }

        /// <summary>
        /// Initializes the Citrix startup data provider and starts the long-running task to collect and send data.
        /// </summary>
        /// <param name="systemPulseReporter">The system pulse reporter.</param>
        /// <param name="cancellationToken">The cancellation token to stop the task.</param>
        async Task IMonitoringDataProvider.CollectAndSendDataAsync(ISystemPulseReporter systemPulseReporter, CancellationToken cancellationToken)
        {
            // Returns false both when initialization failed and when Citrix startup collection is
            // disabled in the config. In both cases nothing is started or polled.
            var dataProviderIsInitialized = _configurationHandler.InitializeCitrixStartupDataProvider(systemPulseReporter.DataFilerConnectionManager);
            if (!dataProviderIsInitialized)
            {
                return;
            }

            // This only starts collection. The loop below keeps the task alive until the provider
            // reports it has stopped.
            CitrixStartupSatDataProvider.CollectAndSendCitrixStartupData();

            // With the default constants, the first status check comes 15 seconds after start and
            // later checks every 10 seconds. Cancellation during either delay throws
            // OperationCanceledException, which MonitoringDataProvider swallows.
            await Task.Delay(MonitoringConstants.WaitTimeForFirstStatusCheck, cancellationToken).ConfigureAwait(false);
            while (CitrixStartupSatDataProvider.IsRunning())
            {
                cancellationToken.ThrowIfCancellationRequested();
                await Task.Delay(MonitoringConstants.WaitTimeBetweenStatusCheck, cancellationToken).ConfigureAwait(false);
            }
        }
    }
}
