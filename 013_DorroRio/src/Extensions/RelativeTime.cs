/*
 * Turns relative time strings into RelativeTime values and back, and resolves them to a DateTime
 * based on the current time. Each string is a shortcut token with an optional numeric offset. Two
 * static maps, filled once by the static constructor, link normalized tokens to TimeShortcuts
 * values, while the locale-specific forms go through LocaleInfo.Current. Parsing sets only
 * Shortcut and OffsetValue, and ToDateTime adds the offset in minutes or hours to the time from
 * GlobalCultureInfoManager.
 */
using System;
using System.Collections.Generic;
using DorroRio.Extensions;
using DorroRio.Internationalization;

using LocalProps = DorroRio.Properties.Resources;
namespace DorroRio.Extensions
{
    /// <summary>
    /// This class parses relative shortcut times, which have one special component, a shortcut component that indicates time
    /// that is specified relative to right now, like today, in an hour.
    /// </summary>
    public class RelativeTime
    {
        private const string _normalizedToday = "T";
        private const string _normalizedTodayFull = "TODAY";

        private const string _normalizedNow = "N";
        private const string _normalizedNowFull = "NOW";

        private const string _normalizedHour = "H";
        private const string _normalizedHourFull = "HOUR";

        private const int _mDateOffset = 21548;

        /// <summary>
        /// Only Minute and Hour get an entry here, so ToNormalizedString throws
        /// KeyNotFoundException for any other shortcut.
        /// </summary>
        internal static Dictionary<TimeShortcuts, string> ShortcutToNormalizedToken = new Dictionary<TimeShortcuts, string>();
        /// <summary>
        /// Several tokens share one shortcut: "N", "NOW", "T" and "TODAY" all map to Minute, and
        /// "H" and "HOUR" map to Hour.
        /// </summary>
        internal static Dictionary<string, TimeShortcuts> NormalizedTokenToShortcut = new Dictionary<string, TimeShortcuts>();

        /// <summary>
        /// The static field initializers run before this body, so both dictionaries already exist
        /// here. Dictionary.Add throws on a repeated key, so each token may be registered only
        /// once.
        /// </summary>
        static RelativeTime()
        {
            AddPrimaryTimeShortcuts(_normalizedNow, TimeShortcuts.Minute);
            AddPrimaryTimeShortcuts(_normalizedHour, TimeShortcuts.Hour);
            NormalizedTokenToShortcut.Add(_normalizedNowFull, TimeShortcuts.Minute);
            NormalizedTokenToShortcut.Add(_normalizedToday, TimeShortcuts.Minute);
            NormalizedTokenToShortcut.Add(_normalizedTodayFull, TimeShortcuts.Minute);
            NormalizedTokenToShortcut.Add(_normalizedHourFull, TimeShortcuts.Hour);
        }

        /// <summary>
        /// Registers a token in both directions, which makes it the token that ToNormalizedString
        /// writes for its shortcut.
        /// </summary>
        private static void AddPrimaryTimeShortcuts(string shortcut, TimeShortcuts shortcutEnum)
        {
            ShortcutToNormalizedToken.Add(shortcutEnum, shortcut);
            NormalizedTokenToShortcut.Add(shortcut, shortcutEnum);
        }

        private RelativeTime()
        {
        }

        /// <summary>
        /// Gets the relative time shortcut.
        /// </summary>
        /// <value>The time shortcut.</value>
        public TimeShortcuts Shortcut { get; private set; }

        /// <summary>
        /// Gets the time offset value.
        /// </summary>
        /// <value>The value.</value>
        public int OffsetValue { get; private set; }

