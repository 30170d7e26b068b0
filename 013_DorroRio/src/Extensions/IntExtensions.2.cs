using System;
using System.Globalization;

namespace DorroRio.Extensions
{
    /// <summary>
    /// <see cref="Int32"/> extension methods.
    /// </summary>
    public static class IntExtensions
    {
        #region Decimal to String

        /// <summary>
        /// Converts a integer numeric value to a standard numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a standard numeric string.</returns>
        public static string ToNumericString(this int value)
        {
            // Zero decimal places, no parentheses and no grouping.
            return value.ToString(
                "n",
                DorroRio.Internationalization.NumericUtils.CustomNumberFormat(false, false, 0));
        }

        /// <summary>
        /// Converts a integer numeric value to a standard numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a standard numeric string.</returns>
        public static string ToNumericString(this int? value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToNumericString();
        }

        /// <summary>
        /// Converts a integer numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this int value, bool groupDigits, bool useParenthesis)
        {

            // Parentheses only for negatives; zero decimal places keep integers from showing a
            // fraction.
            NumberFormatInfo nfInfo = DorroRio.Internationalization.NumericUtils.CustomNumberFormat(
                    useParenthesis && value < 0,
                    groupDigits,
                    0);

            return value.ToString("n", nfInfo);
        }

        /// <summary>
        /// Converts a nullable integer numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this int? value, bool groupDigits, bool useParenthesis)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToNumericString(groupDigits, useParenthesis);
        }

        /// <summary>
        /// Suffix for relative date strings: zero gives null, which adds nothing when appended.
        /// </summary>
        internal static string ToShortcutOffsetString(this int value)
        {
            if (value == 0)
            {
                return null;
            }

            // The sign is always written, e.g. 3 gives "+3" and -2 gives "-2".
            return string.Format("{0:+0;-0}", value);
        }
        #endregion
    }
}
