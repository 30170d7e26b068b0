using System.Threading;

namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    /// <summary>
    /// Tracks in-flight collections so a new interval can see that the previous one is still
    /// sending.
    /// </summary>
    class MetricCollectionThreadCounter
    {
        long _threadCounter;

        /// <summary>
        /// Increment thread counter before metric collection.
        /// </summary>
        public void Increment()
        {
            Interlocked.Increment(ref _threadCounter);
        }

        /// <summary>
        /// Decrement thread counter after completion of metric collection and reset counter to 0 if it drops below 0.
        /// </summary>
        public void Decrement()
        {
            // Clamping to 0 keeps an extra Decrement from leaving a negative count that would hide
            // the next Increment from IsRunning. The decrement and the reset are separate steps,
            // so an Increment between them is lost.
            if (Interlocked.Decrement(ref _threadCounter) < 0)
            {
                Interlocked.Exchange(ref _threadCounter, 0); //in case any race conditions occur and decrement by stray/extra threads
            }
        }

        /// <summary>
        /// Check for running thread(s).
        /// </summary>
        /// <returns>boolean of whether or not thread counter >0 (if other threads exist).</returns>
        public bool IsRunning()
        {
            return (Interlocked.Read(ref _threadCounter)) > 0;
        }
    }
}