        /// <summary>
        /// Creates a <see cref="RelativeTime"/> from a time string in a special locale-specific format.
        /// </summary>
        /// <param name="localeRelativeTime">The time string.</param>
        public static RelativeTime FromLocaleString(string localeRelativeTime)
        {
            RelativeTime result = new RelativeTime();
            string offset;
            string shortcut;
            ExtensionUtils.SplitShortcutString(localeRelativeTime, out shortcut, out offset);
            var locale = LocaleInfo.Current;
            TimeShortcuts timeShortcut;
            // The token is matched through the current locale, not through the normalized token
            // table.
            if (!locale.TryGetTimeShortcut(shortcut, out timeShortcut))
            {
                throw new ArgumentException(LocalProps.InvalidLocaleshortcut, "localeShortcut");
            }
            result.Shortcut = timeShortcut;
            // If offset is null or empty this block is skipped and OffsetValue stays 0.
            if (!String.IsNullOrEmpty(offset))
            {
                int intOffsetValue;
                // Hour offsets may be fractional, and a fraction is turned into a whole number of
                // minutes. For "1.5", 1.5 truncates to 1, which differs, so 1.5 * 60 = 90 is
                // stored and the shortcut becomes Minute. For "0.01", 0.6 minutes is not whole, so
                // the input is rejected.
                if (result.Shortcut == TimeShortcuts.Hour)
                {
                    float floatOffsetValue;
                    // float.TryParse here uses the current culture's number format.
                    if (!float.TryParse(offset, out floatOffsetValue))
                    {
                        throw new ArgumentException(LocalProps.InvalidLocaleshortcut, "localeShortcut");
                    }
                    intOffsetValue = (int)floatOffsetValue;
                    if (intOffsetValue != floatOffsetValue)
                    {
                        floatOffsetValue = floatOffsetValue * 60;
                        intOffsetValue = (int)floatOffsetValue;
                        if (intOffsetValue != floatOffsetValue)
                        {
                            throw new ArgumentException(LocalProps.InvalidLocaleshortcut, "localeShortcut");
                        }
                        result.Shortcut = TimeShortcuts.Minute;
                    }
                }
                else
                {
                    // Non-hour shortcuts accept only whole numbers, so "1.5" with a minute
                    // shortcut is rejected.
                    if (!int.TryParse(offset, out intOffsetValue))
                    {
                        throw new ArgumentException(LocalProps.InvalidLocaleshortcut, "localeShortcut");
                    }
                }
                result.OffsetValue = intOffsetValue;
            }
            return result;
        }

        public static RelativeTime FromNormalizedString(string normalizedRelativeTime)
        {
            string offset;
            string originalShortcut;
            ExtensionUtils.SplitShortcutString(normalizedRelativeTime, out originalShortcut, out offset);
            RelativeTime result = new RelativeTime();
            // An unknown token throws KeyNotFoundException and a bad offset throws from int.Parse;
            // unlike FromLocaleString, no ArgumentException is raised here.
            result.Shortcut = NormalizedTokenToShortcut[originalShortcut];
            if (!String.IsNullOrEmpty(offset))
            {
                result.OffsetValue = int.Parse(offset);
            }
            return result;
        }

        public DateTime ToDateTime(bool allowSeconds)
        {
            // The offset is applied to this moment before any trimming, so a negative OffsetValue
            // gives a time in the past.
            DateTime result = GlobalCultureInfoManager.GetCurrentTime();
            switch (Shortcut)
            {
                case TimeShortcuts.Minute:
                    result = result.AddMinutes(OffsetValue);
                    break;
                case TimeShortcuts.Hour:
                    result = result.AddHours(OffsetValue);
                    break;
                default:
                    throw new InvalidOperationException(LocalProps.RelativeTime_InvalidTimeShortcut);
            }
            if (!allowSeconds)
            {
                return result.RemoveSeconds();
            }
            return result.RemoveMilliseconds();
        }

        public string ToNormalizedString()
        {
            // Minute maps back only to "N", so a value parsed from "TODAY" or "NOW" is written out
            // as "N" plus the offset.
            string shortcut = ShortcutToNormalizedToken[Shortcut];
            return shortcut + OffsetValue.ToShortcutOffsetString();
        }

        public string ToLocaleString()
        {
            return ToLocaleString(false);
        }

        public string ToLocaleString(bool Verbose)
        {
            LocaleInfo locale = LocaleInfo.Current;
            // Verbose is passed to the locale to choose the form of the shortcut word, and the
            // offset text is built the same way as in ToNormalizedString.
            string shortcut = locale.GetLocaleTimeShortcut(Shortcut, Verbose);
            return shortcut + OffsetValue.ToShortcutOffsetString();
        }
    }
}
