/*
 * States of a purge task, each with Description text for display; the values are implicit, running
 * from NotStarted = 0 up to StoppedLogSpace = 8.
 */
using System.ComponentModel;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public enum DataPurgingTaskStatus
    {
        [Description("Not Started")]
        NotStarted,

        [Description("Starting")]
        Starting,
        [Description("Running")]
        Running,

        [Description("Completed")]
        Completed,

        [Description("Aborted")]
        Aborted,

        [Description("Stopped (Time Limit Exceeded)")]
        StoppedTimeLimitExceeded,

        [Description("Failed to Start")]
        StartFailed,

        [Description("Stopped (Error Encountered)")]
        ErrorMidWay,

        [Description("Stopped (Transaction log filling up)")]
        StoppedLogSpace,
        // Members its callers in other versions use.
        NotRunning,
        /// <summary>
        /// Counting on from StoppedLogSpace makes NotRunning 9, InProgress 10 and Success 11, so
        /// inserting a member above them shifts all three.
        /// </summary>
        InProgress,
        Success
    }
}
