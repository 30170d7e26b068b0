using Epic.Release.Threading.Processes;
using Epic.Release.Execution;

namespace Epic.Release.Distributed.RunContext.ScheduledTask
{
    /// <summary>
    /// Defines an input for <see cref="IScheduledTaskCommand"/>.
    /// </summary>
    public interface IScheduledTaskCommandInput
    {
        /// <summary>
        /// Gets the Task name.
        /// </summary>
        string TaskName { get; }

        /// <summary>
        /// Gets a flag indicating whether to include
        /// a flag in the scheduled task control.
        /// </summary>
        ScheduledTaskFlags Flag { get; }
    }
}
