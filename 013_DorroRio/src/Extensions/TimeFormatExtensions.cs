/*
 * Maps time formats that show am/pm to their 24-hour forms. It also rewrites custom time format
 * strings so that each lone t becomes the current locale's short AM or PM designator, chosen from
 * the hour of the given date. GetTimeFormat is the entry point for the rewrite. It checks two
 * shared concurrent caches and uses a regex to test whether any lone t exists before calling
 * EvaluateSingleMeridiemTokens to walk the string. Results are cached per format and designator,
 * so repeated calls skip the scan.
 */
using DorroRio.Internationalization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DorroRio.Extensions
{
    /// <summary>
    /// Extensions for display formatting of TimeFormats enum
    /// </summary>
    public static class TimeFormatExtensions
    {
        #region Consts

        private const char SingleQuote = '\'';

        private const char EscapeChar = '\\';

        private const char ShortMeridiemToken = 't';

        #endregion

        #region Private Static Properties

        /// <summary>
        /// Matches a t with no t directly before or after it, so "h t" matches but "h tt" does not;
        /// quoting and escaping are ignored here and handled by EvaluateSingleMeridiemTokens.
        /// </summary>
        private static readonly Regex s_meridiemTokenRegex =
            new Regex("(^|[^t]{1})t($|[^t]{1})", RegexOptions.Compiled);

        /// <summary>
        /// Holds formats in which the regex found no lone t; only the key's presence is read, never
        /// the bool.
        /// </summary>
        private static readonly ConcurrentDictionary<string, bool> _timeFormatNoAmPmCache =
            new ConcurrentDictionary<string, bool>();

        /// <summary>
        /// Keyed by format plus designator, because one format yields different strings for AM and
        /// PM hours.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> _timeFormatAmPmCache =
            new ConcurrentDictionary<string, string>();

        /// <summary>
        /// One- and two-digit hour variants both map to the two-digit 24-hour form, e.g.
        /// HcolonMM_ap and HHcolonMM_ampm both give HHcolonMM.
        /// </summary>
        private static readonly Dictionary<TimeFormats, TimeFormats> ToMilitaryMap =
            new Dictionary<TimeFormats, TimeFormats>
            {
                {TimeFormats.HHcolonMM_ampm, TimeFormats.HHcolonMM},
                {TimeFormats.HHcolonMMcolonSS_ap, TimeFormats.HHcolonMMcolonSS},
                {TimeFormats.HHcolonMMcolonSS_ampm, TimeFormats.HHcolonMMcolonSS},
                {TimeFormats.HHcolonMM_ap, TimeFormats.HHcolonMM},
                {TimeFormats.HcolonMM_ampm, TimeFormats.HHcolonMM},
                {TimeFormats.HcolonMMcolonSS_ampm, TimeFormats.HHcolonMMcolonSS},
                {TimeFormats.HcolonMM_ap, TimeFormats.HHcolonMM},
                {TimeFormats.HcolonMMcolonSS_ap, TimeFormats.HHcolonMMcolonSS},
                {TimeFormats.HHMM_ampm, TimeFormats.HHMM},
                {TimeFormats.HHMM_ap, TimeFormats.HHMM},
                {TimeFormats.HMM_ampm, TimeFormats.HHMM},
                {TimeFormats.HMM_ap, TimeFormats.HHMM},
                {TimeFormats.H_ap, TimeFormats.HH},
                {TimeFormats.H_ampm, TimeFormats.HH},
                {TimeFormats.HH_ap, TimeFormats.HH},
                {TimeFormats.HH_ampm, TimeFormats.HH}
            };

        #endregion

        /// <summary>
        /// Converts a time format that conataining am/pm meridiems to a format without them.
        /// </summary>
        /// <param name="format">A time format.</param>
        /// <returns>A modified time format.</returns>
        /// <remarks>If an unsupported format is used, an exception is thrown.</remarks>
        public static TimeFormats ToMilitaryFormat(this TimeFormats format)
        {
            TimeFormats militaryVersion;

            if (ToMilitaryMap.TryGetValue(format, out militaryVersion))
            {
                return militaryVersion;
            }

            // Defined formats absent from the map have no meridiem and come back unchanged; only
            // values outside the enum reach the throw.
            if (Enum.IsDefined(typeof(TimeFormats), format))
            {
                return format;
            }

            throw new InvalidOperationException(DorroRio.Properties.Resources.InvalidTimeFormat);
        }

        internal static string GetTimeFormat(string timeFormat, DateTime dateValue)
        {
            string boundFormatString;
            bool formatHasNoAmPm;

            // Checked before the locale is read, so formats already known to lack a lone t return
            // at once for any hour.
            if (_timeFormatNoAmPmCache.TryGetValue(timeFormat, out formatHasNoAmPm))
            {
                return timeFormat;
            }

            // Hours 0 to 11 take the short AM designator and 12 to 23 the short PM one.
            var localeInfo = LocaleInfo.Current;

            // Match case for meridiem pattern to the current localeInfo designator.
            var meridiemFormattedToken = dateValue.Hour < 12
                ? localeInfo.ShortAMDesignator
                : localeInfo.ShortPMDesignator;

            var amPmCacheKeyString = $"{timeFormat}-{meridiemFormattedToken}";

            if (_timeFormatAmPmCache.TryGetValue(amPmCacheKeyString, out boundFormatString))
            {
                return boundFormatString;
            }

            // A format with no lone t is recorded in the other cache, so later calls end at the
            // first check.
            if (!s_meridiemTokenRegex.IsMatch(timeFormat))
            {
                _timeFormatNoAmPmCache.TryAdd(timeFormat, true);
                return timeFormat;
            }

            boundFormatString = EvaluateSingleMeridiemTokens(timeFormat, meridiemFormattedToken);
            _timeFormatAmPmCache.TryAdd(amPmCacheKeyString, boundFormatString);

            return boundFormatString;
        }

        /// <summary>
        /// Copies the format character by character, tracking whether the scan is inside single
        /// quotes or just after a backslash so that quoted or escaped t characters stay literal.
        /// </summary>
        private static string EvaluateSingleMeridiemTokens(string timeFormat, string meridiemTokenValue)
        {
            var stringBuilder = new StringBuilder();
            var isWithinSingleQuote = false;
            var nextCharIsEscaped = false;

            for (var i = 0; i < timeFormat.Length; i++)
            {
                var currentChar = timeFormat[i];

                if (!isWithinSingleQuote && !nextCharIsEscaped && currentChar == ShortMeridiemToken)
                {
                    // A doubled tt is copied and its second t skipped, keeping it for the
                    // formatter; in "ttt" the first two are copied and the third is replaced.
                    if (i < (timeFormat.Length - 1) && timeFormat[i + 1] == currentChar)
                    {
                        stringBuilder.Append(currentChar).Append(currentChar);
                        i++;
                    }
                    else
                    {
                        // E.g. "h:mm t" with designator P becomes "h:mm 'P'"; the quotes make the
                        // formatter emit the designator as literal text.
                        stringBuilder.Append(
                            SingleQuote +
                            meridiemTokenValue +
                            SingleQuote);
                    }
                }
                else
                {
                    // Inside quotes only a closing quote changes state; an escaped character
                    // clears the flag; otherwise a backslash or opening quote sets it, and every
                    // character is appended unchanged.
                    if (isWithinSingleQuote)
                    {
                        if (currentChar == SingleQuote)
                        {
                            isWithinSingleQuote = false;
                        }
                    }
                    else if (nextCharIsEscaped)
                    {
                        nextCharIsEscaped = false;
                    }
                    else if (currentChar == EscapeChar)
                    {
                        nextCharIsEscaped = true;
                    }
                    else if (currentChar == SingleQuote)
                    {
                        isWithinSingleQuote = true;
                    }

                    stringBuilder.Append(currentChar);
                }
            }

            return stringBuilder.ToString();
        }
    }
}
