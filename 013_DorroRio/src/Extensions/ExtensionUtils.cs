namespace DorroRio.Extensions
{
    using System;

    /// <summary>
    /// Static class that provides common utility function for the organization.
    /// </summary>
    public static class ExtensionUtils
    {
        private static readonly char[] Operations = new char[]
        {
            '+', '-'
        };

        /// <summary>
        /// Splits the <i>fullShortcut</i> string into <i>shortcutKey</i> and <i>offset</i> parameters base on the separator.
        /// </summary>
        /// <param name="fullShortcut">The full shortcut string to split.</param>
        /// <param name="shortcutKey">The shortcut key part of the <paramref name="fullShortcut"/>.</param>
        /// <param name="offset">The offset part of the <paramref name="fullShortcut"/>.</param>
        /// <exception cref="System.ArgumentException">Thrown when the <paramref name="fullShortcut"/> is null or empty().</exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Handled by try split")]
        public static void SplitShortcutString(string fullShortcut, out string shortcutKey, out string offset)
        {
            if (!TrySplitShortcutString(fullShortcut, out shortcutKey, out offset))
            {
                throw new ArgumentException(Properties.Resources.InvalidShortcut, nameof(fullShortcut));
            }
        }

        /// <summary>
        /// Tries to split the <i>fullShortcut</i> string into <i>shortcutKey</i> and <i>offset</i> parameters base on the separator.
        /// </summary>
        /// <param name="fullShortcut">The full shortcut string to split.</param>
        /// <param name="shortcutKey">The shortcut key part of the <paramref name="fullShortcut"/>.</param>
        /// <param name="offset">The offset part of the <paramref name="fullShortcut"/>.</param>
        /// <returns>
        /// true if the whole shortcut string was valid; otherwise, false
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Extra safety to catch input errors")]
        public static bool TrySplitShortcutString(string fullShortcut, out string shortcutKey, out string offset)
        {
            if (string.IsNullOrEmpty(fullShortcut))
            {
                shortcutKey = string.Empty;
                offset = string.Empty;
                return false;
            }

            // ToUpper uses the current culture, and the key and offset come back upper-cased.
            fullShortcut = fullShortcut.ToUpper();

            // The first '+' or '-' splits the string, and the offset keeps the sign. Example:
            // "t+3" gives key "T" and offset "+3".
            int pos = fullShortcut.IndexOfAny(ExtensionUtils.Operations);
            if (pos < 0)
            {
                // With no sign, offset is null rather than empty, and the call still succeeds.
                shortcutKey = fullShortcut;
                offset = null;
            }
            else
            {
                shortcutKey = fullShortcut.Substring(0, pos).Trim();
                offset = fullShortcut.Substring(pos).Trim();

                // A bare sign means one step: "T-" gives offset "-1".
                if (offset.Length == 1)
                {
                    offset = offset + "1";
                }
            }

            if (!string.IsNullOrEmpty(offset))
            {
                // Inner spaces are removed, so "T - 2" gives offset "-2". The caller receives this
                // compacted form.
                offset = offset.Replace(" ", string.Empty);

                int offsetValue;
                // The parse only validates the offset. On false, shortcutKey and offset still hold
                // the split parts. An empty key such as "+3" is still accepted.
                if (!int.TryParse(offset, out offsetValue))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the beginning date of the week for the today date and offsetValue.
        /// Calculation uses the current country's first day of week.
        /// </summary>
        /// <param name="today">The today date.</param>
        /// <param name="offsetValue">The week offset value.</param>
        /// <returns>The beginning date of the week for the today date and offsetValue.</returns>
        public static DateTime GetWeekBegin(DateTime today, int offsetValue)
        {
            int todayDayOfWeek = (int)today.DayOfWeek;
            int firstDayOfWeek = (int)DayOfWeekExtensions.FirstDayOfWeek;

            // Moves back 0 to 6 days to the latest FirstDayOfWeek. Example: with Monday (1) first,
            // Sunday (0) gives 1 - 0 - 7 = -6, and Wednesday (3) gives 1 - 3 = -2.
            int daysOffset = todayDayOfWeek < firstDayOfWeek ? firstDayOfWeek - todayDayOfWeek - 7 : firstDayOfWeek - todayDayOfWeek;

            // offsetValue moves whole weeks. The time of day in today is kept.
            return today.AddDays(daysOffset).AddDays(7 * offsetValue);
        }

        /// <summary>
        /// Gets the ending date of the week for the today date and offsetValue.
        /// Calculation uses the current country's first day of week.
        /// </summary>
        /// <param name="today">The today date.</param>
        /// <param name="offsetValue">The week offset value.</param>
        /// <returns>The ending date of the week for the today date and offsetValue.</returns>
        public static DateTime GetWeekEnd(DateTime today, int offsetValue)
        {
            int todayDayOfWeek = (int)today.DayOfWeek;
            // The last day of the week is the day before the first: Monday (1) gives Sunday (0),
            // and Sunday (0) gives Saturday (6).
            int lastDayOfWeek = ((int)DayOfWeekExtensions.FirstDayOfWeek + 6) % 7;

            // Moves forward 0 to 6 days. Example: with Sunday (0) last, Wednesday (3) gives 7 - (3
            // - 0) = 4, which lands on Sunday.
            int daysOffset = todayDayOfWeek <= lastDayOfWeek ? lastDayOfWeek - todayDayOfWeek : 7 - (todayDayOfWeek - lastDayOfWeek);

            return today.AddDays(daysOffset).AddDays(7 * offsetValue);
        }
    }
}
