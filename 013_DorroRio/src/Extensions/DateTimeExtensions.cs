namespace DorroRio.Extensions
{
    using System;
    using System.Globalization;

    /// <summary>
    /// DateTime extension methods.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Day 0 of M's dates and instant 0 of its instants: 1840-12-31 00:00 UTC.
        /// </summary>
        public static readonly DateTime MEpochUTC = new DateTime(1840, 12, 31, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Drops the seconds and the fraction of the second.
        /// </summary>
        public static DateTime RemoveSeconds(this DateTime value)
        {
            return new DateTime(value.Ticks - (value.Ticks % TimeSpan.TicksPerMinute), value.Kind);
        }

        /// <summary>
        /// Drops the fraction of the second.
        /// </summary>
        public static DateTime RemoveMilliseconds(this DateTime value)
        {
            return new DateTime(value.Ticks - (value.Ticks % TimeSpan.TicksPerSecond), value.Kind);
        }

        /// <summary>
        /// Writes the time as a JavaScript Date constructor with its clock fields, for example
        /// "new Date(2020,0,31,13,5,9,250)" (JavaScript counts months from 0).
        /// </summary>
        public static string ToJavascriptNewDate(this DateTime value)
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                "new Date({0},{1},{2},{3},{4},{5},{6})",
                value.Year,
                value.Month - 1,
                value.Day,
                value.Hour,
                value.Minute,
                value.Second,
                value.Millisecond);
        }
    }
}
