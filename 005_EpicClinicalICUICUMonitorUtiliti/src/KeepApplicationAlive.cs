using System.Threading;
using System.Threading.Tasks;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// The initial window creates a task that gets cancelled when the window is closed using this method anytime we spin
    /// up a window, this allows us to implement the CountdownEvent in the same manner upon window closed
    /// </summary>
    public static class KeepApplicationAlive
    {
        /// <summary>
        /// The count starts at one, which stands for the initial window, so waiting on it blocks
        /// until that window's task and every registered task have signalled.
        /// </summary>
        public static readonly CountdownEvent RemainingTasks = new CountdownEvent(1);

        public static void WaitOnThread(Thread thread)
        {
            // The join runs on a long-running task so that a thread can be tracked through the
            // same countdown as any task.
            WaitOnTask(MonitorUtilities.StartLongRunningTask(() => thread.Join()));
        }

        public static void WaitOnTask(Task task)
        {
            // The count is raised before the continuation is attached, so a task that has already
            // finished cannot signal before it was counted.
            RemainingTasks.AddCount();
            // The continuation runs whether the task succeeds, faults or is cancelled, so every
            // added count is always signalled once.
            task.ContinueWith(a => RemainingTasks.Signal());
        }
    }
}
