/*
 * Formats a DateTime as a small JSON object whose value holds year, month, day and milliseconds
 * since midnight as comma-separated numbers. It parses that form back whether it stands alone or
 * sits inside a JSON string with escaped quotes.
 */
using System;
using DorroRio.TimeZone;

namespace DorroRio.Serialization
{
    /// <summary>
    ///     Epic Date helper.
    ///     Serializes to "{\"t\":\"ED\",\"v\":\"#,#,#,#\"}" (year, month, day, milliseconds in day).
    /// </summary>
    public static class EDate
    {
        private const string DatePrefixUnquoted = @"{""t"":""ED"",""v"":""";
        /// <summary>
        /// The same prefix as it appears when the whole object is embedded in a JSON string: a
        /// leading quote, and a backslash before each inner quote.
        /// </summary>
        private const string DatePrefixQuoted = @"""{\""t\"":\""ED\"",\""v\"":\""";

        /// <summary>
        /// Only UTC values are converted, to local time through converter; Local and Unspecified
        /// values are written as they are, and converter may then be null.
        /// </summary>
        public static string ToEDate(DateTime value, ITimeConverter converter)
        {
            if (value.Kind == DateTimeKind.Utc)
            {
                if (converter == null)
                {
                    throw new InvalidOperationException($"{nameof(EDate)} conversion of an instant in UTC requires an {nameof(ITimeConverter)} reference.");
                } 
                value = converter.UtcToLocal(value);
            }
            // Example: 13:45:30.250 gives ((13*60+45)*60+30)*1000+250 = 49530250.
            int millisecondsInDay = ((value.Hour * 60 + value.Minute) * 60 + value.Second) * 1000 + value.Millisecond;
            return DatePrefixUnquoted + value.Year + "," + value.Month + "," + value.Day + "," + millisecondsInDay + "\"}";
        }

        public static bool TryFromEDate(string eDateValue, out DateTime parsedDate)
        {
            // The prefix is picked from the first character. An empty string selects the unquoted
            // prefix, fails StartsWith, and returns false.
            string prefix = eDateValue.Length > 0 && eDateValue[0] == '"' ? DatePrefixQuoted : DatePrefixUnquoted;
            if (eDateValue.StartsWith(prefix, StringComparison.Ordinal))
            {
                // In the quoted form the first match is the quote of the escaped closing pair, so
                // the extracted text ends in a backslash, which TrimEnd removes.
                int indexOfEnd = eDateValue.IndexOf("\"}",
                    startIndex: prefix.Length,
                    comparisonType: StringComparison.Ordinal);

                if (indexOfEnd > 0)
                {
                    string eDateCSVValue = eDateValue.Substring(
                            startIndex: prefix.Length,
                            length: indexOfEnd - prefix.Length)
                        .TrimEnd('"', '\\', '}');

                    if (TryFromEDateCSV(eDateCSVValue, out parsedDate)) return true;
                }
            }

            parsedDate = DateTime.MinValue;
            return false;
        }

        public static bool TryFromEDateCSV(string eDateCSVValue, out DateTime parsedDate)
        {
            var parts = eDateCSVValue.Split(',');
            if (
                parts.Length == 4
                && int.TryParse(parts[0], out int year)
                && int.TryParse(parts[1], out int month)
                && int.TryParse(parts[2], out int day)
                && int.TryParse(parts[3], out int ms))
            {
                // The milliseconds are added to midnight, so a value of a day or more rolls into
                // later days. Out-of-range year, month or day values make the method return
                // false. The result has DateTimeKind.Unspecified.
                try
                {
                    // Missing parts or non-numeric parts fail the TryParse chain above and also
                    // return false.
                    parsedDate = new DateTime(year, month, day).AddMilliseconds(ms);
                    return true;
                }
                catch (ArgumentOutOfRangeException)
                {
                }
            }

            parsedDate = DateTime.MinValue;
            return false;
        }
    }
}
