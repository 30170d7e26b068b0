namespace DorroRio.Extensions
{
    using System;
    using System.Globalization;
    using DorroRio.Internationalization;

    /// <summary>
    /// A collection of extension methods to the DayOfWeek class.
    /// </summary>
    public static class DayOfWeekExtensions
    {
        /// <summary>
        /// Converts a .NET DayOfWeek to an M day.
        /// </summary>
        /// <param name="day">The .NET DayOfWeek to convert.</param>
        /// <returns>The MDay enum matching the DayOfWeek.</returns>
        public static MDay ToMDay(this DayOfWeek day)
        {
            // Shifts by 3 modulo 7: Sunday (0) gives 3, Thursday (4) gives 0, and Saturday (6)
            // gives 2.
            return (MDay)((((int)day) + 3) % 7);
        }

        /// <summary>
        /// Returns the next DayOfWeek.
        /// </summary>
        /// <param name="day">The DayOfWeek.</param>
        /// <returns>The next DayOfWeek.</returns>
        public static DayOfWeek ToNextDay(this DayOfWeek day)
        {
            // Saturday (6) wraps around to Sunday (0).
            return (DayOfWeek)(((int)day + 1) % 7);
        }

        /// <summary>
        /// Returns the culture-specific name of the specified <see cref="System.DayOfWeek">DayOfWeek value</see>.
        /// </summary>
        /// <param name="day">The value of the weekday to get the culture date time name.</param>
        /// <returns>A string containing the name of the specified <see cref="DayOfWeek">DayOfWeek</see> value.</returns>
        /// <exception cref="System.ArgumentException">Thrown when <paramref name="day">day</paramref> is out of line.</exception>
        public static string ToNameString(this DayOfWeek day)
        {
            // Undefined values are rejected here with ArgumentException, before they reach
            // GetDayName.
            if (!Enum.IsDefined(typeof(DayOfWeek), day))
            {
                throw new ArgumentException("day of week was out of bounds.", nameof(day));
            }

            DateTimeFormatInfo dateTimeInfo = UserCultureInfo.Current.DateTimeFormat;

            return dateTimeInfo.GetDayName(day);
        }

        /// <summary>
        /// Gets the current country's PrimaryWeekendDay.
        /// </summary>
        /// <returns>The current country's PrimaryWeekendDay.</returns>
        public static DayOfWeek PrimaryWeekendDay => CountryInfo.Current.PrimaryWeekendDay;

        /// <summary>
        /// Gets the current country's first WeekendDay.
        /// </summary>
        /// <returns>The current country's first weekendday.</returns>
        public static DayOfWeek FirstWeekendDay => CountryInfo.Current.FirstWeekendDay;

        /// <summary>
        /// Gets the current country's second WeekendDay.
        /// </summary>
        /// <returns>The current country's second weekendday.</returns>
        public static DayOfWeek SecondWeekendDay => CountryInfo.Current.SecondWeekendDay;

        /// <summary>
        /// Gets the current country's first DayOfWeek.
        /// </summary>
        /// <returns>The current country's first DayOfWeek.</returns>
        public static DayOfWeek FirstDayOfWeek => CountryInfo.Current.FirstDayOfWeek;
    }
}
