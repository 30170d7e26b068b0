using System;
using System.Threading.Tasks;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// An observable whose messages, raised on any thread, reach its subscribers only on the thread
    /// that calls WaitMessages (a cmdlet may write only from its pipeline thread).
    /// </summary>
    public interface ISynchronizedAutomationObservable : IAutomationObservable, IDisposable
    {
        /// <summary>
        /// Raises the queued messages on this thread until the task has completed and no message
        /// is left. The task's fault is not thrown here.
        /// </summary>
        void WaitMessages(Task task);
    }
}
