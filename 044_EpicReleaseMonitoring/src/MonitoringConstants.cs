/*
 * Shared monitoring constants; the two delays set how long each polling provider waits before its
 * first IsRunning check and between later checks.
 */
using System;

namespace Epic.Release.Monitoring
{
    /// <summary>
    /// A class for monitoring constants.
    /// </summary>
    public class MonitoringConstants
    {
        public static readonly string UrlDelimiter = ",";

        public const int DefaultCollectionIntervalMinutes = 5;

        internal static TimeSpan WaitTimeForFirstStatusCheck = TimeSpan.FromSeconds(15);
        internal static TimeSpan WaitTimeBetweenStatusCheck = TimeSpan.FromSeconds(10);
    }
}
