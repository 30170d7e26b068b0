namespace DorroRio.Extensions
{
    using System;
    using System.Globalization;
    using DorroRio.Internationalization;

    /// <summary>
    /// Static methods to perform common date time operations for M and MTIME.
    /// </summary>
    public static class DateTimeUtils
    {
        /// <summary>
		/// The Epic M Date Translation value.
		/// </summary>
        private const int DatTranslationValue = 121531;

        /// <summary>
        /// Gets the country's default date pattern.
        /// </summary>
        /// <returns>The country's default date pattern.</returns>
        public static string DefaultDatePattern => CountryInfo.Current.DateFormatsMap[DateFormats.defaultFormat];

        /// <summary>
        /// Gets the country's default time pattern.
        /// </summary>
        /// <returns>The country's default time pattern.</returns>
        public static string DefaultTimePattern => CountryInfo.Current.TimeFormatsMap[TimeFormats.defaultFormat];

        /// <summary>
        /// Convert an M date to a .NET DateTime.
        /// </summary>
        /// <param name="date">The M date value to convert.</param>
        /// <exception cref="System.ArgumentOutOfRangeException"><paramref name="date">date</paramref> cannot be less than 1.</exception>
        /// <returns>A .NET DateTime from the M date value.</returns>
        public static DateTime MDateToDateTime(int date)
        {
            // The default is the non-UTC form, so the result has Kind Unspecified.
            return DateTimeUtils.MDateToDateTime(date, false);
        }

        /// <summary>
        /// Convert an M date to a .NET DateTime.
        /// </summary>
        /// <param name="date">The M date value to convert.</param>
        /// <param name="utc">False if the date has been adjusted for the timezone; true in UTC.</param>
        /// <returns>A .NET DateTime from the M date value.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException"><paramref name="date">date</paramref> cannot be less than 1.</exception>
        public static DateTime MDateToDateTime(int date, bool utc)
        {
            // Zero and negative values are rejected. Date 1 is one day after MEpochUTC.
            if (date < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(date), date, "M date cannot be less than 1");
            }

            // AddDays keeps the Kind of MEpochUTC, so utc true returns it unchanged.
            var dateTime = DateTimeExtensions.MEpochUTC.AddDays(date);
            if (!utc)
            {
                // SpecifyKind only relabels the Kind; the clock value is not converted to any time
                // zone.
                dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified);
            }

            return dateTime;
        }

        /// <summary>
        /// Convert an M time to a .NET DateTime using the MEpoch.
        /// </summary>
        /// <param name="time">The M time value to convert.</param>
        /// <returns>A .NET DateTime from the M time value.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException"><paramref name="time">time</paramref> must be between 0 and 86399.</exception>
        public static DateTime MTimeToDateTime(int time)
        {
            // The result is the epoch day plus the seconds since midnight, so only the time of day
            // means anything. Example: 3661 gives 01:01:01.
            return AddMTime(DateTimeExtensions.MEpochUTC, time);
        }

        /// <summary>
        /// Converts a M instant to a .NET DateTime in UTC.
        /// </summary>
        /// <param name="instant">The M instant value to convert.</param>
        /// <exception cref="System.ArgumentOutOfRangeException"><paramref name="instant">instant</paramref> must be greater than or equal to 1.</exception>
        /// <returns>A .NET DateTime from the M instant value.</returns>
        public static DateTime MInstantToDateTime(long instant)
        {
            // There is no upper bound here. An instant past DateTime.MaxValue makes AddSeconds
            // throw ArgumentOutOfRangeException.
            if (instant < 1L)
            {
                throw new ArgumentOutOfRangeException(nameof(instant), instant, "M instant cannot be less than 1.");
            }

            // The Kind is whatever MEpochUTC carries; there is no Unspecified relabelling as in
            // MDateToDateTime.
            return DateTimeExtensions.MEpochUTC.AddSeconds(instant);
        }

        /// <summary>
        /// Converts an M (SQL) Horolog to a .NET DateTime using the MEpoch.
        /// </summary>
        /// <param name="horolog">The M Horolog value to convert.</param>
        /// <exception cref="System.ArgumentNullException">Thrown when <paramref name="horolog">horolog</paramref> is null or empty.</exception>
        /// <exception cref="System.ArgumentException">Thrown when the first or second part of the Horolog is not numeric.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException"><paramref name="horolog">horolog's</paramref> MTime (second part) must be between 0 and 86399.</exception>
        /// <returns>A .NET DateTime from the M Horolog value.</returns>
        public static DateTime MHorologToDateTime(string horolog)
        {
            if (string.IsNullOrEmpty(horolog))
            {
                throw new ArgumentNullException(nameof(horolog));
            }

            // Only the outer whitespace is trimmed. int.TryParse then accepts whitespace around
            // each part and a leading sign. Example: "65000,3600" is day 65000 at 01:00:00.
            string[] horologArray = horolog.Trim().Split(',');
            if (horologArray.Length != 2 ||
                !int.TryParse(horologArray[0], out int date) ||
                !int.TryParse(horologArray[1], out int time))
            {
                throw new ArgumentException("M Horolog must consist of two numeric strings separated by a comma.", nameof(horolog));
            }

            // The date is checked first, so a date below 1 throws before the time range is
            // checked. The result has Kind Unspecified.
            return DateTimeUtils.AddMTime(DateTimeUtils.MDateToDateTime(date), time);
        }

        /// <summary>
        /// Convert an <code>DAT</code> to a .NET DateTime.
        /// </summary>
        /// <param name="DAT">The <code>DAT</code> value to convert.</param>
        /// <returns>A .NET DateTime from the <code>DAT</code> value.</returns>
        /// <exception cref="System.ArgumentNullException">Thrown when the <paramref name="DAT">DAT</paramref> value is null.</exception>
        /// <exception cref="System.ArgumentException">Thrown when the <paramref name="DAT">DAT</paramref> is not a numeric value.</exception>
        public static DateTime DatToDateTime(string DAT)
        {
            if (string.IsNullOrEmpty(DAT))
            {
                throw new ArgumentNullException(nameof(DAT));
            }

            // The styles allow surrounding whitespace and a decimal point, but no sign, exponent
            // or group separator. Invariant culture makes '.' the only decimal separator.
            if (!
                double.TryParse(
                    DAT,
                    NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint,
                    CultureInfo.InvariantCulture, out double result))
            {
                throw new ArgumentException("DAT must be a numeric string of integer or floating point number", nameof(DAT));
            }

            // The M date is DatTranslationValue minus DAT, truncated toward zero. Example: DAT
            // "121529.5" gives 1.5, which becomes date 1. A DAT of 121531 or more gives date 0 or
            // less and throws ArgumentOutOfRangeException.
            return DateTimeUtils.MDateToDateTime((int)(Math.Truncate(DateTimeUtils.DatTranslationValue - result)));
        }

        /// <summary>
        /// Adds an M time of day, in seconds since midnight, to date.
        /// </summary>
        private static DateTime AddMTime(DateTime date, int mTime)
        {
            // 86399 is 24 * 60 * 60 - 1, the last second of a day, so the result always stays on
            // the same date.
            if (mTime < 0 || mTime > 86399)
            {
                throw new ArgumentOutOfRangeException(nameof(mTime), mTime, "M time must be between 0 and 86399");
            }

            return date.AddSeconds(mTime);
        }
    }
}
