/*
 * Runs the run context as a long-lived service loop. It paces work with a random delay generated
 * from the one-minute run interval and waits out the check-in schedule before each check-in. It
 * also adds a repeated forced action retrieval. A heartbeat against the monitored-application
 * poller runs without being awaited and finishes the executer context when it completes.
 */
using System;
using System.Threading.Tasks;
using Epic.Release.Service.Monitors;

namespace Epic.Release.Distributed.RunContext.Service
{
    internal class ServiceExecuter : RunContextExecuterBase
    {
        private IMonitoredApplicationPoller _appPoller;

        protected override RunType RunType { get; } = RunType.Service;

        /// <summary>
        /// A null input throws ArgumentNullException here, before ExecuterContext is touched,
        /// because the null-conditional chain yields null and reaches the throw.
        /// </summary>
        internal ServiceExecuter(RunContextExecuterInput input) : this(input, MonitorFactory.GetMasterPoller(false, input?.ExecuterContext.CancellationToken ?? throw new ArgumentNullException(nameof(input)))) { }

        internal ServiceExecuter(RunContextExecuterInput input, IMonitoredApplicationPoller appPoller) : base(input)
        {
            _appPoller = appPoller ?? throw new ArgumentNullException(nameof(appPoller));
        }

        // interval between actions retrieved with job
        internal override int RunIntervalMinutes => 1;

        protected override bool UseWaitForFinishTimeout => false;
        protected override bool WaitForeverForRegistration => true;
        protected override bool RecordForcedCheckIn => true;

        static readonly TimeSpan MinTimeBetweenForcedUpdateRequests = TimeSpan.FromSeconds(10);

        protected override void PreRunSetup()
        {
            // Starts without awaiting, so setup returns immediately and the heartbeat runs
            // alongside the rest of the run.
            CheckForShutdownAsync();
        }

        protected override async Task BeforeKuiperCommunicationAsync()
        {
            var timeBetweenRuns = _randomTimeGenerator.FromMinutes(RunIntervalMinutes);
            await Task.Delay(timeBetweenRuns, _input.ExecuterContext.CancellationToken);
        }

        /// <summary>
        /// The forced check-in and group association flags only produce warnings. The method waits
        /// until the stats say the next check-in is due and always returns true. Cancelling the
        /// token ends the wait with an exception.
        /// </summary>
        protected override async Task<bool> BeforeCheckInAsync()
        {
            if (_input.GroupAssociationRequested)
            {
                OnWarning("Group association is not supported for Satellite running as a service");
            }
            if (_input.ShouldForceCheckIn)
            {
                OnWarning("Forced check-in is not supported for Satellite running as a service");
            }
            if (_checkInStats != null)
            {
                var timeUntilCheckIn = _checkInStats.GetTimeUntilNextCheckIn(_input.CurrentTime.UtcNow);
                if (timeUntilCheckIn > TimeSpan.Zero)
                {
                    await Task.Delay(timeUntilCheckIn, _input.ExecuterContext.CancellationToken);
                }
            }
            return true;
        }

        protected override async Task StartCustomNonCheckInWithKuiperTasks()
        {
            // The 10-second interval is passed along with the forced action retriever to the
            // base's repeated-task runner.
            await RunRepeatedTaskAndWaitForStartAsync(_input.RuntimeExecuters.ActionRetrieverForced, MinTimeBetweenForcedUpdateRequests);
        }

        /// <summary>
        /// Because this is async void, exceptions cannot reach a caller, so they are caught and
        /// logged here. Finishing the context after the heartbeat ends the service run.
        /// </summary>
        private async void CheckForShutdownAsync()
        {
            try
            {
                await _appPoller.HeartbeatAsync();
                _input.ExecuterContext.Finish();
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.UnexpectedShutdownCheckError(ex, this));
            }
        }
    }
}
