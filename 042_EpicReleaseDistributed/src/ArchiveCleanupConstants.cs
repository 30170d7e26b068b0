using System;
using Epic.Release.Extensions;

namespace Epic.Release.Distributed
{
    internal static class ArchiveCleanupConstants
    {
        /// <summary>
        /// The number of days that the active archive should be saved.
        /// </summary>
        public static int ActiveArchiveDaysToKeep => 3;

        /// <summary>
        /// The frequency in minutes that the archive cleanup process is being executed.
        /// </summary>
        public static int CleanupFrequencyInMinutes => (int)TimeSpan.FromDays(1).TotalMinutes;
    }
}
