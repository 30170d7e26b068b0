using System;

namespace Epic.Release.Distributed.RunContext.ScheduledTask
{
    /// <summary>
    /// Shared timing values, all in minutes. MaximumCheckInIntervalMinutes is 60 * 4 = 240, so the
    /// longest gap between regular check-ins is four hours. ServiceExecuter uses its own 1-minute
    /// run interval instead of RunIntervalMinutes.
    /// </summary>
    public static class DistributedTaskConstants
    {
        /// <summary>
        /// The name of the scheduled task.
        /// </summary>
        public const string TaskName = "Epic Satellite";
        /// <summary>
        /// Time between Satellite service loops or Scheduled Task run start times.
        /// </summary>
        public const int RunIntervalMinutes = 5;
        /// <summary>
        /// Minimum time between checking-in (regular, non-forced check-in)
        /// </summary>
        public const int MinimumCheckInIntervalMinutes = 5;
        /// <summary>
        /// Maximum time between checking-in (regular, non-forced check-in)
        /// </summary>
        public const int MaximumCheckInIntervalMinutes = 60 * 4;
        /// <summary>
        /// Default time between checking-in (regular, non-forced check-in)
        /// </summary>
        public const int DefaultCheckInIntervalMinutes = 15;
        /// <summary>
        /// Time added as a buffer to make sure that the scheduled tasks run after they should; this
        /// bit of extra time accounts for small inconsistencies between the scheduled task runtime
        /// and the XML file used to define the scheduled task and other processing time challenges.
        /// </summary>
        public static readonly TimeSpan CheckInBuffer = TimeSpan.FromSeconds(30);
    }
}
