namespace DorroRio.Extensions
{
    using System;
    using System.Globalization;

    /// <summary>
    /// A collection of extensions for the <see cref="MonthOfYear">MonthOfYear</see> enum.
    /// </summary>
    public static class MonthOfYearExtensions
    {
        /// <summary>
        /// Returns the month name culture-specific name.  This method
        /// calls <see cref="System.Globalization.DateTimeFormatInfo.GetMonthName(int)">DateTimeFormatInfo.GetMonthName</see>.
        /// </summary>
        /// <param name="value">The value of the month of the year to get the name.</param>
        /// <returns>Culture-specific name of the month of the year.</returns>
        public static string ToName(this MonthOfYear value)
        {
            // The enum's numeric value is passed straight to GetMonthName as the month number,
            // where January is 1. Undefined values are rejected here with ArgumentException.
            if (!Enum.IsDefined(typeof(MonthOfYear), value))
            {
                throw new ArgumentException(DorroRio.Properties.Resources.InvalidMonth, nameof(value));
            }

            // Names follow the culture that UserCultureInfo.Current returns at call time.
            DateTimeFormatInfo dateTimeInfo = Internationalization.UserCultureInfo.Current.DateTimeFormat;

            return dateTimeInfo.GetMonthName((int)value);
        }

        /// <summary>
        /// Returns the months's culture-specific abbreviated name.  This method
        /// calls <see cref="System.Globalization.DateTimeFormatInfo.GetAbbreviatedMonthName(int)">DateTimeFormatInfo.GetAbbreviatedMonthName</see>.
        /// </summary>
        /// <param name="value">The value of the month of year to get the abbreviated name.</param>
        /// <returns>Culture-specific abbreviated name of the month.</returns>
        public static string ToAbbr(this MonthOfYear value)
        {
            // Same check as ToName; the numeric value is used as the month number for
            // GetAbbreviatedMonthName.
            if (!Enum.IsDefined(typeof(MonthOfYear), value))
            {
                throw new ArgumentException(Properties.Resources.InvalidMonth, nameof(value));
            }

            DateTimeFormatInfo dateTimeInfo = Internationalization.UserCultureInfo.Current.DateTimeFormat;

            return dateTimeInfo.GetAbbreviatedMonthName((int)value);
        }
    }
}
