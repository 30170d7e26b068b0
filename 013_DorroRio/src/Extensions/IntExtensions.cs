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
    public static class IntExtensions
    {
        #region ToNumericString

        /// <summary>
        /// Returns a string representation of this value using the current formatting specs. If a Locale setting cannot be found for the current 
        /// culture, then the .NET default locale will be used. Example: 5 -> "5"
        /// </summary>
        /// <returns></returns>
        public static string ToNumericString(this int value)
        {
            // Zero decimal places keep "n" from adding ".00" to whole numbers. No grouping and no
            // parentheses are applied.
            return value.ToString("n", NumericUtils.CustomNumberFormat(false, false, 0));
        }

        /// <summary>
        /// Returns a string representation of this value using the current formatting specs. If a Locale setting cannot be found for the current
        /// culture, then the .NET default locale will be used. If the value is null, then null is returned. Example: 5 -> "5".
        /// </summary>
        /// <returns></returns>
        public static string ToNumericString(this Nullable<int> value)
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
        public static string ToNumericString(this int value, bool groupDigits, bool useParenthesis)
        {
            // The parenthesis pattern is used only for negative values. Decimal places are fixed
            // at 0.
            NumberFormatInfo formatInfo = NumericUtils.CustomNumberFormat(useParenthesis && value < 0, groupDigits, 0);
            return value.ToString("n", formatInfo);
        }

        /// <summary>
        /// Returns a formatted string based on the parameter values or null if the value is null.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="groupDigits">Indicates whether to return the value with digit grouping.</param>
        /// <param name="useParenthesis">Indicates whether to apply parenthesis to negative values.</param>
        /// <returns>A numerical representation of the int value based on the parameters specified.</returns>
        public static string ToNumericString(this Nullable<int> value, bool groupDigits, bool useParenthesis)
        {
            return value.HasValue ? value.Value.ToNumericString(groupDigits, useParenthesis) : null;
        }
        
        #endregion

        #region Internal Methods
        
        /// <summary>
        /// Convert an int into an offset that can be used in RelativeDateType.
        /// </summary>
        /// <param name="value">Represents the input.</param>
        /// <returns>If equal to zero, then a null is returned, otherwise the int is formatted and returned.</returns>
        internal static string ToShortcutOffsetString(this int value)
        {
            // Zero gives null, so a shortcut token followed by this offset is the token alone,
            // e.g. "T" rather than "T+0".
            if (value == 0)
            {
                return null;
            }

            // The first section forces a sign on positive values and the second on negatives, e.g.
            // 3 → "+3" and -13 → "-13".
            return String.Format("{0:+0;-0}", value);
        }

        #endregion
    }
}
