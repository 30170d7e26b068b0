#region Using Directives

using System;
using DorroRio.Internationalization;
using System.Globalization;

#endregion

namespace DorroRio.Extensions
{
    /// <summary>
    /// Number formatting and conversion extensions
    /// </summary>
    public static class LongExtensions
    {
        #region ToNumericString

        /// <summary>
        /// Returns a string representation of this value using the current formatting specs. If a Locale setting cannot be found for the current 
        /// culture, then the .NET default locale will be used. Example: 5 -> "5"
        /// </summary>
        /// <returns></returns>
        public static string ToNumericString(this long value)
        {
            // Zero decimal places, no grouping and no parentheses.
            return value.ToString("n", NumericUtils.CustomNumberFormat(false, false, 0));
        }

        /// <summary>
        /// Returns a string representation of this value using the current formatting specs. If a Locale setting cannot be found for the current
        /// culture, then the .NET default locale will be used. If the value is null, then null is returned. Example: 5 -> "5".
        /// </summary>
        /// <returns></returns>
        public static string ToNumericString(this Nullable<long> value)
        {
            return value.HasValue ? value.Value.ToNumericString() : null;
        }

        /// <summary>
        /// Returns a formatted string based on the parameter values.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="groupDigits">Indicates whether to return the value with digit grouping.</param>
        /// <param name="useParenthesis">Indicates whether to apply parenthesis to negative values.</param>
        /// <returns>A numerical representation of the value based on the parameters specified.</returns>
        public static string ToNumericString(this long value, bool groupDigits, bool useParenthesis)
        {
            // Parentheses are used only for negative values. Decimal places are fixed at 0.
            NumberFormatInfo formatInfo = NumericUtils.CustomNumberFormat(useParenthesis && value < 0, groupDigits, 0);
            return value.ToString("n", formatInfo);
        }

        /// <summary>
        /// Returns a formatted string based on the parameter values or null if the value is null.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="groupDigits">Indicates whether to return the value with digit grouping.</param>
        /// <param name="useParenthesis">Indicates whether to apply parenthesis to negative values.</param>
        /// <returns>A numerical representation of the long value based on the parameters specified.</returns>
        public static string ToNumericString(this Nullable<long> value, bool groupDigits, bool useParenthesis)
        {
            return value.HasValue ? value.Value.ToNumericString(groupDigits, useParenthesis) : null;
        }

        #endregion
    }
}
