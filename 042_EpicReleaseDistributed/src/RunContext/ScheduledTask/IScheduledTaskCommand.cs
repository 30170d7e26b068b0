using Epic.Release.Threading.Processes;
using Epic.Release.Execution;

namespace Epic.Release.Distributed.RunContext.ScheduledTask
{
    /// <summary>
    /// This is an IProcessRunnerInput, so the flags added here reach the process runner through
    /// that interface. A flag's value may be empty.
    /// </summary>
    public interface IScheduledTaskCommand : IProcessRunnerInput
    {
        /// <summary>
        /// Adds a ScheduledTaskFlag to the tasklist. Does not add any value to the flag.
        /// </summary>
        /// <param name="flag">The schedule task flag to add.</param>
        void Add(ScheduledTaskFlags flag);

        /// <summary>
        /// Adds a <see cref="ScheduledTaskFlags"/> and corresponding 
        /// value to the task.
        /// </summary>
        /// <param name="flag">The flag for the scheduled task.</param>
        /// <param name="value">The value of the scheduled task. Can be empty or emptystring.</param>
        void Add(ScheduledTaskFlags flag, string value);
    }
}
