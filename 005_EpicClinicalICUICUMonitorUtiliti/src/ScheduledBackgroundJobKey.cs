namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// While the way this is currently used, it's not important, this key value can be used in the future to reference part of a job's vitals
    /// </summary>
    public class ScheduledBackgroundJobKey
    {
        private static object _subscribeCountLock = new object();
        private static long _subscribeCount = 0;

        /// <summary>
        /// When using AddJob, use Subscribe number pertaining to job to be able to remove at a later time
        /// </summary>
        public long SubscribeNumber { get; private set; }

        /// <summary>
        /// Indicates the type of job
        /// </summary>
        public ScheduledBackgroundJobType JobType { get; private set; }

        /// <summary>
        /// Constructor for ScheduledBackgroundJobKey populating the SubscribeNumber with an appropriate and thread-safe SubscribeCount++.
        /// </summary>
        public ScheduledBackgroundJobKey(ScheduledBackgroundJobType type = ScheduledBackgroundJobType.Unspecified)
        {
            lock (_subscribeCountLock)
            {
                // The counter is read and raised under the lock, so concurrent keys never share a
                // number.
                SubscribeNumber = _subscribeCount++;
            }

            JobType = type;
        }

        public override bool Equals(object obj)
        {
            ScheduledBackgroundJobKey compareKey = obj as ScheduledBackgroundJobKey;

            // Keys compare by subscribe number alone, so job type plays no part in dictionary
            // lookups.
            return (compareKey != null && SubscribeNumber == compareKey.SubscribeNumber);
        }

        public override int GetHashCode()
        {
            return SubscribeNumber.GetHashCode();
        }
    }
}
