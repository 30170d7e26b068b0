using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Epic.Release.Administration;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.Lifecycle;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Executes the logic for managing the maintenance-mode lifecycle of the local machine, as read from the
    /// <see cref="LifecycleManagementContext"/>.
    /// </summary>
    public class LifecycleManagementExecutor : RepeatableExecuterBase
    {
        private readonly ILifecycleComponentFactory _componentFactory;
        private readonly ILifecycleManagementContextDataStore _contextDataStore;
        private readonly ILifecycleResultsReporter _resultsReporter;
        private readonly ICurrentTime _currentTime;

        private ILifecycleManagementContext _previousContext;
        private LifecycleManagementContext _context;
        private ILifecycleComponents _components;

        /// <summary>
        /// Constructs a new instance of <see cref="LifecycleManagementExecutor"/>.
        /// </summary>
        /// <param name="componentFactory">A factory creating the lifecycle components for a run.</param>
        /// <param name="contextDataStore">The data store for the lifecycle management context.</param>
        /// <param name="resultsReporter">
        /// A reporter used to communicate the results of lifecycle management with the server.
        /// </param>
        /// <param name="currentTime">An interface providing the current date and time.</param>
        /// <exception cref="ArgumentNullException">
        /// Throws an exception if any of the parameters are null.
        /// </exception>
        public LifecycleManagementExecutor(
            ILifecycleComponentFactory componentFactory,
            ILifecycleManagementContextDataStore contextDataStore,
            ILifecycleResultsReporter resultsReporter,
            ICurrentTime currentTime)
        {
            _componentFactory = componentFactory
                ?? throw new ArgumentNullException(nameof(componentFactory));
            _contextDataStore = contextDataStore
                ?? throw new ArgumentNullException(nameof(contextDataStore));
            _resultsReporter = resultsReporter
                ?? throw new ArgumentNullException(nameof(resultsReporter));
            _currentTime = currentTime
                ?? throw new ArgumentNullException(nameof(currentTime));
        }

        /// <summary>
        /// Gets the current action this <see cref="ISteppedExecuter"/> is performing as a human-readable string.
        /// </summary>
        public override string ActionDescription => "managing application lifecycle";

        /// <summary>
        /// Internal implementation of the main executer logic which will be run on a backround thread.
        /// </summary>
        protected internal override async Task RunInternalAsync()
        {
            // Held for the whole run, so messages from the data store, including those raised by
            // Load and Save, are forwarded while this executer runs.
            using (SubscribeTo(_contextDataStore))
            {
                // When loading the context or creating the components fails, the error has already
                // been reported and nothing is saved. The stored context stays as it was for the
                // next run.
                bool initialized = await InitializeAsync();
                if (!initialized) return;

                // Collects this executer's own messages for the run. Its HasErrors result decides
                // where the run stops early and whether a report is sent.
                var selfLogger = new MessageListObserver();

                using (selfLogger.SubscribeTo(this))
                {
                    // A skipped run still goes through the report check, so a status report
                    // requested by the server is answered even when no lifecycle work is done.
                    if (!ShouldRun())
                    {
                        await ReportResultsIfNeededAsync(selfLogger);
                        return;
                    }

                    try
                    {
                        // Reset this flag until we are ready to set it again.
                        _context.LastConfigurationHashIfSuccessful = null;

                        // Errors from the lifecycle manager end the run here. The finally block
                        // still reports them and saves the context with the hash cleared, so the
                        // next run is not skipped on the hash check unless the configuration hash
                        // is itself null.
                        RunLifecycleManager();
                        if (selfLogger.HasErrors()) return;

                        // An error from the usage check also ends the run, before the reported
                        // status is updated.
                        bool inUse = CheckIfMachineInUse(selfLogger);
                        if (selfLogger.HasErrors()) return;

                        // This must follow the usage check. When the server says OutOfService, the
                        // reported status depends on whether the application is in use.
                        UpdateReportedStatus(inUse);

                        // This case means that the maintenance mode status transitioned into Out-of-Service at
                        // some point in the past, but at the last run time, the proper action could not be
                        // taken due to the application being in use. If we still can't stop the service, then
                        // we can still report "available but not in service" because we tried. Either the app
                        // really is in use, or it is idle but it must be uninstalled manually.
                        if (!inUse && _components.StatusOnServer == MaintenanceModeStatus.OutOfService)
                        {
                            ExecuteOutOfServiceAction();
                        }

                        // If all succeeded this run, keep track of that so that we know we can skip work in
                        // the future if no config changes are made and the maintenance-mode status does not
                        // change. We intentionally do this regardless of whether there is a server status to
                        // report. The need to update the server is considered with a different flag.
                        _context.LastConfigurationHashIfSuccessful = _components.ConfigurationHash;
                    }
                    catch (Exception ex)
                    {
                        LogUnexpectedError(ex);
                    }
                    finally
                    {
                        await ReportResultsIfNeededAsync(selfLogger);
                        // Saved after reporting, so a hash cleared by a failed report is persisted
                        // and the next run is not skipped on the hash check.
                        _contextDataStore.Save(_context);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false after reporting the error when the context cannot be loaded or the
        /// components cannot be created. The caller then does no further work.
        /// </summary>
        private async Task<bool> InitializeAsync()
        {
            try
            {
                _previousContext = _contextDataStore.Load();
                _context = new LifecycleManagementContext(_previousContext);
                _components = await _componentFactory.CreateAsync(_context);
                return true;
            }
            catch (Exception ex)
            {
                // A separate observer is needed because the run's observer is only created after
                // initialization succeeds.
                var selfLogger = new MessageListObserver();
                using (selfLogger.SubscribeTo(this))
                {
                    LogUnexpectedError(ex);
                }

                // This report carries only the messages and no CurrentStatus, because no status
                // was computed.
                await ReportFailedInitializationAsync(selfLogger.GetMessages());
                return false;
            }
        }

        private async Task ReportFailedInitializationAsync(IReadOnlyList<ObservedMessage> messages)
        {
            try
            {
                await _resultsReporter.ReportResultsAsync(new LifecycleResults
                {
                    Messages = messages
                });
            }
            catch (Exception reportError)
            {
                LogReportResultsError(reportError);
            }
        }

        /// <summary>
        /// Runs only when enabled, and then either when the configuration hash differs from the
        /// last successful one or when OutOfService is the previously reported status or the server
        /// status. Example: hash unchanged, previously reported Available and server Available, so
        /// the run is skipped.
        /// </summary>
        private bool ShouldRun()
        {
            if (!_components.IsEnabled)
                return false;

            if (HashDiffers(_components.ConfigurationHash, _previousContext.LastConfigurationHashIfSuccessful))
                return true;

            return _previousContext.ReportedStatus == MaintenanceModeStatus.OutOfService
                || _components.StatusOnServer == MaintenanceModeStatus.OutOfService;
        }

        private void RunLifecycleManager()
        {
            bool serviceStateWasChanged;

            using (SubscribeTo(_components.LifecycleManager))
            {
                if (_components.UseExplicitOutOfServiceMaintenanceBehavior)
                    serviceStateWasChanged = ExplicitOutOfServiceAction();
                else
                    serviceStateWasChanged = NoExplicitOutOfServiceAction();
            }

            // The timestamp moves only when the manager reports that it changed the service state.
            if (serviceStateWasChanged)
                UpdateMaintenanceActionTimeStamp();
        }

        private bool CheckIfMachineInUse(MessageListObserver selfLogger)
        {
            if (ShouldAssumeMachineInUse())
                return true;

            return IsApplicationInUse(selfLogger);
        }

        /// <summary>
        /// The usage monitor is consulted only while a transition is waiting to be reported.
        /// Otherwise the machine counts as in use and the monitor is not called.
        /// </summary>
        private bool ShouldAssumeMachineInUse()
        {
            return !IsWaitingToReportTransition();
        }

        private bool IsWaitingToReportTransition()
        {
            // && binds tighter than ||. OutOfService always counts; AvailableButNotInService
            // counts only without explicit out-of-service behavior.
            return _components.StatusOnServer == MaintenanceModeStatus.OutOfService
                || _components.StatusOnServer == MaintenanceModeStatus.TransitioningOutOfService
                   && !_components.UseExplicitOutOfServiceMaintenanceBehavior;
        }

        private void UpdateMaintenanceActionTimeStamp()
        {
            _context.LastMaintenanceActionTimestamp = _currentTime.UtcNow;
        }

        private bool ExplicitOutOfServiceAction()
        {
            // With explicit behavior each server status has its own manager call, and
            // AvailableButNotInService stops the service. Any other status changes nothing.
            switch (_components.StatusOnServer)
            {
                case MaintenanceModeStatus.InService:
                    return _components.LifecycleManager.EnterService();
                case MaintenanceModeStatus.OutOfService:
                    return _components.LifecycleManager.ExitService();
                case MaintenanceModeStatus.TransitioningOutOfService:
                    return _components.LifecycleManager.StopService();
                default:
                    return false;
            }
        }

        private bool NoExplicitOutOfServiceAction()
        {
            // Without explicit behavior, AvailableButNotInService is handled like OutOfService and
            // both exit service.
            switch (_components.StatusOnServer)
            {
                case MaintenanceModeStatus.InService:
                    return _components.LifecycleManager.EnterService();
                case MaintenanceModeStatus.TransitioningOutOfService:
                case MaintenanceModeStatus.OutOfService:
                    return _components.LifecycleManager.ExitService();
                default:
                    return false;
            }
        }

        private bool IsApplicationInUse(MessageListObserver selfLogger)
        {
            bool inUse;
            using (SubscribeTo(_components.UsageMonitor))
            {
                inUse = _components.UsageMonitor.CheckWhetherInUse();
                // An error raised while checking usage makes the machine count as in use, so no
                // out-of-service action follows.
                if (selfLogger.HasErrors()) return true;
            }

            return inUse;
        }

        private void UpdateReportedStatus(bool isInUse)
        {
            // Any server status other than OutOfService is mirrored as it is. For OutOfService, a
            // reported AvailableButNotInService is kept; otherwise the result is OutOfService
            // while in use and AvailableButNotInService when idle. Example: reported OutOfService
            // and now idle gives AvailableButNotInService.
            if (_components.StatusOnServer != MaintenanceModeStatus.OutOfService)
            {
                _context.ReportedStatus = _components.StatusOnServer;
                return;
            }

            if (_context.ReportedStatus != MaintenanceModeStatus.TransitioningOutOfService)
            {
                _context.ReportedStatus = isInUse
                    ? MaintenanceModeStatus.OutOfService
                    : MaintenanceModeStatus.TransitioningOutOfService;
            }
        }

        private void ExecuteOutOfServiceAction()
        {
            // Without explicit behavior, RunLifecycleManager has already exited service for
            // OutOfService, so nothing more is done here.
            if (!_components.UseExplicitOutOfServiceMaintenanceBehavior) return;

            using (SubscribeTo(_components.LifecycleManager))
            {
                if (_components.LifecycleManager.StopService())
                    UpdateMaintenanceActionTimeStamp();
            }
        }

        private async Task ReportResultsIfNeededAsync(MessageListObserver selfLogger)
        {
            if (!_components.IsEnabled) return;
            // A report is sent only when at least one of these holds: errors were logged, the
            // successful hash changed, the reported status changed, the server has not yet seen
            // the AvailableButNotInService transition, or the server asked for a report.
            if (!selfLogger.HasErrors() && !HashChangedThisRun() && !StatusChangedThisRun()
                && !ServerStatusIsOutOfDate() && !_components.IsStatusReportRequested) return;

            try
            {
                await _resultsReporter.ReportResultsAsync(new LifecycleResults
                {
                    CurrentStatus = _context.ReportedStatus,
                    Messages = selfLogger.GetMessages()
                });
            }
            catch (Exception reportError)
            {
                LogReportResultsError(reportError);

                // We want to put this back the way it was, otherwise we could get into a state where repeated
                // ReportResults calls always fail, but no one can tell because no more attempts are made to
                // report them. This is the last thing we can do in this case.
                _context.LastConfigurationHashIfSuccessful = null;
            }
        }

        private void LogReportResultsError(Exception ex)
        {
            OnError(new LifecycleMgtReportResultsErrorData(ex, this));
            OnDebug(ex);
        }

        private bool HashChangedThisRun()
        {
            return HashDiffers(
                _previousContext.LastConfigurationHashIfSuccessful,
                _context.LastConfigurationHashIfSuccessful);
        }

        private bool StatusChangedThisRun()
        {
            return _previousContext.ReportedStatus != _context.ReportedStatus;
        }

        private bool ServerStatusIsOutOfDate()
        {
            // Stays true while the server says OutOfService and the client has computed
            // AvailableButNotInService, so the report is resent on every run until the server
            // status changes.
            return _components.StatusOnServer == MaintenanceModeStatus.OutOfService
                && _context.ReportedStatus == MaintenanceModeStatus.TransitioningOutOfService;
        }

        /// <inheritdoc />
        protected override void ProcessException(Exception ex)
        {
            LogUnexpectedError(ex);
        }

        private void LogUnexpectedError(Exception ex)
        {
            OnError(new LifecycleMgtExecUnexpectedErrorData(ex, this));
            OnDebug(ex);
        }

        private bool HashDiffers(string hash1, string hash2)
        {
            // Ordinal and case-sensitive. Two nulls are equal, and null differs from any non-null
            // hash.
            return !string.Equals(hash1, hash2, StringComparison.Ordinal);
        }
    }
}
