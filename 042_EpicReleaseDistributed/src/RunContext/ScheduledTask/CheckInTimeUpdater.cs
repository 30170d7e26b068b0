/*
 * Resets check-in timing: it deletes the stored check-in statistics file and moves the scheduled
 * task's next start to five minutes from now. The parameterless constructor wires in the real
 * scheduled-task controller, a stats accessor over the client context's registry module, and the
 * current-time proxy. The internal constructor allows injecting all three.
 */
using System;
using Epic.Release.Distributed.RunContext.Service;
using Epic.Release.Distributed.RunContext.Settings;
using Epic.Release.Diagnostics;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.RunContext.ScheduledTask
{
    public class CheckInTimeUpdater : AutomationObservableBase, ICheckInTimeUpdater
    {
        readonly IScheduledTaskController _taskController;
        readonly DataAccessor<CheckInStats> _statsAccessor;
        readonly ICurrentTime _time;

        public CheckInTimeUpdater() : this(new DistributedScheduledTaskController(),
                                            CheckInStats.GetDataAccessor(ClientContextFactory.GetClientContext().RegistryModule),
                                            CurrentTimeProxy.Get())
        { }

        internal CheckInTimeUpdater(IScheduledTaskController distributedTaskController,
                                            DataAccessor<CheckInStats> checkInStatsAccessor,
                                            ICurrentTime time)
        {
            _taskController = distributedTaskController ?? throw new ArgumentNullException(nameof(distributedTaskController));
            _statsAccessor = checkInStatsAccessor ?? throw new ArgumentNullException(nameof(checkInStatsAccessor));
            _time = time ?? throw new ArgumentNullException(nameof(time));
        }

        /// <summary>
        /// Failures are logged as a warning plus debug detail and are not rethrown. Because the
        /// delete runs first, a failed delete skips the start-time update. SetStartTimeAsync writes
        /// only the date and hour:minute, so 10:03:45 plus five minutes becomes 10:08.
        /// </summary>
        public async Task Reset()
        {
            try
            {
                _statsAccessor.FileInfo.Delete();
                var updatedStartTime = _time.Now + TimeSpan.FromMinutes(5);
                await _taskController.SetStartTimeAsync(updatedStartTime);
            }
            catch(Exception e)
            {
                OnWarning("Failed to reset the next check-in time: " + e.Message);
                OnDebug(e);
            }
        }
    }
}
