using System;
using DorroRio.Internationalization;

namespace DorroRio.Extensions
{
    /// <summary>
    /// <see cref="RelativeDate"/> represents a server object that supports relative date.
    /// </summary>
    public class RelativeDate
    {
        #region Constructors

        /// <summary>
        /// Instances come only from the From methods.
        /// </summary>
        private RelativeDate(DateShortcuts shortcut, int offsetValue)
        {
            Shortcut = shortcut;
            OffsetValue = offsetValue;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Shortcut indicating relative date shortcut.
        /// </summary>
        public DateShortcuts Shortcut { get; private set; }

        /// <summary>
        /// Number of days, weeks, months, years to shortcut date.
        /// </summary>
        public int OffsetValue { get; private set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Creates a relative date from the shortcut string returned from 
        /// the users locale info.
        /// </summary>
        /// <param name="localeRelativeDate">The locale relative data.</param>
        /// <returns>Value representing the relative date.</returns>
        public static RelativeDate FromLocaleString(string localeRelativeDate)
        {
            // Split Shortcut from Offset
            string offset, normalizedShortcut;
            // Splits text such as a shortcut plus a signed offset into its two parts.
            ExtensionUtils.SplitShortcutString(localeRelativeDate, out normalizedShortcut, out offset);

            // Convert Shortcut to DateShortcuts enum
            LocaleInfo localeInfo = LocaleInfo.Current;
            DateShortcuts shortcut;
            // The shortcut token is matched against the current locale, so the same text can be
            // valid in one locale and not another.
            if (!localeInfo.TryGetDateShortcut(normalizedShortcut, out shortcut))
            {
                throw new ArgumentException(Properties.Resources.InvalidLocaleshortcut, "localeRelativeDate");
            }

            // Parse offset days
            int offsetValue = 0;
            if (!string.IsNullOrEmpty(offset))
            {
                float offsetDoubleValue;
                // Parsed as float so fractional offsets can be detected; parsing uses the current
                // culture.
                if (!float.TryParse(offset, out offsetDoubleValue))
                {
                    throw new ArgumentException(Properties.Resources.InvalidLocaleshortcut, "localeRelativeDate");
                }

                // The cast truncates toward zero; a mismatch with the parsed value means a
                // fraction was given.
                offsetValue = (int)offsetDoubleValue;

                if (offsetValue != offsetDoubleValue)
                {
                    // Only years accept fractions, turned into months, e.g. 1.5 years becomes 18
                    // months.
                    if (shortcut == DateShortcuts.Year)
                    {
                        // Years can have fractional offset values, but months can not.  That means years need to convert
                        // to months to allow for the fractional values.
                        offsetDoubleValue = offsetDoubleValue * 12;
                        shortcut = DateShortcuts.Month;
                    }
                    else
                    {
                        throw new ArgumentException(Properties.Resources.InvalidLocaleshortcut, "localeRelativeDate");
                    }

                    offsetValue = (int)offsetDoubleValue;

                    // A year fraction that is not whole months, e.g. 0.1 years giving 1.2, is
                    // rejected.
                    if (offsetValue != offsetDoubleValue)
                    {
                        throw new ArgumentException(Properties.Resources.InvalidLocaleshortcut, "localeRelativeDate");
                    }
                }
            }

            return new RelativeDate(shortcut, offsetValue);
        }

        /// <summary>
        /// Creates a relative date from the shortcut string returned from the server (locale agnostic).
        /// </summary>
        /// <param name="normalizedRelativeDate">The normalized relative date.</param>
        /// <returns>Value representing the relative date.</returns>
        public static RelativeDate FromNormalizedString(string normalizedRelativeDate)
        {
            // Split in shortcut and offset parts
            string offset;
            string normalizedShortcut;

            ExtensionUtils.SplitShortcutString(normalizedRelativeDate, out normalizedShortcut, out offset);

            // Convert normalized offset shortcut to enum
            DateShortcuts shortcut;
            // The server form uses fixed tokens that do not depend on the locale.
            if (!DateInfo.TryGetShortcut(normalizedShortcut, out shortcut))
            {
                throw new ArgumentException("Invalid normalized relative date.", "normalizedRelativeDate");
            }

            // Parse offset part
            var offsetValue = 0;
            if (!string.IsNullOrEmpty(offset))
            {
                // int.Parse throws on a malformed offset.
                offsetValue = int.Parse(offset);
            }

            return new RelativeDate(shortcut, offsetValue);
        }

        /// <summary>
        /// Converts this instance to <see cref="DateTime"/> using the 
        /// current system date &amp; time.
        /// </summary>
        /// <returns>A <see cref="DateTime"/> representing the relative date
        /// value starting from todays date.</returns>
        public DateTime ToDateTime()
        {
            return ToDateTime(null);
        }

        /// <summary>
        /// Converts this instance to <see cref="DateTime"/> using the 
        /// <paramref name="startDate"/> as the starting date.
        /// </summary>
        /// <param name="startDate">The date used to resolve the relative date shortcut
        /// if the shortcut is <see cref="DateShortcuts.Start"/>.</param>
        /// <returns>A <see cref="DateTime"/> representing the relative date
        /// starting from <paramref name="startDate"/>.</returns>
        public DateTime ToDateTime(DateTime? startDate)
        {
            // server date & time
            DateTime serverToday = GlobalCultureInfoManager.GetCurrentTime().Date;

            // resolve relative date from its start date
            switch (Shortcut)
            {
                case DateShortcuts.Today:
                    return serverToday.AddDays(OffsetValue);

                case DateShortcuts.Week:
                    // A week offset is 7 days per unit, e.g. -2 gives 14 days back.
                    return serverToday.AddDays(OffsetValue * 7);

                case DateShortcuts.Month:
                    // AddMonths clamps the day, e.g. 31 January plus one month becomes the last
                    // day of February.
                    return serverToday.AddMonths(OffsetValue);

                case DateShortcuts.MonthBegin:
                    // Starting from day 1 means adding months never needs clamping.
                    DateTime beginOfMonth = new DateTime(serverToday.Year, serverToday.Month, 1);
                    return beginOfMonth.AddMonths(OffsetValue);

                case DateShortcuts.MonthEnd:
                    int month = serverToday.Month;
                    int year = serverToday.Year;
                    // Moving from day 1 first, then taking that month's length, gives the true
                    // month end, e.g. 30 or 31.
                    DateTime offsetDate = new DateTime(year, month, 1).AddMonths(OffsetValue);
                    return new DateTime(offsetDate.Year, offsetDate.Month, DateTime.DaysInMonth(offsetDate.Year, offsetDate.Month));

                case DateShortcuts.Year:
                    return serverToday.AddYears(OffsetValue);

                case DateShortcuts.Start:
                    if (startDate == null)
                    {
                        // Only this shortcut needs a start date; the others ignore it.
                        throw new ArgumentNullException("startDate");
                    }
                    // The offset is in days from the given start date, which keeps its time of
                    // day.
                    return startDate.Value.AddDays(OffsetValue);

                default:
                    throw new InvalidOperationException(Properties.Resources.RelativeDate_InvalidDatehortcut);
            }
        }

        /// <summary>
        /// Converts this instance to the locale agnostic format used by the server.
        /// </summary>
        /// <returns>A locale agnostic string value representing the relative data.</returns>
        public string ToNormalizedString()
        {
            string normalizedShortcut;

            // Fails when the shortcut has no server token, e.g. an unknown enum value.
            if (!DateInfo.TryGetNormalizedToken(Shortcut, out normalizedShortcut))
            {
                throw new InvalidOperationException(
                    "Unable to convert relative date shortcut " + Shortcut + " into a normalized shortcut token.");
            }

            return normalizedShortcut + OffsetValue.ToShortcutOffsetString();
        }

        /// <summary>
        /// Gets the current user's locale relative date string used to represent this instance.
        /// </summary>
        /// <returns>
        /// A locale specific string value representing the relative data.
        /// </returns>
        /// <remarks>
        /// This method uses the current user's locale shortcuts.
        /// </remarks>
        public string ToLocaleString()
        {
            return ToLocaleString(false);
        }

        /// <summary>
        /// Gets the current user's locale relative date string used to represent this instance.
        /// </summary>
        /// <param name="Verbose">wether the generated shortcut should be verbose.</param>
        /// <returns>
        /// A locale specific string value representing the relative data.
        /// </returns>
        /// <remarks>
        /// This method uses the current user's locale shortcuts.
        /// </remarks>
        public string ToLocaleString(bool Verbose)
        {
            var localeInfo = LocaleInfo.Current;
            string localeShortcut = localeInfo.GetLocaleDateShortcut(Shortcut, Verbose);
            // The offset is appended only when nonzero, with an explicit sign.
            return localeShortcut + OffsetValue.ToShortcutOffsetString();
        }

        #endregion Public Methods
    }
}
