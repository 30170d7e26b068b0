using System.Globalization;
using DorroRio.Internationalization;
using DorroRio.Extensions;

namespace DorroRio.Extensions
{
    public static class StringConverter
    {
        /// <summary>
        /// Parses the value of a string into a nullable float value.
        /// </summary>
        /// <param name="str">A string containing a float value.</param>
        /// <returns>A nullable float value containing the float contained in the passed string; or null if <paramref name="str"/> is null or empty.</returns>
        public static float? ParseFloat(string str)
        {
            return ParseFloat(str, false);
        }

        /// <summary>
        /// Null or empty input returns null, while text that will not parse throws FormatException.
        /// The invariant culture, with '.' as the decimal point, is used unless UseClientCulture is
        /// true.
        /// </summary>
        public static float? ParseFloat(string str, bool UseClientCulture)
        {
            if (string.IsNullOrEmpty(str))
                return null;
            if (UseClientCulture)
            {
                // With no culture given, float.Parse uses the current thread culture, so "1,5" may
                // be read as 1.5 or rejected depending on where it runs.
                return float.Parse(str, NumberStyles.Float);
            }
            return float.Parse(str, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Tries to parse the value of a string into a nullable double value.
        /// </summary>
        /// <param name="str">A string containing a double value.</param>
        /// <returns>A nullable double value containing the double contained in the passed string; or null if <paramref name="str"/> is null or empty.</returns>
        public static double? ParseDouble(string str)
        {
            return ParseDouble(str, false);
        }

        /// <summary>
        /// Tries to parse the value of a string into a nullable double value in a culture that optionally honors the client's culture.
        /// </summary>
        /// <param name="str">A string containing a double value.</param>
        /// <param name="UseClientCulture"><c>true</c> to use the client's culture settings; otherwise <c>false</c>.</param>
        /// <returns>A nullable double value containing the double contained in the passed string; or null if <paramref name="str"/> is null or empty.</returns>
        public static double? ParseDouble(string str, bool UseClientCulture)
        {
            // Despite the "Tries" in the summary, bad input throws and is not turned into null.
            if (string.IsNullOrEmpty(str))
                return null;
            if (UseClientCulture)
            {
                return double.Parse(str, NumberStyles.Float);
            }
            return double.Parse(str, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Tries to parse the value of a string into a nullable decimal value.
        /// </summary>
        /// <param name="str">A string containing a decimal value.</param>
        /// <returns>A nullable decimal value containing the decimal contained in the passed string; or null if <paramref name="str"/> is null or empty.</returns>
        public static decimal? ParseDecimal(string str)
        {
            return ParseDecimal(str, false);
        }

        /// <summary>
        /// Tries to parse the value of a string into a nullable decimal value in a culture that optionally honors the client's culture.
        /// </summary>
        /// <param name="str">A string containing a decimal value.</param>
        /// <param name="UseClientCulture"><c>true</c> to use the client's culture settings; otherwise <c>false</c>.</param>
        /// <returns>A nullable decimal value containing the decimal contained in the passed string; or null if <paramref name="str"/> is null or empty.</returns>
        public static decimal? ParseDecimal(string str, bool UseClientCulture)
        {
            // NumberStyles.Float lets decimal accept exponent notation such as "1e3", which
            // decimal.Parse would reject under its default style.
            if (string.IsNullOrEmpty(str))
                return null;
            if (UseClientCulture)
            {
                return decimal.Parse(str, NumberStyles.Float);
            }
            return decimal.Parse(str, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
