#region Using Directives

using System;

using DorroRio.Internationalization;

#endregion

namespace DorroRio.Extensions
{
    /// <summary>
    /// Extensions method for TimeSpan to help formatting time durations.
    /// </summary>
    public static class TimeSpanExtensions
    {
        /// <summary>
        /// Creates a new timespan that is the same as the current except uses a value with 0 milliseconds
        /// </summary>
        /// <param name="value">The timespan to use as the base</param>
        /// <returns></returns>
        public static TimeSpan RemoveMilliseconds(this TimeSpan value)
        {
            long ticks = value.Ticks;
            // 10,000,000 ticks make one second. With negative spans the remainder is negative, so
            // the result truncates toward zero, e.g. -1.5 s becomes -1 s.
            return new TimeSpan(ticks - (ticks % TimeSpan.TicksPerSecond));
        }

        /// <summary>
        /// Creates a new timespan that is the sample as the current except uses a value of 0 seconds (and milliseconds)
        /// </summary>
        /// <param name="value">The timespan to use as the base</param>
        /// <returns></returns>
        public static TimeSpan RemoveSeconds(this TimeSpan value)
        {
            long ticks = value.Ticks;
            // 600,000,000 ticks make one minute, e.g. 2 min 30 s becomes 2 min.
            return new TimeSpan(ticks - (ticks % TimeSpan.TicksPerMinute));
        }
    }
}
