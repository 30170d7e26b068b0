using System;
using System.Linq;
using DorroRio.Internationalization;

namespace DorroRio.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="TimeSpan"/>.
    /// </summary>
    public static class TimeDurationExtensions
    {
        /// <summary>
        /// Returns the timespan formatted in the current users format and culture ([h:]mm:ss).
        /// </summary>
        /// <param name="timeSpan">The TimeSpan to format.</param>
        /// <returns>The locale specific format for the timeSpan.</returns>
        public static string FormatTimeDuration(this TimeSpan timeSpan)
        {
            // The default format writes hours only when nonzero.
            return timeSpan.FormatTimeDuration(TimeDurationFormats.Hcolon_MMcolonSS);
        }

        /// <summary>
        /// Returns the timespan formatted in the specified format.
        /// </summary>
        /// <param name="timeSpan">The TimeSpan to format.</param>
        /// <param name="format">An enumeration representing the desired format.</param>
        /// <returns>The locale specific format for the timeSpan.</returns>
        public static string FormatTimeDuration(this TimeSpan timeSpan, TimeDurationFormats format)
        {
            return timeSpan.FormatTimeDuration(format, LocaleInfo.Current);
        }

        /// <summary>
        /// Returns the timespan formatted in the specified format.
        /// </summary>
        /// <param name="timeSpan">The TimeSpan to format.</param>
        /// <param name="format">An enumeration representing the desired format.</param>
        /// <param name="localeInfo">Server locale info.</param>
        /// <returns>The locale specific format for the timeSpan.</returns>
        public static string FormatTimeDuration(this TimeSpan timeSpan, TimeDurationFormats format, LocaleInfo localeInfo)
        {
            string locFormat;
            // An unknown format throws rather than returning text.
            if (!localeInfo.TimeDurationEnumToLocaleFormat.TryGetValue(format, out locFormat))
            {
                throw new ArgumentException("Invalid time duration format", "format");
            }

            // The Days, Hours, Minutes and Seconds components are used, so milliseconds are
            // dropped and negative spans give negative parts.
            int totalDays = timeSpan.Days;
            int totalHours = timeSpan.Hours;
            int totalMinutes = timeSpan.Minutes;
            int totalSeconds = timeSpan.Seconds;

            if (totalDays > 0)
            {
                // Days fold into hours, e.g. 1 day 2 hours shows as 26 hours.
                totalHours += totalDays * 24;
            }

            // A format without hours folds hours into minutes, e.g. 2 hours 5 minutes gives 125.
            if (!locFormat.Contains('H'))
            {
                totalMinutes += totalHours * 60;
            }

            if (locFormat.Contains("\\m") || locFormat.Contains("\\s"))
            {
                // Escaped m and s are literal letters, so they are hidden as placeholders while
                // the digits are filled in and restored afterwards.
                locFormat = locFormat.Replace("\\m", "{1}").Replace("\\s", "{2}");
                // Each letter becomes a 0 digit placeholder in a custom numeric format, so HH pads
                // hours to two digits.
                locFormat = totalHours.ToString(locFormat.Replace("H", "0"));
                locFormat = totalMinutes.ToString(locFormat.Replace("m", "0"));

                if (locFormat.Contains("s"))
                {
                    locFormat = totalSeconds.ToString(locFormat.Replace("s", "0"));
                }

                locFormat = locFormat.Replace("{1}", "m").Replace("{2}", "s");
            }
            else
            {
                if (format == TimeDurationFormats.Hcolon_MMcolonSS)
                {
                    int indexStart = locFormat.IndexOf('[');
                    int indexEnd = locFormat.IndexOf(']');

                    // The bracketed hour part is removed when there are no hours and kept without
                    // brackets otherwise; the format must contain both brackets.
                    if (totalHours == 0)
                    {
                        locFormat = locFormat.Replace(locFormat.Substring(indexStart, indexEnd - indexStart + 1), "");
                    }
                    else
                    {
                        string stringToReplace = locFormat.Substring(indexStart, indexEnd - indexStart + 1);
                        locFormat = locFormat.Replace(stringToReplace,
                            stringToReplace.TrimStart(new[] { '[' }).TrimEnd(new[] { ']' }));
                    }
                }

                if (locFormat.Contains("HH"))
                {
                    // Zero-pads single digits, e.g. 5 becomes "05"; larger hour counts are printed
                    // in full.
                    string hours = totalHours > 9 ? totalHours.ToString() : "0" + totalHours.ToString();
                    locFormat = locFormat.Replace("HH", hours);
                }
                else
                {
                    locFormat = locFormat.Replace("H", totalHours.ToString());
                }

                string minutes = totalMinutes > 9 ? totalMinutes.ToString() : "0" + totalMinutes.ToString();
                locFormat = locFormat.Replace("mm", minutes);

                string seconds = totalSeconds > 9 ? totalSeconds.ToString() : "0" + totalSeconds.ToString();
                locFormat = locFormat.Replace("ss", seconds);
            }

            return locFormat;
        }
    }
}
