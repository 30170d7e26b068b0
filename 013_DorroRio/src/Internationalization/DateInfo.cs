using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.XPath;
using DorroRio.Extensions;

namespace DorroRio.Internationalization
{
    /// <summary>
    /// Container class for date-based localization settings.
    /// </summary>
    [Serializable]
    [DataContract]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static class DateInfo
    {
        /// <summary>
        /// The "T", "N" and "H" strings are duplicated from TimeInfo. Date tokens "N" and "H" are
        /// declared here but neither dictionary in this class uses them.
        /// </summary>
        private const string NormalizedToday = "T";
        private const string NormalizedTodayFull = "TODAY";
        private const string NormalizedNow = "N";
        private const string NormalizedNowFull = "NOW";
        private const string NormalizedHour = "H";
        private const string NormalizedHourFull = "HOUR";
        private const string NormalizedWeek = "W";
        /// <summary>
        /// The full forms from Week onward are mixed case, unlike "TODAY". Because matching is
        /// case-sensitive, "WEEK" or "week" is not recognised.
        /// </summary>
        private const string NormalizedWeekFull = "Week";
        private const string NormalizedMonth = "M";
        private const string NormalizedMonthFull = "Month";
        private const string NormalizedMonthBegin = "MB";
        private const string NormalizedMonthBeginFull = "MonthBegin";
        private const string NormalizedMonthEnd = "ME";
        private const string NormalizedMonthEndFull = "MonthEnd";
        private const string NormalizedYear = "Y";
        private const string NormalizedYearFull = "Year";
        private const string NormalizedStart = "S";
        private const string NormalizedStartFull = "Start";
        
        /// <summary>
        /// Output always uses the short token, for example MonthEnd becomes "ME". Full forms are
        /// never produced, only accepted on input.
        /// </summary>
        private static readonly Dictionary<DateShortcuts, string> ShortcutToNormalizedToken = new Dictionary<DateShortcuts, string>
            {
                {DateShortcuts.Today, NormalizedToday},
                {DateShortcuts.Week, NormalizedWeek},
                {DateShortcuts.Month, NormalizedMonth},
                {DateShortcuts.MonthBegin, NormalizedMonthBegin},
                {DateShortcuts.MonthEnd, NormalizedMonthEnd},
                {DateShortcuts.Year, NormalizedYear},
                {DateShortcuts.Start, NormalizedStart}
            };
        /// <summary>
        /// Short and full tokens must stay distinct keys, because the collection initializer calls
        /// Add, and a duplicate key throws during type initialization and makes DateInfo unusable.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private static readonly Dictionary<string, DateShortcuts> NormalizedTokenToShortcut = new Dictionary<string, DateShortcuts>
            {
                {NormalizedToday, DateShortcuts.Today},
                {NormalizedWeek, DateShortcuts.Week},
                {NormalizedMonth, DateShortcuts.Month},
                {NormalizedMonthBegin, DateShortcuts.MonthBegin},
                {NormalizedMonthEnd, DateShortcuts.MonthEnd},
                {NormalizedYear, DateShortcuts.Year},
                {NormalizedStart, DateShortcuts.Start},

                // for backwards compatibility, we will also allow these alternate ways to phrase the shortcut
                {NormalizedTodayFull, DateShortcuts.Today},
                {NormalizedWeekFull, DateShortcuts.Week},
                {NormalizedMonthFull, DateShortcuts.Month},
                {NormalizedMonthBeginFull, DateShortcuts.MonthBegin},
                {NormalizedMonthEndFull, DateShortcuts.MonthEnd},
                {NormalizedYearFull, DateShortcuts.Year},
                {NormalizedStartFull, DateShortcuts.Start}
            }; 

        /// <summary>
        /// Attempts to retrieve the normalized i.e., 'serialized' name of a date shortcut
        /// </summary>
        /// <param name="shortcut">The shortcut to look up.</param>
        /// <param name="normalizedToken">When this method returns, contains normalized text of the shortcut, if the specified 
        /// shortcut was found; otherwise, the value of <paramref name="normalizedToken"/> is set to null.  
        /// This parameter is passed uninitialized.</param>
        /// <returns>true if <see cref="DateShortcuts"/> <paramref name="shortcut"/> was found; otherwise, false. </returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static bool TryGetNormalizedToken(DateShortcuts shortcut, out string normalizedToken)
        {
            // Returns false with a null token for any DateShortcuts value not listed in the
            // forward map.
            return ShortcutToNormalizedToken.TryGetValue(shortcut, out normalizedToken);
        }
        /// <summary>
        /// Attempts to retrieve the enum member of a normalized date shortcut token
        /// </summary>
        /// <param name="normalizedToken">A string representing the shortcut to look up.</param>
        /// <param name="shortcut">When this method returns, contains the enum member of the matching shortcut, if found; otherwise
        /// the enum default. This parameter is passed uninitialized.</param>
        /// <returns>true if the value of the <paramref name="normalizedToken"/> parameter was found; otherwise, false.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static bool TryGetShortcut(string normalizedToken, out DateShortcuts shortcut)
        {
            // Matching is ordinal and case-sensitive, so "monthend" fails while "MonthEnd" and
            // "ME" both give MonthEnd. A null token throws ArgumentNullException.
            return NormalizedTokenToShortcut.TryGetValue(normalizedToken, out shortcut);
        }
    }
}
