using System;
using System.ComponentModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Interface for a class that holds conversion logic for individual time zones.
    /// </summary>
    public interface ITimeConverter
    {
        /// <summary>
        /// Converts a UTC timestamp to local time.
        /// </summary>
        /// <param name="utc">The UTC timestamp.</param>
        /// <returns>The timestamp in local time.</returns>
        DateTime UtcToLocal(DateTime utc);

        /// <summary>
        /// Converts a local timestamp to UTC.
        /// </summary>
        /// <param name="local">The local timestamp.</param>
        /// <returns>The timestamp in UTC.</returns>
        DateTime LocalToUtc(DateTime local);

        /// <summary>
        /// Gets the next DST change in local time.
        /// </summary>
        /// <param name="current">The current UTC time.</param>
        /// <returns>The time of the next DST change (always in local time).</returns>
        DateTime GetNextDSTChange(DateTime current);

        /// <summary>
        /// Gets the timezone name.
        /// This must always be in Microsoft (lower case) format
        /// See:  http://msdn.microsoft.com/en-us/library/windows/desktop/ms724253(v=vs.85).aspx
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        string TimeZoneName { get; }

        /// <summary>
        /// Gets the time zone identifier.
        /// </summary>
        string TimeZoneId { get; }
    }
}
