#region Using Directives

using System;
using System.Linq;

using DorroRio.Internationalization;

#endregion

#pragma warning disable 1591

namespace DorroRio.Extensions
{
    /// <summary>
    /// Extensions method for TimeSpan to help formatting time durations
    /// </summary>
    public static class TimeDurationExtensions
    {
        #region Public Methods

        /// <summary>
        /// Formats the current time span instance to the current culture using the HH:mm:ss format.
        /// </summary>
        /// <returns>A formated string representing the current time span instance.</returns>
        public static string FormatTimeDuration(this TimeSpan timeSpan)
        {
            return timeSpan.FormatTimeDuration(TimeDurationFormats.Hcolon_MMcolonSS);
        }

        /// <summary>
        /// Formats the current time span instance using the specified time duration format. 
        /// </summary>
        /// <param name="timeSpan">The time span instance.</param>
        /// <param name="format">A time duration format specifyer.</param>
        /// <returns>A formated string representing the current time span instance.</returns>
        public static string FormatTimeDuration(this TimeSpan timeSpan, TimeDurationFormats format)
        {
            return timeSpan.FormatTimeDuration(format, LocaleInfo.Current);
        }

        /// <summary>
        /// Formats the current time span instance using the specified time duration format and locale.
        /// </summary>
        /// <param name="timeSpan">The time span instance.</param>
        /// <param name="format">A time duration format specifyer.</param>
        /// <param name="localeInfo">A LocaleInfo instance for obtaining format info.</param>
        /// <returns>A formated string representing the current time span instance.</returns>
        public static String FormatTimeDuration(this TimeSpan timeSpan, TimeDurationFormats format, LocaleInfo localeInfo)
        {
            string durationFormatString;
            // The locale must define a format string for the requested enum value; otherwise this
            // throws.
            if (!localeInfo.TimeDurationEnumToLocaleFormat.TryGetValue(format, out durationFormatString))
            {
                throw new ArgumentException("Invalid time duration format", "format");
            }

            int days = timeSpan.Days;
            int hours = timeSpan.Hours;
            int minutes = timeSpan.Minutes;
            int seconds = timeSpan.Seconds;

            // Whole days are folded into hours, so hours can exceed 23, e.g. 1 day 2 hours shows
            // 26.
            if(days > 0)
            {
                hours += days * 24;
            }

            // Without an hour field, hours are folded into minutes, e.g. 1:05 shows 65 minutes. On
            // .NET Framework, string.Contains(char) comes from System.Linq.
            if(!durationFormatString.Contains('H'))
            {
                minutes += hours * 60;
            }
            
            if((durationFormatString.Contains(@"\m") || durationFormatString.Contains(@"\s")))
            {
                // Escaped unit letters are swapped for {1}/{2} so the H/m/s substitutions below do
                // not rewrite them. They are restored at the end.
                durationFormatString = durationFormatString.Replace(@"\m","{1}").Replace(@"\s","{2}");
                durationFormatString = hours.ToString(durationFormatString.Replace("H", "0"));
                durationFormatString = minutes.ToString(durationFormatString.Replace("m", "0"));
                if (durationFormatString.Contains("s"))
                {
                    durationFormatString = seconds.ToString(durationFormatString.Replace("s", "0"));
                }
                durationFormatString = durationFormatString.Replace("{1}", "m").Replace("{2}", "s");
            }
            else
            {
                if (format == TimeDurationFormats.Hcolon_MMcolonSS)
                {
                    // This format must contain a '[' ... ']' pair around its hour part, because
                    // the index arithmetic below assumes both are present.
                    int openBracketIndex = durationFormatString.IndexOf('[');
                    int closeBracketindex = durationFormatString.IndexOf(']');
                    if (hours == 0)
                    {
                        // With zero hours the whole bracketed part is removed. Otherwise only the
                        // brackets are stripped and the hour text stays.
                        durationFormatString = durationFormatString.Replace(durationFormatString.Substring(openBracketIndex, (closeBracketindex - openBracketIndex + 1)), "");
                    }
                    else
                    {
                        string temp = durationFormatString.Substring(openBracketIndex, (closeBracketindex - openBracketIndex + 1));
                        durationFormatString = durationFormatString.Replace(temp, temp.TrimStart('[').TrimEnd(']'));
                    }
                }

                if (durationFormatString.Contains("HH"))
                {
                    // "HH" pads to two digits. A single "H" below is not padded.
                    var strhour = hours > 9 ? hours.ToString() : "0" + hours.ToString();
                    durationFormatString = durationFormatString.Replace("HH", strhour);
                }
                else
                {
                    durationFormatString = durationFormatString.Replace("H", hours.ToString());
                }

                // Only "mm" and "ss" are replaced, always as two digits. A single m or s is left
                // as is.
                var strmin = minutes > 9 ? minutes.ToString() : "0" + minutes.ToString();
                durationFormatString = durationFormatString.Replace("mm", strmin);

                var strsec = seconds > 9 ? seconds.ToString() : "0" + seconds.ToString();
                durationFormatString = durationFormatString.Replace("ss", strsec);
            }

            return durationFormatString;
        }

        #endregion
    }
}

#pragma warning restore 1591
