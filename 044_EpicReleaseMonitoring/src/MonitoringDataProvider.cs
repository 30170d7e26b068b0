/*
 * Builds six monitoring data providers around one shared MonitoringConfigurationHandler and runs
 * them together against one System Pulse reporter. CollectAndSendMetricsAsync starts every
 * provider's CollectAndSendDataAsync at once and waits for all of them. Four of the providers poll
 * until their background collection stops or the token is cancelled. Failures become error,
 * warning and debug events instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Monitoring.Validation;

namespace Epic.Release.Monitoring
{
    /// <summary>
    /// This class is responsible for providing monitoring data.
    /// </summary>
    public class MonitoringDataProvider : AutomationObservableBase
    {
        private readonly IReadOnlyCollection<IMonitoringDataProvider> _dataProviders;

        /// <summary>
        /// Initializes a new instance of the <see cref="MonitoringDataProvider"/> class.
        /// </summary>
        /// <param name="baseApplicationPath">The base application path.</param>
        /// <param name="programDataPath">The EHM program data path.</param>
        /// <param name="version">Version of the build's Epic.Release</param>
        /// <param name="logger">The logger.</param>
        /// <param name="validationParameterFactory">The validation parameter factory.</param>
        public MonitoringDataProvider(
            string baseApplicationPath,
            string programDataPath,
            Version version,
            ILogger logger,
            IValidationParameterFactory validationParameterFactory)
        {
            // The path checks reject empty and whitespace strings as well as null, which is
            // stricter than the handler's own null checks; a null version is rejected by
            // DistributedDataProvider instead.
            if (string.IsNullOrWhiteSpace(baseApplicationPath))
            {
                throw new ArgumentNullException(nameof(baseApplicationPath));
            }

            if (string.IsNullOrWhiteSpace(programDataPath))
            {
                throw new ArgumentNullException(nameof(programDataPath));
            }

            if (logger == null)
            {
                throw new ArgumentNullException(nameof(logger));
            }

            // One handler instance is shared by the performance, service status, PerfCheck and
            // Citrix providers.
            var configurationHandler = new MonitoringConfigurationHandler(baseApplicationPath, programDataPath);

            _dataProviders = new List<IMonitoringDataProvider>
            {
                new DistributedDataProvider(version),
                new PerformanceCounterMonitoringDataProvider(logger, configurationHandler),
                new ServiceStatusMonitoringDataProvider(configurationHandler),
                new ValidationDataProvider(validationParameterFactory, logger),
                new PerfCheckMonitoringDataProvider(configurationHandler),
                new CitrixStartupMonitoringDataProvider(configurationHandler)
            };
        }

        /// <summary>
        /// Collects and sends the metrics asynchronously.
        /// </summary>
        /// <param name="systemPulseReporter">The system pulse reporter.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        public async Task CollectAndSendMetricsAsync(ISystemPulseReporter systemPulseReporter, CancellationToken cancellationToken)
        {
            try
            {
                OnDebug("Collecting metrics and sending to System Pulse");

                // Select is lazy; Task.WhenAll enumerates it once, and that enumeration is what
                // invokes each provider and starts its task.
                var providersCollectAndSendTasks = _dataProviders.Select(provider => provider.CollectAndSendDataAsync(systemPulseReporter, cancellationToken));
                // Awaiting WhenAll waits for every provider, then rethrows the first fault, or a
                // cancellation if none faulted, into the handlers below.
                await Task.WhenAll(providersCollectAndSendTasks);

                OnVerbose("Successfully collected metrics and sent to System Pulse");
            }
            catch (OperationCanceledException)
            {
            }
            catch (UnauthorizedAccessException error)
            {
                // Cancellation from the token is swallowed just above, so stopping returns
                // quietly; access denied becomes an AccessDenied error event.
                OnError(new ErrorData(exception: error, errorDataType: ErrorDataType.AccessDenied, eventData: this));
                OnDebug(error);
            }
            catch (StackOverflowException error)
            {
                OnError(new ErrorData(exception: error, errorDataType: ErrorDataType.IncorrectTool, eventData: this));
                OnDebug(error);
            }
            catch (Exception error)
            {
                // Any other exception yields only a warning with its message, with the full
                // exception at debug level, so it does not reach the caller.
                OnWarning("Failed to collect and submit metrics to System Pulse: " + error.Message);
                OnDebug(error);
            }
        }
    }
}
