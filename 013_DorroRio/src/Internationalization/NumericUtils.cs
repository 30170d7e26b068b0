using System;
using System.Globalization;
using DorroRio.Attributes;

namespace DorroRio.Internationalization
{
    /// <summary>
    /// Useful utilities for dealing with numeric values in culture-aware situations.
    /// </summary>
    static class NumericUtils
    {
        /// <summary>
        /// Gets the current culture's number formatting information.
        /// </summary>
        /// <returns>The formatting information for the current culture.</returns>
        internal static NumberFormatInfo CurrentNumberFormat()
        {
            // Returns the current culture's instance itself, not a copy, so callers must not
            // change it.
            return UserCultureInfo.Current.NumberFormat;
        }

        /// <summary>
        /// Creates a NumberFormatInfo for the current culture, but with the specified changes.
        /// </summary>
        /// <param name="useParenthesis">Display negative numbers using parenthesis?</param>
        /// <param name="groupDigits">Should the digits be grouped (e.g., ###,###,###.##)?</param>
        /// <returns>The new NumberFormat.</returns>
        internal static NumberFormatInfo CustomNumberFormat(bool useParenthesis, bool groupDigits)
        {
            // Cloned because the culture's instance is shared and may be read-only. Setting
            // properties on it directly would either change every caller's format or throw.
            NumberFormatInfo nfi = (NumberFormatInfo)NumericUtils.CurrentNumberFormat().Clone();

            if (useParenthesis == true)
            {
                // Pattern 0 renders -1234.5 as (1,234.50) under "N2" in a culture using ',' and
                // '.'. When useParenthesis is false, the culture's own negative pattern is kept.
                nfi.NumberNegativePattern = 0; //0 indicates use of parenthesis
            }

            if (groupDigits == false)
            {
                // An empty separator turns 1234567.5 into 1234567.50 rather than 1,234,567.50
                // under "N2".
                nfi.NumberGroupSeparator = string.Empty;
            }

            return nfi;
        }

        /// <summary>
        /// Creates a NumberFormatInfo for the current culture, but with the specified changes.
        /// </summary>
        /// <param name="useParenthesis">Display negative numbers using parenthesis?</param>
        /// <param name="groupDigits">Should the digits be grouped (e.g., ###,###,###.##)?</param>
        /// <param name="decimalPlaces">The number of decimal places displayed.</param>
        /// <returns>The new NumberFormat.</returns>
        internal static NumberFormatInfo CustomNumberFormat(bool useParenthesis, bool groupDigits, int decimalPlaces)
        {
            NumberFormatInfo nfi = NumericUtils.CurrentNumberFormat();

            // If the requested format is the default for the specified culture, return the
            // cached NumberFormatInfo for that culture instead of creating a new one.
            if(groupDigits && !useParenthesis && (decimalPlaces == nfi.NumberDecimalDigits))
            {
                // This is the shared instance, not a copy, so callers must treat the result as
                // read-only.
                return nfi; //current culture's cached value
            }

            nfi = (NumberFormatInfo)nfi.Clone();

            if (useParenthesis)
            {
                nfi.NumberNegativePattern = 0; //0 indicates use of parenthesis
            }

            if (!groupDigits)
            {
                nfi.NumberGroupSeparator = string.Empty;
            }

            // NumberDecimalDigits accepts only 0 to 99. Any other value throws
            // ArgumentOutOfRangeException here.
            nfi.NumberDecimalDigits = decimalPlaces;
            return nfi;
        }

        /// <summary>
        /// Creates a NumberFormatInfo for the current culture, but with the specified changes for percents.
        /// </summary>
        /// <param name="decimalPlaces">The number of decimal places displayed.</param>
        /// <returns>The new NumberFormat.</returns>
       internal static NumberFormatInfo CustomPercentFormat(int decimalPlaces)
        {
            NumberFormatInfo nfi = NumericUtils.CurrentNumberFormat();

            // If the requested format is the default for the specified culture, return the
            // cached NumberFormatInfo for that culture instead of creating a new one.
            if (decimalPlaces == nfi.PercentDecimalDigits)
            {
                // This is the shared instance, not a copy, so callers must treat the result as
                // read-only.
                return nfi;
            }

            nfi = (NumberFormatInfo)nfi.Clone();
            // PercentDecimalDigits accepts only 0 to 99. Any other value throws
            // ArgumentOutOfRangeException.
            nfi.PercentDecimalDigits = decimalPlaces;
            return nfi;
        }

        /// <summary>
        /// Counts the decimal places of the number, ignoring trailing zeros.
        /// For example, "192.1678" will return 4.
        /// </summary>
        /// <param name="number">number that need to be stripped</param>
        /// <returns>number of decimal places that this number has</returns>
        internal static int DecimalPlaces(string number)
        {
            // Only '.' counts as the separator, whatever the current culture uses. A null number
            // throws here.
            int indexOfPeriod = number.IndexOf('.');
            
            if (indexOfPeriod == -1) 
            { 
                return 0;
            }

            string trailingNum = number.Substring(indexOfPeriod + 1);
            // Trailing zeros don't count: "12.500" gives 1, and "12." or "12.000" give 0.
            string trailingNumTrimmed = trailingNum.TrimEnd(new char[] { '0' });

            return trailingNumTrimmed.Length;
        }
    }
}
