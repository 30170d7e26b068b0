#region Using Directives

using System;
using System.Linq;

using DorroRio.Internationalization;
using DorroRio.Properties;

#endregion

namespace DorroRio.Extensions
{
    /// <summary>
    /// Encapsulates a relative date (a date base on a shortcut option) and the
    /// offset value from that base.
    /// </summary>
    public class RelativeDate
    {
        #region Private Constructor

        // Lets the factory create the relative date
        private RelativeDate(DateShortcuts shortcut, int offsetValue)
        {
            Shortcut = shortcut;
            OffsetValue = offsetValue;
        }

        #endregion

        #region Properties
        /// <summary>
        /// The Shortcut value.
        /// </summary>
        public DateShortcuts Shortcut { get; private set; }

        /// <summary>
        /// The Offset value.
        /// </summary>
        public int OffsetValue { get; private set; }
        #endregion

        #region Factory Methods

        /// <summary>
        /// Tries to convert a locale formatted relative date into a relative date object. e.g. T+0, M-13, W-1, etc..
        /// </summary>
        /// <param name="localeRelativeDate">the relative date string</param>
        /// <returns>a RelativeDate type</returns>
        /// <remarks>Only integers are allowed, sames rules as specified on the relative date dictionaries</remarks>
        public static RelativeDate FromLocaleString(string localeRelativeDate)
        {
            string shortcutValue;
            string offsetValue;

            // The string is split into the shortcut token and the optional signed offset text.
            // Parsing the offset is done below.
            ExtensionUtils.SplitShortcutString(localeRelativeDate, out shortcutValue, out offsetValue);

            LocaleInfo localeInfo = LocaleInfo.Current;

            // Try to convert this token to a shortcut type
            DateShortcuts shortcut;
            // The token is matched against the current locale's shortcut names, so the same text
            // can fail under another locale.
            if (!localeInfo.TryGetDateShortcut(shortcutValue, out shortcut))
            {
                // There doesn't exist a shortcut type for this value
                throw new ArgumentException(Resources.InvalidLocaleshortcut, "localeRelativeDate");
            }

            int offset = 0;

            // If the offset value exists then try parsing it into an integer, it may possible
            // to come in as a fractional number from the server so we also need to account for it.
            if (!string.IsNullOrEmpty(offsetValue))
            {
                float offsetFloat;
                // float.TryParse without a culture uses the current culture's separators.
                if (!float.TryParse(offsetValue, out offsetFloat))
                {
                    throw new ArgumentException(Resources.InvalidLocaleshortcut, "localeRelativeDate");
                }

                // The cast truncates toward zero, e.g. 2.5 becomes 2. The comparison below detects
                // the lost fraction.
                offset = (int)offsetFloat;

                // After converting this to an int, check if this number was a valid int too
                if (offset != offsetFloat)
                {
                    // if a fractional year value is entered, then convert it to months
                    if (shortcut == DateShortcuts.Year)
                    {
                        // Only a year offset may be fractional, and it is turned into whole
                        // months, e.g. Y+1.5 becomes M+18.
                        offsetFloat *= 12;
                        shortcut = DateShortcuts.Month;
                    }
                    else
                    {
                        // Not a valid whole offset and not a valid number of months
                        throw new ArgumentException(Resources.InvalidLocaleshortcut, "localeRelativeDate");
                    }

                    // The month count must also be whole, e.g. Y+0.1 gives 1.2 months and is
                    // rejected.
                    offset = (int)offsetFloat;

                    // If there are further fractional values in the months, then it's too small to count
                    if (offset != offsetFloat)
                    {
                        throw new ArgumentException(Resources.InvalidLocaleshortcut, "localeRelativeDate");
                    }
                }
            }

            return new RelativeDate(shortcut, offset);
        }

