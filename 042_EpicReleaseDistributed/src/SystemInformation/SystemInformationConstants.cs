namespace Epic.Release.Distributed.SystemInformation
{
    /// <summary>
    /// 10080 minutes is 7 days (7 × 24 × 60). The run check happens every 5 minutes.
    /// </summary>
    internal static class SystemInformationConstants
    {
        /// <summary>
        /// The interval, in minutes, of how often distributed agent will report System Information.
        /// </summary>
        public const int SystemInformationReportIntervalMinutes = 10080;

        /// <summary>
        /// The interval, in minutes, of how often distributed agent will run.
        /// </summary>
        public const int SystemInformationRunReportInterval = 5;
    }
}
