using System;

namespace DorroRio.Extensions
{
    /// <summary>
    /// Holds extension methods for WorkWeekday
    /// </summary>
    public static class WorkWeekdayExtensions
    {
        /// <summary>
        /// Converts WorkWeekday to a DayOfWeek
        /// </summary>
        /// <param name="value">The WorkWeekday intance to convert</param>
        /// <returns>The DayOfWeek equivelant of the WorkWeekday</returns>
        public static DayOfWeek ToDayOfWeek(this WorkWeekday value)
        {
            // The result is the day after SecondWeekendDay advanced by value and wrapped into
            // 0..6. Value 0 gives the day right after SecondWeekendDay.
            return (DayOfWeek)(((int)DayOfWeekExtensions.SecondWeekendDay + (int)value + 1) % 7);
        }
    }
}