        /// <summary>
        /// Tries to convert a locale formatted relative date into a relative date object. e.g. ct0, cm-13, cw-1, etc..
        /// </summary>
        /// <param name="normalizedRelativeDate">the relative date string</param>
        /// <returns>a RelativeDate type</returns>
        /// <remarks>Only positive and negative integers are allowed, sames rules as specified on the relative date dictionaries</remarks>
        public static RelativeDate FromNormalizedString(string normalizedRelativeDate)
        {
            string shortcutValue;
            string offsetValue;

            ExtensionUtils.SplitShortcutString(normalizedRelativeDate, out shortcutValue, out offsetValue);

            // Try to convert this token to a shortcut type
            DateShortcuts shortcut;
            if (!DateInfo.TryGetShortcut(shortcutValue, out shortcut))
            {
                // There doesn't exist a shortcut type for this value
                throw new ArgumentException("Invalid normalized relative date.", "normalizedRelativeDate");
            }

            int offset = 0;

            // If the offset value exists then try parsing it into an integer.
            if (!string.IsNullOrEmpty(offsetValue))
            {
                // The normalized form allows integers only. Int32.Parse throws FormatException on
                // a fractional or malformed offset and OverflowException outside the int range.
                offset = Int32.Parse(offsetValue);
            }

            return new RelativeDate(shortcut, offset);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a <c>DateTime</c> object representing the current date for the shortcut type
        /// with the offset applied.
        /// </summary>
        /// <returns>DateTime</returns>
        public DateTime ToDateTime()
        {
            return ToDateTime(null);
        }

        /// <summary>
        /// Returns a <c>DateTime</c> object representing the current date for the shortcut type
        /// with the offset applied.
        /// </summary>
        /// <param name="startDate">Needs the start date in order to calculate StartDate + offset value.</param>
        /// <returns>DateTime</returns>
        /// <remarks>An unhandled exception is thrown if the shortcut is <c>DateShortcuts.StartDate</c> and <c>startDate</c> is null.</remarks>
        public DateTime ToDateTime(DateTime? startDate)
        {
            // The time of day is dropped, so every shortcut except Start resolves to midnight.
            DateTime baseDateTime = GlobalCultureInfoManager.GetCurrentTime().Date;

            // Determine the operation based on the shortcut type
            // NOTE: Please keep these in same order as in DateShortcutType enum
            switch (Shortcut)
            {
                // Base plus Offset
                case DateShortcuts.Today:
                    return baseDateTime.AddDays(OffsetValue);

                // Base plus Offset * 7
                case DateShortcuts.Week:
                    return baseDateTime.AddDays(7 * OffsetValue);

                // Base plus Offset
                case DateShortcuts.Month:
                    // AddMonths clamps to the last valid day, e.g. 31 January + 1 month gives the
                    // end of February.
                    return baseDateTime.AddMonths(OffsetValue);

                // Base (first day of the month) plus offset
                case DateShortcuts.MonthBegin:
                    // Starting from the 1st avoids that clamping.
                    return (new DateTime(baseDateTime.Year, baseDateTime.Month, 1)).AddMonths(OffsetValue);

                // Base (last day of the month) plus the offset
                case DateShortcuts.MonthEnd:
                    int currentMonth = baseDateTime.Month;
                    int currentYear = baseDateTime.Year;
                    // Moving from the 1st rather than from today keeps a 31st from clamping.
                    // DaysInMonth then picks the real last day, e.g. from 31 January with offset 1
                    // it gives 28 or 29 February.
                    DateTime offsetMonth = (new DateTime(currentYear, currentMonth, 1)).AddMonths(OffsetValue);
                    return new DateTime(offsetMonth.Year, offsetMonth.Month, DateTime.DaysInMonth(offsetMonth.Year, offsetMonth.Month));

                // Base plus the offset
                case DateShortcuts.Year:
                    // 29 February plus a year that is not a leap year clamps to 28 February.
                    return baseDateTime.AddYears(OffsetValue);

                // Start date (set from user selection) plus offset
                case DateShortcuts.Start:
                    if (!startDate.HasValue)
                    {
                        throw new ArgumentNullException("startDate");
                    }
                    // Unlike the other shortcuts, the caller's start date keeps its time
                    // component.
                    return startDate.Value.AddDays(OffsetValue);

                // Base (1st of year) plus offset
                case DateShortcuts.YearBegin:
                    return (new DateTime(baseDateTime.Year, 1, 1)).AddYears(OffsetValue);

                // Base (last day of the year) plus offset
                case DateShortcuts.YearEnd:
                    // 31 December exists every year, so AddYears never clamps here.
                    return (new DateTime(baseDateTime.Year, 12, 31)).AddYears(OffsetValue);

                // Base week plus offset
                case DateShortcuts.WeekBegin:
                    return ExtensionUtils.GetWeekBegin(baseDateTime, OffsetValue);

                // Base week end plus offset
                case DateShortcuts.WeekEnd:
                    return ExtensionUtils.GetWeekEnd(baseDateTime, OffsetValue);

                case DateShortcuts.GestationalAge:
                    throw new NotImplementedException("The gestational age shortcut can't be resolved on the web server");

                // Unknown shortcut
                default:
                    throw new InvalidOperationException(Resources.RelativeDate_InvalidDatehortcut);
            }
        }

        /// <summary>
        /// Converts this <see cref="RelativeDate"/> into a normalized (web server compatible) relative date string.
        /// </summary>
        /// <returns>The normalized string.</returns>
        public string ToNormalizedString()
        {
            string normalizedShortcut;
            if (!DateInfo.TryGetNormalizedToken(Shortcut, out normalizedShortcut))
            {
                throw new InvalidOperationException("Unable to convert relative date shortcut " + Shortcut + " into a normalized shortcut token.");
            }

            // A zero offset adds nothing, so the result is just the normalized token.
            return normalizedShortcut + OffsetValue.ToShortcutOffsetString();
        }

        /// <summary>
        /// Converts this <see cref="RelativeDate"/> into a locale specific relative date string.
        /// </summary>
        /// <returns>The string.</returns>
        public string ToLocaleString()
        {
            return ToLocaleString(false);
        }

        /// <summary>
        /// Converts this <see cref="RelativeDate"/> into a locale specific relative date string.
        /// </summary>
        /// <param name="verbose">Gets a more verbose version of the shortcut</param>
        /// <returns>The string.</returns>
        public string ToLocaleString(bool verbose)
        {
            LocaleInfo localeInfo = LocaleInfo.Current;
            string localeShortcut = localeInfo.GetLocaleDateShortcut(Shortcut, verbose);

            // A zero offset adds nothing after the locale shortcut text.
            return localeShortcut + OffsetValue.ToShortcutOffsetString();
        }

        #endregion
    }
}
