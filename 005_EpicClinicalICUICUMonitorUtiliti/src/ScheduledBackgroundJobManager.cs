using System;
using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// Singleton for managing background jobs that need to execute on a schedule
    /// What this basically does is manage your usage of Timers on different threads so you can then handle the
    /// results of whatever you're doing in those timers with the thread's completed method and from there update
    /// the UI.
    ///     Essentially:
    ///      ScheduledBackgroundJobManager.Instance.AddJob(args) where args describes
    ///      the job as an aggregation of:
    ///         ExecutionInterval of type TimeSpan that represents how long we would wait between executing RunMethod
    ///          and Completed methods
    ///         RunMethod which is executed in the background
    ///         InputObject which is passed to RunMethod
    ///         CompleteMethod which is executed after RunMethod has finished.
    /// </summary>
    public class ScheduledBackgroundJobManager : IScheduledBackgroundJobManager
    {
        /// <summary>
        /// A static property to the singleton instance for accessing the single instance
        /// </summary>
        public static ScheduledBackgroundJobManager Instance { get; private set; }

        /// <summary>
        /// Function to reference any unhandled exceptions thrown during job execution.
        /// </summary>
        public event Action<string, Exception> UnhandledExceptionDuringJobExecution;

        /// <summary>
        /// Dictionary for tracking the relationships between keys and jobs
        /// </summary>
        private Dictionary<ScheduledBackgroundJobKey, ScheduledBackgroundJob> _jobs;

        /// <summary>
        /// Static constructor for setting up the singleton properly
        /// </summary>
        static ScheduledBackgroundJobManager()
        {
            // The static constructor runs once per domain before first use, so Instance is created
            // exactly once.
            Instance = new ScheduledBackgroundJobManager();
        }

        /// <summary>
        /// Private constructor for setting up an instance in a thread-safe way
        /// </summary>
        private ScheduledBackgroundJobManager()
        {
            _jobs = new Dictionary<ScheduledBackgroundJobKey, ScheduledBackgroundJob>();
        }

        /// <summary>
        /// Since this manager is a singleton, this constructor allows us to set up a test manager for unit tests to inject into the service request
        /// manager.
        /// </summary>
        /// <param name="jobDictionary"></param>
        public ScheduledBackgroundJobManager(Dictionary<ScheduledBackgroundJobKey, ScheduledBackgroundJob> jobDictionary)
        {
            // The given dictionary is used as is and is also the lock object, so the caller must
            // not lock or change it elsewhere.
            _jobs = jobDictionary;
        }

        /// <summary>
        /// Adds a new background job, specifying some definitions in a dictionary and how it should be run. See the class body for more information on the definitions.
        /// </summary>
        /// <param name="args">A dictionary of the creation arguments</param>
        /// <param name="type">The kind of background job that this is meant to represent</param>
        /// <returns></returns>
        public ScheduledBackgroundJobKey AddJob(CreateScheduledBackgroundJobArgs args, ScheduledBackgroundJobType type = ScheduledBackgroundJobType.Unspecified)
        {
            ScheduledBackgroundJob newJob = new ScheduledBackgroundJob(args);
            ScheduledBackgroundJobKey newKey = new ScheduledBackgroundJobKey(type);

            // Every read and write of the dictionary is under this lock, because jobs may be added
            // and ended from different threads.
            lock (_jobs)
            {
                // Keys take a fresh subscribe number, so this Add never meets a duplicate.
                _jobs.Add(newKey, newJob);
            }

            // The timer is started outside the lock, so the job's first tick cannot wait on the
            // manager's lock.
            newJob.Start();

            return newKey;
        }

        /// <summary>
        /// Ends a job via a key.
        /// </summary>
        /// <param name="key">The subscription key for the job to end.</param>
        /// <param name="runFinalTime">Determines whether an in-progress job should complete before ending.</param>
        /// <returns>Returns whether the dispose was valid or not.</returns>
        public bool EndJob(ScheduledBackgroundJobKey key, bool runFinalTime = false)
        {
            lock (_jobs)
            {
                // An unknown or already ended key returns false and does nothing.
                if (_jobs.ContainsKey(key))
                {
                    // Dispose is called before Remove, so a job is never dropped from the
                    // dictionary while its timer still runs.
                    _jobs[key].Dispose(runFinalTime);
                    return _jobs.Remove(key);
                }
            }

            return false;
        }

        /// <summary>
        /// Ends all jobs with a certain type.
        /// </summary>
        /// <param name="type">The job type to end.</param>
        /// <param name="runFinalTime">Determines whether an in-progress timer should complete before ending.</param>
        public void EndAllJobsWithType(ScheduledBackgroundJobType type, bool runFinalTime)
        {
            // Unspecified is the default type, so ending by it would end every untyped job at
            // once, and this is refused.
            if (type == ScheduledBackgroundJobType.Unspecified)
            {
                throw new ArgumentException("Cannot end all jobs with Unspecified type.");
            }

            // Keys are gathered first because removing them while enumerating the dictionary would
            // throw.
            List<ScheduledBackgroundJobKey> jobsToRemove = new List<ScheduledBackgroundJobKey>();

            lock (_jobs)
            {
                foreach (ScheduledBackgroundJobKey key in _jobs.Keys)
                {
                    if (key.JobType == type)
                    {
                        jobsToRemove.Add(key);
                    }
                }

                foreach (ScheduledBackgroundJobKey key in jobsToRemove)
                {
                    _jobs[key].Dispose(runFinalTime);
                    _jobs.Remove(key);
                }
            }
        }

        /// <summary>
        /// A warpper by which to define the event, internal as it's only meant to be called within the manager.
        /// </summary>
        /// <param name="methodName"></param>
        /// <param name="exceptionThrown"></param>
        internal void RaiseUnhandledExceptionDuringJobExecution(string methodName, Exception exceptionThrown)
        {
            // The handler is read twice, so a subscriber removed between the check and the call on
            // another thread could leave a null.
            if (UnhandledExceptionDuringJobExecution != null)
            {
                UnhandledExceptionDuringJobExecution(methodName, exceptionThrown);
            }
        }
    }
}
