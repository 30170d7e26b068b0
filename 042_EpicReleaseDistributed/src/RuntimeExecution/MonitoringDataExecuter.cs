using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.Monitoring;
using Epic.Release.Distributed.Registry;
using Epic.Release.Monitoring;
using Epic.Release.Service;
using Epic.Release.Threading;
using ILogger = Epic.Release.Diagnostics.ILogger;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Class for running the client service runtime executers.
    /// </summary>
    public class MonitoringDataExecuter : RepeatableExecuterBase
    {
        /// <summary>
        /// Indicates to the derived executer class that the current run was skipped because the executer
        /// determined that this current iteration did not warrant a full execution.
        /// </summary>
        protected bool CurrentRunSkipped { get; set; }

        private const string WindowsDataProviderServiceName = "EpicWindowsDataProvider";
        private readonly ExtendedServiceControllerFactory _serviceControllerFactory;
        private readonly IClientContext _clientContext;
        private readonly ILogger _logger;
        private MonitoringDataProvider _monitoringDataProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="MonitoringDataExecuter"/> class.
        /// </summary>
        /// <param name="logger">Defines the <see cref="ILogger" /> instance that will be
        /// monitored for FATAL events.</param>
        public MonitoringDataExecuter(ILogger logger)
            : this(new ExtendedServiceControllerFactory(), logger, ClientContextFactory.GetClientContext())
        {
        }

        /// <summary>
        /// An additional constructor overload used strictly for testing purposes.
        /// </summary>
        /// <param name="serviceControllerFactory">A class for constructing
        /// <see cref="ExtendedServiceController"/> instances.</param>
        /// <param name="logger">Defines the <see cref="ILogger" /> instance that will be
        /// monitored for FATAL events.</param>
        /// <param name="context">Contract class for consolidation of client level informational
        /// components. This parameter will typically be left NULL as it defaults to the
        /// client context factory's static most recently created ClientContext item.</param>
        internal MonitoringDataExecuter(
            ExtendedServiceControllerFactory serviceControllerFactory, ILogger logger,
            IClientContext context)
        {
            _serviceControllerFactory = serviceControllerFactory
                ?? throw new ArgumentNullException(nameof(serviceControllerFactory));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _clientContext = context
                ?? throw new ArgumentNullException(nameof(context));
        }

        /// <summary>
        /// Gets a human-readable description of the current action being performed by the
        /// service runtime executer.
        /// </summary>
        public override string ActionDescription
        {
            get
            {
                if (CurrentRunSkipped)
                {
                    return "checking for monitoring data";
                }

                return "collecting monitoring data and submitting to System Pulse";
            }
        }

        /// <summary>
        /// Internal implementation of the main executer logic which will be run on a background thread.
        /// </summary>
        protected internal override async Task RunInternalAsync()
        {
            // A five-minute limit covers the whole collect-and-send. When it expires, the
            // cancellation exception is logged as a timeout.
            using (var monitoringCancellationToken = new CancellationTokenSource(TimeSpan.FromMinutes(5)))
            {
                try
                {
                    // Set before any early return, so ActionDescription reads as a check when the
                    // run stops before collecting. It is cleared only just before collection
                    // starts.
                    CurrentRunSkipped = true;

                    // The Data Provider Service is declared as a dependent service of the Client
                    // Service. The Client Service will be stopped when pre-uninstall occurs. This creates a
                    // deadlock because Windows Installer will attempt to stop the Data Provider before stopping
                    // the Client Service. If we check for the DataProvider service and it is running, there is
                    // no reason for us to run
                    using (var wdpCheckService = _serviceControllerFactory.GetServiceController(
                        WindowsDataProviderServiceName))
                    {
                        // Any state other than Stopped skips collection, including pending start
                        // and stop states.
                        if (wdpCheckService.Exists
                            && wdpCheckService.Status != ServiceControllerStatus.Stopped)
                        {
                            OnVerbose(
                                $"Windows Data Provider service exists and is in {wdpCheckService.Status} " +
                                "status. Satellite will not collect " +
                                "monitoring data.");
                            return;
                        }
                    }

                    var registry = _clientContext.RegistryModule;
                    // Either path is null when the registry module has no value for it. Both are
                    // passed on as they are.
                    var installPath = registry.InstallPath?.DirectoryName;
                    var programDataPath = registry.ProgramDataDirectory?.FullName;

                    using (var monitoringLogger = new MonitoringTraceLogger(programDataPath))
                    using (var traceListener = new LoggerTraceListener(_logger,
                        $"Monitoring data provider - for detailed logs, see {monitoringLogger.LogDirectory}"))
                    {
                        // Only Error-level trace events reach the service logger. Detailed output
                        // goes to the monitoring log directory named in the listener's message.
                        traceListener.Filter = new EventTypeFilter(SourceLevels.Error);
                        
                        var pulseReporter = _clientContext.SystemPulseReporter;
                        if (!pulseReporter.IsConfigured)
                        {
                            OnVerbose("No System Pulse URL defined. Monitoring data will not be collected.");
                            return;
                        }

                        // The provider is created once and then reused on later runs of this
                        // executer. The URL list is logged only at that point.
                        if (_monitoringDataProvider == null)
                        {
                            var urlInfo = "Initializing monitoring data provider for URLs:\r\n" +
                                          string.Join("\r\n", pulseReporter.MonitoringUrls);
                            OnDebug(urlInfo);

                            _monitoringDataProvider = new MonitoringDataProvider(installPath, programDataPath,
                                _clientContext.Version, _logger, _clientContext.ValidationParameterFactory);
                        }

                        CurrentRunSkipped = false;
                        using (SubscribeTo(_monitoringDataProvider))
                        {
                            await _monitoringDataProvider.CollectAndSendMetricsAsync(
                                pulseReporter, monitoringCancellationToken.Token);
                        }
                    }
                }
                catch (Exception ex) when (ex.IsCancellationException())
                {
                    // Catching all equivalent exceptions to handle edge cases where monitoring tasks go past their
                    // configured timeout. This is to prevent the monitoring tasks from consuming all the available
                    // threads over an extended period of time thus causing starvation of the repeatable executers
                    // const.RepeatableExecuterCount(default is 3) and/or the health checks project.
                    OnError(new ErrorData(new System.TimeoutException("Monitoring operation timed out.", ex),
                        message: null, ErrorDataType.TimeoutError, this));
                }
                catch (Exception ex)
                {
                    OnError(new ErrorData(ex, null, ErrorDataType.UnexpectedError, this));
                    OnDebug(ex);
                    // Cancelling the token after an unexpected error signals any work still
                    // holding it before the source is disposed.
                    monitoringCancellationToken.Cancel();
                }
            }
        }
    }
}
