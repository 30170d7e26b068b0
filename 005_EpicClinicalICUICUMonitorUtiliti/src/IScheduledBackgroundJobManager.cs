/*
 * Adds scheduled background jobs, returning a key for each, and ends one job by key or every job
 * of a type.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Utilities {
    public interface IScheduledBackgroundJobManager {
        ScheduledBackgroundJobKey AddJob(CreateScheduledBackgroundJobArgs args, ScheduledBackgroundJobType type = ScheduledBackgroundJobType.Unspecified);
        void EndAllJobsWithType(ScheduledBackgroundJobType type, bool runFinalTime);
        /// <summary>
        /// runFinalTime defaults to false here, but EndAllJobsWithType requires it.
        /// </summary>
        bool EndJob(ScheduledBackgroundJobKey key, bool runFinalTime = false);
    }
}
