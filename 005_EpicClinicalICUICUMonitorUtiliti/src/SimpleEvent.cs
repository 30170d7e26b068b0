using System.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// A simple implementation analog to .NET framework's EventWaitHandle which lets us let multiple
    /// threads sleep until a central sender 'pulses', releasing all in the process.
    /// </summary>
    public class SimpleEvent
    {
        /// <summary>
        /// The locking object to use
        /// </summary>
        private readonly object _synchronizationObject = new object();

        /// <summary>
        /// 'Pulse' the waiting threads (i.e. trigger the event to release them)
        /// </summary>
        public void Trigger()
        {
            lock (_synchronizationObject)
            {
                // Only threads already inside Wait are released; a trigger with no waiters is lost
                // and is not remembered for a later Wait.
                Monitor.PulseAll(_synchronizationObject);
            }
        }

        /// <summary>
        /// Wait for the next event trigger
        /// </summary>
        public void Wait()
        {
            lock (_synchronizationObject)
            {
                // Wait releases the lock while sleeping, so Trigger can take it. A waiter that
                // enters after a trigger sleeps until the next one.
                Monitor.Wait(_synchronizationObject);
            }
        }
    }
}
