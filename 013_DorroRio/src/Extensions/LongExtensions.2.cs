using System;
using System.Globalization;

namespace DorroRio.Extensions
{
    /// <summary>
    /// <see cref="Int64"/> extension methods.
    /// </summary>
    public static class LongExtensions
    {
        #region Decimal to String

        /// <summary>
        /// Converts a long numeric value to a standard numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a standard numeric string.</returns>
        public static string ToNumericString(this long value)
        {
            return value.ToString(
                "n",
                DorroRio.Internationalization.NumericUtils.CustomNumberFormat(false, false, 0));
        }

        /// <summary>
        /// Converts a long numeric value to a standard numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a standard numeric string.</returns>
        public static string ToNumericString(this long? value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToNumericString();
        }

        /// <summary>
        /// Converts a long numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this long value, bool groupDigits, bool useParenthesis)
        {

            NumberFormatInfo nfInfo = DorroRio.Internationalization.NumericUtils.CustomNumberFormat(
                    useParenthesis && value < 0,
                    groupDigits,
                    0);

            return value.ToString("n", nfInfo);
        }

        /// <summary>
        /// Converts a nullable long numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this long? value, bool groupDigits, bool useParenthesis)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToNumericString(groupDigits, useParenthesis);
        }
        #endregion
    }
}
