using System;
using DorroRio.TimeZone;

namespace DorroRio.Serialization
{
    /// <summary>
    /// EDate
    /// </summary>
    /// <remarks>
    /// EDate is an encoding of dates and times inside JSON to communicate Year-Month-Day as Hour-
    /// Minute-Second-Millisecond time in a JSON document. The best encoding of EDate is as a JSON object containing
    /// two elements:
    ///    "t":"ED" - indicates that this is an encoding of an EDate
    ///    "v":"E,F,G,H" - where "E,F,G,H" is a CSV-encoded data and time specification:
    ///        E = year (in YYYY format)
    ///        F = month (1-12)
    ///        G = day of month (1-31)
    ///        H = "time" expressed as a count of milliseconds since midnight
    /// </remarks>
    public static class EDate
    {
        const string DatePrefixUnquoted = "{\"t\":\"ED\",\"v\":\"";
        /// <summary>
        /// This is the same prefix written as a JSON string literal, with its quotes escaped, for
        /// values that were serialized a second time.
        /// </summary>
        const string DatePrefixQuoted = "\"{\\\"t\\\":\\\"ED\\\",\\\"v\\\":\\\"";
        /// <summary>
        /// Converts a date and time into a JSON-encoded EDate value
        /// </summary>
        /// <param name="value">
        /// The DateTime value to be encoded
        /// </param>
        /// <param name="converter">
        /// An optional ITimeConverter to be used to to convert the date and time to local time if required (by specifying
        /// DateTimeKind of Utc).
        /// </param>
        /// <returns>
        /// The EDate representation
        /// </returns>
        public static string ToEDate(DateTime value, ITimeConverter converter)
        {
            // UTC values are converted to local time first, so the encoded fields are local
            // wall-clock time; Local and Unspecified values are written as they are.
            if (value.Kind == DateTimeKind.Utc)
            {
                if (converter == null)
                {
                    throw new InvalidOperationException("EDate conversion of an instant in UTC requires an ITimeConverter reference.");
                }
                value = converter.UtcToLocal(value);
            }
            // Milliseconds since midnight; for example 01:02:03.004 gives ((1*60+2)*60+3)*1000+4 =
            // 3723004.
            int timeInMsec = (((value.Hour * 60 + value.Minute) * 60) + value.Second) * 1000 + value.Millisecond;

            return DatePrefixUnquoted + value.Year.ToString() + "," + value.Month.ToString() + "," + value.Day.ToString() + "," + timeInMsec.ToString() + "\"}";
        }

        /// <summary>
        /// Converts the string representation of an EDate to its DateTime equivalent. A return value indicates 
        /// whether the conversion succeeded.
        /// </summary>
        /// <param name="eDateValue">
        /// A string containing an EDate or EDate CSV to convert.
        /// </param>
        /// <param name="parsedDate">
        /// When this method returns, contains the DateTime value equivalent to the date and time contained
        /// in <c>eDateValue</c>, if the conversion succeeded, or MinValue if the conversion failed. 
        /// This parameter is passed uninitialized; any value originally supplied in result will be overwritten.
        /// </param>
        public static bool TryFromEDate(string eDateValue, out DateTime parsedDate)
        {
            // A leading quote selects the escaped prefix; a null input throws here.
            string prefix = eDateValue.Length > 0 && eDateValue[0] == '"' ? DatePrefixQuoted : DatePrefixUnquoted;

            if (eDateValue.StartsWith(prefix, StringComparison.Ordinal))
            {
                int indexOfEndMarker = eDateValue.IndexOf("\"}", prefix.Length, StringComparison.Ordinal);
                if (indexOfEndMarker > 0)
                {
                    // In the quoted form the CSV ends with '\', so the trailing quote, backslash
                    // and brace characters are trimmed off.
                    string eDateCSV = eDateValue.Substring(prefix.Length, indexOfEndMarker - prefix.Length).TrimEnd('"', '\\', '}');
                    if (TryFromEDateCSV(eDateCSV, out parsedDate))
                    {
                        return true;
                    }
                }
            }
            parsedDate = DateTime.MinValue;
            return false;
        }

        /// <summary>
        /// Converts the CSV-representation of an EDate value to its DateTime equivalent. A return value
        /// indicates whether the conversion succeeded.
        /// </summary>
        /// <param name="eDateCSVValue">
        /// A string containing an EDate CSV to convert.
        /// </param>
        /// <param name="parsedDate">
        /// When this method returns, contains the DateTime value equivalent to the date and time contained
        /// in <c>eDateValue</c>, if the conversion succeeded, or MinValue if the conversion failed. 
        /// This parameter is passed uninitialized; any value originally supplied in result will be overwritten.
        /// </param>
        public static bool TryFromEDateCSV(string eDateCSVValue, out DateTime parsedDate)
        {
            // Requires exactly four integer parts.
            string[] parts = eDateCSVValue.Split(',');
            int year, month, day, time;

            if (parts.Length == 4 && int.TryParse(parts[0], out year) && int.TryParse(parts[1], out month) && int.TryParse(parts[2], out day) && int.TryParse(parts[3], out time))
            {
                // The time is added as milliseconds, so a value of a day or more moves into the
                // next day; an invalid year, month or day returns false.
                try
                {
                    parsedDate = new DateTime(year, month, day).AddMilliseconds(time);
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
