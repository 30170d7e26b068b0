/*
 * Drives one run for a given run type. It first checks an install failsafe, the run type set in
 * the registry and the executable path, and pings the server once if install completion is not yet
 * recorded. It then takes the run semaphore and subscribes to each runtime executer. Inside that,
 * repeated executers start in a fixed order as child tasks that share the executer context's
 * cancellation token: local tasks first, then server tasks if registration exists, then check-in
 * tasks if the derived class allows check-in. After every child task has ended, results are posted
 * once more and check-in stats are recorded and saved. Derived classes supply the run type, the
 * intervals and the hooks.
 */
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.Install;
using Epic.Release.Distributed.Lifecycle;
using Epic.Release.Distributed.MachineNameSync;
using Epic.Release.Distributed.OpenTelemetry;
using Epic.Release.Distributed.Registration;
using Epic.Release.Distributed.Registry;
using Epic.Release.Distributed.RunContext.Service;
using Epic.Release.Distributed.RunContext.Settings;
using Epic.Release.Distributed.SystemInformation;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.Extensions;
using Epic.Release.Threading;
using Epic.Release.Threading.Global;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.RunContext
{
    internal abstract class RunContextExecuterBase : ExecuterBase
    {
        /// <summary>
        /// Reported as an error by StartKuiperTasksAsync whenever RegistrationModule says
        /// registration is still needed.
        /// </summary>
        internal static readonly string RegistrationDoesNotExistMessage =
            "Satellite's registration information could not be found, so tasks that require communication with Kuiper will be skipped. " +
            "Satellite should be uninstalled and re-installed on this machine.";

        /// <summary>
        /// Task.Delay treats -1 milliseconds as an infinite wait, so the delay in
        /// StartKuiperTasksAsync ends only through cancellation.
        /// </summary>
        private const int WaitForeverValue = -1;
        /// <summary>
        /// Passed to RunContextHelper.SwitchToRunTypeAsync when the registry asks for a different
        /// run type.
        /// </summary>
        private static readonly TimeSpan StartServiceTimeout = TimeSpan.FromMinutes(1);
        /// <summary>
        /// Both lazies defer registry reads and the abstract RunIntervalMinutes call until first
        /// use, so the derived class is fully constructed before its override runs.
        /// </summary>
        private readonly Lazy<bool> _useCheckInCounters;
        private readonly Lazy<int> _checkInIntervalMinutes;

        /// <summary>
        /// Stats from the previous check-in. Null means none could be loaded or they failed
        /// validation, and RecordCheckIn then builds fresh ones.
        /// </summary>
        protected CheckInStats _checkInStats;
        protected readonly RunContextExecuterInput _input;
        protected readonly RandomTimeGenerator _randomTimeGenerator;

        protected abstract RunType RunType { get; }
        protected abstract bool UseWaitForFinishTimeout { get; }
        protected abstract bool WaitForeverForRegistration { get; }
        protected abstract bool RecordForcedCheckIn { get; }
        internal abstract int RunIntervalMinutes { get; }
        protected abstract Task<bool> BeforeCheckInAsync();

        /// <summary>
        /// Collects every repeated executer task and the processor queues task started in this run.
        /// It is cleared at the start of RunSafeAsync and awaited both in RunTasksAsync and during
        /// cleanup.
        /// </summary>
        private readonly List<Task> _childTasks = new List<Task>();

        internal RunContextExecuterBase(RunContextExecuterInput input)
        {
            _input = input ?? throw new ArgumentNullException(nameof(input));
            _randomTimeGenerator = new RandomTimeGenerator(input.Random);
            _useCheckInCounters = new Lazy<bool>(LoadUseCheckInCounters);
            // If reading CheckInInterval throws a RegistryException, the check-in interval falls
            // back to the run interval: RunIntervalMinutes of 60 gives a 60-minute check-in.
            _checkInIntervalMinutes = new Lazy<int>(() => LoadRegistryValue("CheckInInterval", RunIntervalMinutes));
        }

        protected bool UseCheckInCounters => _useCheckInCounters.Value;

        protected virtual TimeSpan CheckInInterval => TimeSpan.FromMinutes(CheckInIntervalMinutes);

        protected virtual TimeSpan RunInterval => TimeSpan.FromMinutes(RunIntervalMinutes);

        internal int CheckInIntervalMinutes => _checkInIntervalMinutes.Value;

        public override string ActionDescription => $"running Satellite as a {RunType.ToDescription()}";

        protected virtual void PreRunSetup()
        {
        }

        protected virtual Task BeforeKuiperCommunicationAsync()
        {
            // Task.WhenAll with no tasks returns an already completed task, so the default hook
            // does nothing.
            return Task.WhenAll();
        }

        protected virtual void AddCustomCheckInCancellingTasks()
        {
        }

        protected virtual Task StartCustomNonCheckInWithKuiperTasks()
        {
            return Task.WhenAll();
        }

        /// <summary>
        /// Runs the checks in order and returns quietly as soon as one fails. The run-type and path
        /// checks also cancel the executer context when they fail.
        /// </summary>
        protected internal override async Task RunInternalAsync()
        {
            try
            {
                if (IsPartialInstallFailsafeEngaged())
                {
                    return;
                }

                if (!await CheckRunTypeAsync())
                {
                    return;
                }

                // Registry values are loaded only after the run-type check, which reads the run
                // type on its own.
                _input.ClientContext.RegistryModule.ReadFromRegistry();

                if (!CheckIsRunningCorrectVersion())
                {
                    return;
                }

                // This call catches its own errors, so a failed ping still lets the run continue
                // to the semaphore.
                await TestCommunicationWithServerAsync();

                // The semaphore is obtained inside the using, so it is disposed even when the run
                // throws.
                using (_input.RunSemaphore)
                {
                    await _input.RunSemaphore.ObtainAsync();

                    // Each subscription lasts only for the run and is disposed in reverse order
                    // when RunSafeAsync returns or throws.
                    using (SubscribeTo(_input.ClientContext.ActionJobModule))
                    using (SubscribeTo(_input.RuntimeExecuters.MonitoringDataExecuter))
                    using (SubscribeTo(_input.RuntimeExecuters.LifecycleManagementExecuter))
                    using (SubscribeTo(_input.RuntimeExecuters.FeatureScanExecuter))
                    using (SubscribeTo(_input.RuntimeExecuters.SystemInformationReporter))
                    using (SubscribeTo(_input.RuntimeExecuters.CloudServiceTokenRetriever))
                    using (SubscribeTo(_input.RuntimeExecuters.SettingsUpdater))
                    using (SubscribeTo(_input.RuntimeExecuters.ProcessorQueues))
                    using (SubscribeTo(_input.RuntimeExecuters.EpicKeyInfrastructureSetupExecutor))
                    using (SubscribeTo(_input.RuntimeExecuters.ActionRetriever))
                    using (SubscribeTo(_input.RuntimeExecuters.ActionRetrieverForced))
                    using (SubscribeTo(_input.RuntimeExecuters.ResultPoster))
                    using (SubscribeTo(_input.RuntimeExecuters.MachineNameSyncExecuter))
                    using (SubscribeTo(_input.RuntimeExecuters.CollectorAuthenticationDataExecuter))
                    using (SubscribeTo(_input.RuntimeExecuters.CollectorSettingsUpdateExecutor))
                    {
                        await RunSafeAsync();
                    }
                }

                // Checked again after the run, so a run type changed in the registry during the
                // run still triggers a switch now.
                await CheckRunTypeAsync();
            }
            catch (ObtainSynchronizerException e)
            {
                throw new Exception("Epic Satellite cannot run: Another instance is currently running.", e);
            }
            catch (Exception e)
            {
                LogTaskCleanupExceptions($"An error when running {RunType.ToDescription()} executer", e);
            }
            finally
            {
                // Cancelling here stops any child work still running, whichever path left the try
                // block.
                TryCancel();
            }
        }

        /// <summary>
        /// Compares the registry's desired run type with this executer's. On a mismatch it warns,
        /// starts the desired run type through the controllers, cancels this context and returns
        /// false.
        /// </summary>
        private async Task<bool> CheckRunTypeAsync()
        {
            var desiredRunType = _input.ClientContext.RegistryModule.ReadRunType();
            if (desiredRunType == RunType)
            {
                return true;
            }

            var exception = new Exception($"The desired run type is a {desiredRunType.ToDescription()}. The " +
                $"{desiredRunType.ToDescription()} will be started, and this {RunType.ToDescription()} will shut down and be disabled.");
            OnWarning(new ErrorData(exception, null, ErrorDataType.None, null));

            await RunContextHelper.SwitchToRunTypeAsync(desiredRunType, _input.RunContextControllers, StartServiceTimeout);
            _input.ExecuterContext.Cancel();

            return false;
        }

        private bool CheckIsRunningCorrectVersion()
        {
            var correctInstallLocation = _input.ClientContext.RegistryModule.InstallPath?.FullName;
            var currentProcessPath = _input.ClientContext.DistributedProcessModule.GetProcessPath();

            // Case is ignored in the comparison. A null install path matches only a null process
            // path.
            var isRunningFromCorrectPath = string.Equals(currentProcessPath, correctInstallLocation, StringComparison.OrdinalIgnoreCase);
            if (isRunningFromCorrectPath)
            {
                return true;
            }

            OnError(new ErrorData(new Exception($"This process does not match the active install of Epic Satellite. Run the process at {correctInstallLocation}. This task will be shut down."), null, ErrorDataType.None, null));
            _input.ExecuterContext.Cancel();

            return false;
        }

        /// <summary>
        /// Reads installation flags straight from the registry module. When the failsafe flag is
        /// set, the run stops before anything else happens.
        /// </summary>
        protected bool IsPartialInstallFailsafeEngaged()
        {
            IInstallationStatusHelper InstallationStatusHelper = new InstallationStatusHelper(_input.ClientContext.RegistryModule);

            if (InstallationStatusHelper.IsInstallationFlagSet(InstallationStatus.IncompleteInstallFailsafeEngaged))
            {
                OnError(new ErrorData(new Exception("The installation of Epic Satellite is incomplete. Execution cannot proceed."), null, ErrorDataType.Satellite, this));
                return true;
            }
            return false;
        }

        // ReSharper disable once MemberCanBePrivate.Global
        internal async Task TestCommunicationWithServerAsync()
        {
            // Any exception here, from the registry read or the ping, is caught below, so
            // InstallCompleted stays unchanged and the next run tries again.
            try
            {
                var reportingInstallStatus = _input.ClientContext.RegistryModule.ReadValue<int>("InstallCompleted");
                // A value of 1 means it already succeeded. Any other value pings, and a value
                // other than -90 is warned about first. Errors are logged and do not stop the run.
                if (reportingInstallStatus == 1)
                {
                    return;
                }
                // If the status of the installation is unknown, this means the Satellite installed with a version of
                // Satellite built _before_  these changes were made, so we need to test communication with the server.
                else if (reportingInstallStatus != -90)
                {
                    OnWarning($"Installation completion status is set to {reportingInstallStatus} indicating incomplete install.");
                }

                OnVerbose("Verifying Satellite can communicate with Kuiper.");
                await PingAsync();
                OnVerbose("Successfully communicated with Kuiper.");

                // Stored only after a successful ping, so later runs return at the first check.
                _input.ClientContext.RegistryModule.SetValue("InstallCompleted", 1);
            }
            catch(Exception ex)
            {
                OnError(new ErrorData(new ApplicationException($"Failed to check installation status of Satellite: {ex.Message}", ex), string.Empty, ErrorDataType.Initialization, null));
                OnDebug(ex);
            }
        }

        internal async Task PingAsync()
        {
            var pingAuthenticated = new PingAuthenticated();
            // No catch here; any exception from the request reaches the caller.
            await _input.ClientContext.WebRequestRunner.ExecuteWebRequest(pingAuthenticated);
        }

        private async Task RunSafeAsync()
        {
            // Clearing first means child tasks from an earlier run on this instance are not
            // awaited again.
            _childTasks.Clear();

            try
            {
                PreRunSetup();


                // The using covers only the if statement, so the restart manager is subscribed to
                // just while the restart check and its wait run.
                using(SubscribeTo(_input.RestartManager))
                if (_input.RestartManager.HasDistributedAgentStartedRestart())
                {
                    // Gives the requested reboot a minute to begin. Cancellation during the wait
                    // makes Task.Delay throw TaskCanceledException, and the finally below still
                    // runs.
                    await Task.Delay(TimeSpan.FromMinutes(1), _input.ExecuterContext.CancellationToken);
                    if (!_input.ExecuterContext.CancellationToken.IsCancellationRequested)
                    {
                        OnWarning("Satellite requested a reboot but machine reboot has not started. Continuing " +
                                  "Satellite execution, reboot will be attempted next time.");
                    }
                }

                await RunTasksAsync();
            }
            finally
            {
                // Cancel first, then wait, so child tasks have seen the token before they are
                // awaited.
                TryCancel();
                await WaitForChildTasksAsync();
            }
        }

        private async Task RunTasksAsync()
        {
            // Stored results are loaded before any executer starts.
            await _input.ClientContext.ActionJobModule.LoadResultsAsync();
            _input.ClientContext.ApplicationStatusApiHandler.SetRegistryEntriesAsThoseApplicationNotToClear();
            // Local tasks start even when registration is missing or check-in is refused.
            await StartNonCheckInWithoutKuiperTasksAsync();
            var checkInInfo = await StartKuiperTasksAsync();
            // This await returns only once every child task has ended, so the final posting and
            // stats recording follow all repeated work.
            await Task.WhenAll(_childTasks);

            if (checkInInfo.IsAllowed)
            {
                await RunAfterCheckInAsync(checkInInfo.StartTime);
            }

            // _checkInStats is non-null when previous stats loaded and passed validation, or when
            // RecordCheckIn created them.
            if (_input.ExecuterContext.Status == ExecutionStatus.Completed && _checkInStats != null)
            {
                // Counters is null-checked, so stats without counters are saved with no increment.
                _checkInStats.Counters?.Increment();

                CheckInStats latestSavedCheckInStats;
                try
                {
                    // Load the check in stats again from the file system in case any other runtime executers saved
                    // timestamps they created after this executer called Save. We will copy them forward when saving
                    // this instance.
                    latestSavedCheckInStats = _input.CheckInStatsAccessor.Load();
                }
                catch (Exception e)
                {
                    OnWarning($"Failed to load {_input.CheckInStatsAccessor.FileInfo.FullName}, the latest " +
                              $"Satellite task timestamps will not be copied forward to the file being saved: {e.Message}");
                    latestSavedCheckInStats = null;
                }

                if (latestSavedCheckInStats != null)
                {
                    // Only these four timestamps are copied from disk; every other field keeps
                    // this run's values.
                    _checkInStats.SystemInformationLastReportTime = latestSavedCheckInStats.SystemInformationLastReportTime;
                    _checkInStats.CloudServiceTokenRetrievalTimestamp = latestSavedCheckInStats.CloudServiceTokenRetrievalTimestamp;
                    _checkInStats.CollectorSettingsRetrievalTimestamp = latestSavedCheckInStats.CollectorSettingsRetrievalTimestamp;
                    _checkInStats.LastSuccessfulCollectorSettingsUpdateTimestamp = latestSavedCheckInStats.LastSuccessfulCollectorSettingsUpdateTimestamp;
                }

                _input.CheckInStatsAccessor.Save(_checkInStats);
            }
        }
        /// <summary>
        /// Server-dependent work starts only when registration exists. Check-in needs both
        /// registration and BeforeCheckInAsync returning true; when it is refused, the context is
        /// finished instead.
        /// </summary>
        private async Task<CheckInInfo> StartKuiperTasksAsync()
        {
            // A mutable struct local. IsAllowed stays false unless registration exists and the
            // pre-check-in hook approves.
            var checkInInfo = new CheckInInfo(false);

            await BeforeKuiperCommunicationAsync();

            // True when RegistrationModule reports that no registration is needed.
            var shouldNotRegistered = !RegistrationModule.IsRegistrationNeeded(_input.ClientContext);
            if (shouldNotRegistered)
            {
                await StartNonCheckInWithKuiperTasksAsync();
                checkInInfo.IsAllowed = await RunBeforeCheckInAsync();
            }
            else
            {
                var message = RegistrationDoesNotExistMessage;
                var exception = new Exception(message);
                OnError(new ErrorData(exception, null, ErrorDataType.RunContext, null));

                if (WaitForeverForRegistration)
                {
                    // Blocks until cancellation, and the resulting TaskCanceledException
                    // propagates up through RunTasksAsync.
                    await Task.Delay(WaitForeverValue, _input.ExecuterContext.CancellationToken);
                }
            }

            if (checkInInfo.IsAllowed)
            {
                // Taken before check-in tasks begin, then passed through CheckInInfo to
                // RecordCheckIn.
                checkInInfo.StartTime = _input.CurrentTime.UtcNow;

                await StartCheckInTasksAsync();
            }
            else
            {
                OnVerbose("Skipping check-in with Kuiper.");
                _input.ExecuterContext.Finish();
            }

            return checkInInfo;
        }

        /// <summary>
        /// Cancels only a context that is still Running. Any exception is logged rather than
        /// thrown, because this runs in finally blocks.
        /// </summary>
        private void TryCancel()
        {
            try
            {
                if (_input.ExecuterContext.Status == ExecutionStatus.Running)
                {
                    _input.ExecuterContext.Cancel();
                }
            }
            catch (Exception ex)
            {
                LogTaskCleanupExceptions($"Failed to cancel child tasks in {RunType.ToDescription()} executer", ex);
            }
        }

        private async Task StartNonCheckInWithoutKuiperTasksAsync()
        {
            // Monitoring repeats every 5 minutes. Each executer's start is awaited before the next
            // one is added.
            await RunRepeatedTaskAndWaitForStartAsync(_input.RuntimeExecuters.MonitoringDataExecuter, TimeSpan.FromMinutes(5));
            await RunRepeatedTaskAndWaitForStartAsync(_input.RuntimeExecuters.ArchiveCleanupExecuter,
                TimeSpan.FromMinutes(ArchiveCleanupConstants.CleanupFrequencyInMinutes));
        }

        private async Task StartNonCheckInWithKuiperTasksAsync()
        {
            // Lifecycle management starts before the derived class's custom tasks, followed by
            // system information, token retrieval and machine name sync.
            await RunRepeatedTaskAndWaitForStartAsync(_input.RuntimeExecuters.LifecycleManagementExecuter,
                LifecycleConstants.DefaultLifecycleManagementInterval);
            await StartCustomNonCheckInWithKuiperTasks();
            await RunRepeatedTaskAndWaitForStartAsync(_input.RuntimeExecuters.SystemInformationReporter, TimeSpan.FromMinutes(SystemInformationConstants.SystemInformationRunReportInterval));
            await RunRepeatedTaskAndWaitForStartAsync(_input.RuntimeExecuters.CloudServiceTokenRetriever, TimeSpan.FromMinutes(CollectorConstants.AccessTokenRetrievalRunIntervalInMinutes));
            await RunRepeatedTaskAndWaitForStartAsync(_input.RuntimeExecuters.MachineNameSyncExecuter, TimeSpan.FromMinutes(MachineNameSyncConstants.MachineNameSyncIntervalInMinutes));
        }

        private async Task<bool> RunBeforeCheckInAsync()
        {
            try
            {
                // Checkin stats are loaded here _before_ the check in occurs to allow validation of the
                // new stats against the previous values because the new values are not known until the check in.
                _checkInStats = _input.CheckInStatsAccessor.Load();
            }
            catch (Exception ex)
            {
                OnWarning($"Failed to load {_input.CheckInStatsAccessor.FileInfo.FullName}, resetting to default check-in stats. {ex.Message}");
                _checkInStats = null;
            }

            // Stats that fail Validate for the current check-in and run intervals are dropped,
            // just as if loading had failed.
            if (_checkInStats != null && !_checkInStats.Validate(CheckInIntervalMinutes, RunIntervalMinutes))
            {
                _checkInStats = null;
            }

            // The derived class decides whether check-in proceeds; its result becomes
            // CheckInInfo.IsAllowed.
            return await BeforeCheckInAsync();
        }

        /// <summary>
        /// A missing or empty value means true. bool.TryParse ignores case, so "False" gives false,
        /// while "0" fails to parse and falls back to true with a warning.
        /// </summary>
        private bool LoadUseCheckInCounters()
        {
            var rawValue = LoadRegistryValue<string>("UseCheckInCounters", null);
            if (string.IsNullOrEmpty(rawValue))
            {
                return true;
            }

            if (bool.TryParse(rawValue, out var value))
            {
                return value;
            }

            OnWarning($"Invalid data in {"UseCheckInCounters"} registry value. Falling back to {true}.");
            return true;
        }

        private void RecordCheckIn(DateTime checkInStartTime)
        {
            // With no usable previous stats or no stats file, fresh stats are built from this
            // start time and nothing is recorded. Counters mode seeds them with the shared Random;
            // otherwise the random time generator is used.
            if (_checkInStats == null || !_input.CheckInStatsAccessor.FileInfo.Exists)
            {
                if (UseCheckInCounters)
                {
                    _checkInStats = new CheckInStats(CheckInIntervalMinutes,
                        RunIntervalMinutes, checkInStartTime, _input.Random);
                }
                else
                {
                    _checkInStats = new CheckInStats(CheckInIntervalMinutes, RunIntervalMinutes, checkInStartTime, _randomTimeGenerator);
                }

                return;
            }

            // A forced check-in is recorded only when the derived class sets RecordForcedCheckIn;
            // otherwise the check-in is recorded.
            if (RecordForcedCheckIn || !_input.ShouldForceCheckIn)
            {
                _checkInStats.RecordCheckIn(checkInStartTime, _input.CurrentTime.UtcNow);
            }
        }

        private async Task StartCheckInTasksAsync()
        {
            // The settings updater's first pass is awaited before any other check-in executer
            // starts.
            await RunRepeatedTaskAndWaitForFinishAsync(_input.RuntimeExecuters.SettingsUpdater, CheckInInterval);

            // AddCheckInTasks is lazy. Task.WhenAll enumerates it, starting each executer in
            // order, and the processor queues task is added only when enumeration passes the last
            // yield.
            var checkInTasks = AddCheckInTasks();
            await Task.WhenAll(checkInTasks);

            // Called after all check-in executers have started.
            AddCustomCheckInCancellingTasks();
        }

        /// <summary>
        /// Each yielded task completes when its executer has started, or, for the action retriever,
        /// when it has finished. The processor queues task goes straight into the child list and is
        /// not yielded.
        /// </summary>
        private IEnumerable<Task> AddCheckInTasks()
        {
            // When both intervals match, for example 60 and 60 minutes, the result poster is not
            // repeated here; RunAfterCheckInAsync still runs it once.
            if (RunInterval != CheckInInterval)
            {
                yield return RunRepeatedTaskAndWaitForStartAsync(_input.RuntimeExecuters.ResultPoster, RunInterval);
            }

            yield return RunRepeatedTaskAndWaitForFinishAsync(_input.RuntimeExecuters.ActionRetriever, CheckInInterval);

            yield return RunRepeatedTaskAndWaitForStartAsync(_input.RuntimeExecuters.FeatureScanExecuter, CheckInInterval);
            yield return RunRepeatedTaskAndWaitForStartAsync(_input.RuntimeExecuters.EpicKeyInfrastructureSetupExecutor, CheckInInterval);

            yield return RunRepeatedTaskAndWaitForStartAsync(_input.RuntimeExecuters.CollectorAuthenticationDataExecuter, CheckInInterval);
            yield return RunRepeatedTaskAndWaitForStartAsync(_input.RuntimeExecuters.CollectorSettingsUpdateExecutor, CheckInInterval);

            AddChildTask(_input.RuntimeExecuters.ProcessorQueues.RunAllAsync(_input.ExecuterContext.CancellationToken));
        }

        private async Task RunAfterCheckInAsync(DateTime checkInStartTime)
        {
            // Posts results once more after all child work has ended. The check-in is recorded
            // only if the context is still Completed afterwards.
            await _input.RuntimeExecuters.ResultPoster.RunAsync();
            if (_input.ExecuterContext.Status == ExecutionStatus.Completed)
            {
                RecordCheckIn(checkInStartTime);
            }
        }

        /// <summary>
        /// Awaiting Task.WhenAll rethrows a failure, which is logged. The list is cleared only on
        /// success.
        /// </summary>
        private async Task WaitForChildTasksAsync()
        {
            try
            {
                await Task.WhenAll(_childTasks);
                _childTasks.Clear();
            }
            catch (Exception e)
            {
                LogTaskCleanupExceptions($"An error from a Task within {RunType.ToDescription()} executer", e);
            }
        }

        protected void AddChildTask(Task childTask)
        {
            _childTasks.Add(childTask);
        }

        /// <summary>
        /// After the start wait, this also waits for the executer to finish, passing RunInterval to
        /// that wait when UseWaitForFinishTimeout is set.
        /// </summary>
        protected async Task RunRepeatedTaskAndWaitForFinishAsync(IRepeatableExecuter executer, TimeSpan interval)
        {
            await RunRepeatedTaskAndWaitForStartAsync(executer, interval);

            if (UseWaitForFinishTimeout)
            {
                await executer.WaitForFinishLoggedAsync(RunInterval, _input.ExecuterContext.CancellationToken);
            }
            else
            {
                await executer.WaitForFinishLoggedAsync(_input.ExecuterContext.CancellationToken);
            }
        }

        protected async Task RunRepeatedTaskAndWaitForStartAsync(IRepeatableExecuter executer, TimeSpan interval)
        {
            // Adds the executer's repeating loop to the child tasks, then waits only until it
            // reports that it has started.
            AddRepeatedTaskWithoutWaiting(executer, interval);
            await WaitForExecuterStartAsync(executer);
        }

        private void AddRepeatedTaskWithoutWaiting(IRepeatableExecuter executer, TimeSpan interval)
        {
            AddChildTask(RunRepeatedTaskWithoutWaitingAsync(executer, interval));
        }

        private Task RunRepeatedTaskWithoutWaitingAsync(IRepeatableExecuter executer, TimeSpan interval)
        {
            return executer.RunRepeatedAsync(interval, _input.ExecuterContext.CancellationToken);
        }

        private Task WaitForExecuterStartAsync(IRepeatableExecuter executer)
        {
            return executer.WaitForStartLoggedAsync(_input.ExecuterContext.CancellationToken);
        }

        protected void LogTaskCleanupExceptions(string message, Exception ex)
        {
            TaskHelper.HandleTaskErrorsIgnoreCancel(ex, iex => LogCleanupException(message, iex));
        }

        /// <summary>
        /// Errors while reporting are swallowed, so cleanup paths never throw from here.
        /// </summary>
        protected void LogCleanupException(string message, Exception ex)
        {
            try
            {
                OnError(Knowledgebase.UnexpectedCleanupError(message, ex, this));
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Only a RegistryException yields the default; any other exception reaches the caller.
        /// </summary>
        private T LoadRegistryValue<T>(string name, T defaultValue)
        {
            try
            {
                return _input.ClientContext.RegistryModule.ReadValue<T>(name);
            }
            catch (RegistryException)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Carries whether check-in was allowed, and when it began, from StartKuiperTasksAsync to
        /// RunTasksAsync.
        /// </summary>
        private struct CheckInInfo
        {
            public CheckInInfo(bool isAllowed)
            {
                IsAllowed = isAllowed;
                StartTime = default;
            }

            public bool IsAllowed { get; set; }

            public DateTime StartTime { get; set; }
        }
    }
}
