/*
 * Runs one scheduled-task pass of the run context. It hooks the connection events, decides whether
 * a check-in is due, and ends the check-in once all processor queues finish. It uses the
 * five-minute run interval and does not wait indefinitely for registration.
 */
using System.Threading.Tasks;
using Epic.Release.Distributed.RunContext.Settings;

namespace Epic.Release.Distributed.RunContext.ScheduledTask
{
    internal class ScheduledTaskExecuter : RunContextExecuterBase
    {
        internal ScheduledTaskExecuter(RunContextExecuterInput input) : base(input) { }

        // interval between actions retrieved with job
        internal override int RunIntervalMinutes => DistributedTaskConstants.RunIntervalMinutes;
        protected override RunType RunType { get; }
        protected override bool UseWaitForFinishTimeout => true;
        protected override bool WaitForeverForRegistration => false;
        protected override bool RecordForcedCheckIn => false;

        /// <summary>
        /// A lost connection cancels the executer context for the whole run, while successful
        /// connections are only logged. The non-persistent machine check only logs a message and
        /// does not change the run here.
        /// </summary>
        protected override void PreRunSetup()
        {
            _input.ClientContext.WebRequestRunner.NoConnectionAvailable += RequestEcsmShutdownOnNoConnectionAvailable;
            _input.ClientContext.WebRequestRunner.ConnectionSuccess += ConnectionSuccess;
            if (MachineImageTypeHelper.GetMachineImageTypeHelper().IsMachineNonPersistent()
                && !_input.ShouldForceCheckIn)
            {
                OnVerbose("Satellite is running on a non-persistent machine. The image will not be modified this execution.");
            }
        }

        protected override Task<bool> BeforeCheckInAsync()
        {
            return Task.FromResult(ShouldCheckIn());
        }

        /// <summary>
        /// The child task calls ExecuterContext.Finish when every processor queue has finished,
        /// with the context's cancellation token passed along.
        /// </summary>
        protected override void AddCustomCheckInCancellingTasks()
        {
            // Called only in check-in or forced check-in modes. Membership and processor queue executers run in this mode.
            AddChildTask(_input.RuntimeExecuters.ProcessorQueues.DoOnAllFinishedAsync(_input.ExecuterContext.Finish, _input.ExecuterContext.CancellationToken));
        }

        /// <summary>
        /// Pending forced-update apps always trigger a check-in. Otherwise, the base's check-in
        /// stats decide against the current UTC time. With no stats, it checks in.
        /// ForcedCheckInExecuter overrides this to always return true.
        /// </summary>
        protected virtual bool ShouldCheckIn()
        {
            var applications = _input.ClientContext.RegistryModule.ReadForcedUpdateApps().Item1;
            if (applications.Count > 0)
            {
                return true;
            }
            else if (_checkInStats != null)
            {
                return _checkInStats.GetReadyToCheckIn(_input.CurrentTime.UtcNow);
            }
            return true;
        }

        private void RequestEcsmShutdownOnNoConnectionAvailable(object sender, string message)
        {
            OnError(Knowledgebase.FailedKuiperConnection("Shutting down application management due to inability to communicate with Kuiper.", message, this));
            _input.ExecuterContext.Cancel();
        }

        private void ConnectionSuccess(object sender, string message)
        {
            OnVerbose(message);
        }
    }
}
