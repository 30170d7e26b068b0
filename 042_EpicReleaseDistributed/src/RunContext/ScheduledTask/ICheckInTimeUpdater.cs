using Epic.Release.Diagnostics;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.RunContext.ScheduledTask
{
    /// <summary>
    /// Reset returns a Task; await it so that failures are observed.
    /// </summary>
    public interface ICheckInTimeUpdater : IAutomationObservable
    {
        /// <summary>
        /// Resets the scheduled task start time.
        /// </summary>
        Task Reset();
    }
}
