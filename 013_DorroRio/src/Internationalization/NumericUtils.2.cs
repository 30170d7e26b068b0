#region Using Statements

using System.Globalization;
using DorroRio.Diagnostics;

#endregion

namespace DorroRio.Internationalization
{
    /// <summary>
    /// Contains general utility functions for working with numeric values
    /// </summary>
    internal static class NumericUtils
    {
        /// <summary>
        /// Returns the number format culture info for the current culture
        /// </summary>
        /// <returns></returns>
        internal static NumberFormatInfo CurrentNumberFormat()
        {
            // Reads the number format on every call, so a change to the current user culture is
            // seen the next time any format is built.
            return UserCultureInfo.Current.NumberFormat;
        }

        /// <summary>
        /// Returns a customized NumberFormatInfo instance based on the list of culture.
        /// </summary>
        internal static NumberFormatInfo CustomNumberFormat(bool useParenthesis, bool groupDigits)
        {
            using (TraceWriter.StartBlock(typeof(NumericUtils)))
            {
                // Get the default number format
                NumberFormatInfo customNumberFormatInfo = (NumberFormatInfo)CurrentNumberFormat().Clone();
                // Always works on a clone, so the user's shared NumberFormatInfo is never changed
                // by the settings below.
                if (useParenthesis)
                {
                    // Pattern 0 writes negative numbers in parentheses, for example -12.5 becomes
                    // (12.5).
                    customNumberFormatInfo.NumberNegativePattern = 0;
                }
                if (!groupDigits)
                {
                    // An empty separator turns off digit grouping, for example 1234567 is written
                    // as 1234567 instead of 1,234,567.
                    customNumberFormatInfo.NumberGroupSeparator = string.Empty;
                }

                return customNumberFormatInfo;
            }
        }

        /// <summary>
        /// Returns a customized NumberFormatInfo instance based on the list of culture.
        /// </summary>
        internal static NumberFormatInfo CustomNumberFormat(bool useParenthesis, bool groupDigits, int decimalPlaces)
        {
            using (TraceWriter.StartBlock(typeof(NumericUtils)))
            {
                // Get the default number format
                NumberFormatInfo customNumberFormatInfo = CurrentNumberFormat();
                // Clones only when something differs, so the common case returns the shared
                // culture instance, which callers must not change.
                if (!groupDigits || useParenthesis || decimalPlaces != customNumberFormatInfo.NumberDecimalDigits)
                {
                    // Clone the number format instance to not permanently change the user's settings
                    customNumberFormatInfo = (NumberFormatInfo)customNumberFormatInfo.Clone();
                    if (useParenthesis)
                    {
                        customNumberFormatInfo.NumberNegativePattern = 0;
                    }
                    if (!groupDigits)
                    {
                        customNumberFormatInfo.NumberGroupSeparator = string.Empty;
                    }
                    // Always set on the clone, so the requested decimal count wins even when only
                    // grouping or parentheses caused the clone.
                    customNumberFormatInfo.NumberDecimalDigits = decimalPlaces;
                }
                return customNumberFormatInfo;
            }
        }

        /// <summary>
        /// Returns a customized culture info based on the list of culture.
        /// </summary>
        internal static NumberFormatInfo CustomPercentFormat(int decimalPlaces)
        {
            using (TraceWriter.StartBlock(typeof(NumericUtils)))
            {
                // Get the default number format
                NumberFormatInfo customNumberFormatInfo = CurrentNumberFormat();
                // The shared instance is returned unchanged when the culture already uses this
                // many percent decimals.
                if (decimalPlaces != customNumberFormatInfo.PercentDecimalDigits)
                {
                    // Clone the number format instance to not permanently change the user's settings
                    customNumberFormatInfo = (NumberFormatInfo)customNumberFormatInfo.Clone();
                    customNumberFormatInfo.PercentDecimalDigits = decimalPlaces;
                }
                return customNumberFormatInfo;
            }
        }

        /// <summary>
        /// Faster version of custom format string decimal place search.
        /// </summary>
        /// <returns></returns>
        internal static int DecimalPlaces(string number)
        {
            // Looks only for '.', not the culture's decimal separator, so the input must use
            // invariant formatting.
            int point = number.IndexOf('.');
            if (point == -1)
            {
                return 0;
            }
            string origDecimals = number.Substring(point + 1);
            // Trailing zeros are not counted, for example "12.3400" gives 2 and "5.000" gives 0.
            string noTrailingZeros = origDecimals.TrimEnd(new[] { '0' });
            return noTrailingZeros.Length;
        }
    }
}
