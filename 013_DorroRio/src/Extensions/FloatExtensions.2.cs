using System;
using System.Globalization;

namespace DorroRio.Extensions
{
    /// <summary>
    /// <see cref="float"/> extension methods.
    /// </summary>
    public static class FloatExtensions
    {
        #region Decimal to String

        /// <summary>
        /// Converts a float numeric value to a standard numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a standard numeric string.</returns>
        public static string ToNumericString(this float value)
        {
            // No parentheses and no grouping, with the custom format's default decimal digits.
            return value.ToString(
                "n",
                DorroRio.Internationalization.NumericUtils.CustomNumberFormat(false, false));
        }

        /// <summary>
        /// Converts a float numeric value to a standard numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a standard numeric string.</returns>
        public static string ToNumericString(this float? value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToNumericString();
        }

        /// <summary>
        /// Converts a float numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this float value, bool groupDigits, bool useParenthesis)
        {
            // The current culture's number decimal digits become the fixed place count.
            return ToNumericString(
                value,
                groupDigits,
                useParenthesis,
                DorroRio.Internationalization.NumericUtils.CurrentNumberFormat().NumberDecimalDigits);
        }

        /// <summary>
        /// Converts a nullable float numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this float? value, bool groupDigits, bool useParenthesis)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToNumericString(groupDigits, useParenthesis);
        }

        /// <summary>
        /// Converts a float numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <param name="decimalPlaces">Indicates the number of trailing decimal places to display.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this float value, bool groupDigits, bool useParenthesis, int decimalPlaces)
        {
            // Only 0 to 10 decimal places are accepted.
            if (decimalPlaces < 0 || decimalPlaces > 10)
            {
                throw new ArgumentOutOfRangeException("decimalPlaces", DorroRio.Properties.Resources.InvalidDecimalPlaces);
            }

            // Parentheses are requested only for negative values.
            return value.ToString(
                "n",
                DorroRio.Internationalization.NumericUtils.CustomNumberFormat(
                    useParenthesis && value < 0, groupDigits, decimalPlaces));
        }

        /// <summary>
        /// Converts a nullable float numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <param name="decimalPlaces">Indicates the number of trailing decimal places to display.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this float? value, bool groupDigits, bool useParenthesis, int decimalPlaces)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToNumericString(groupDigits, useParenthesis, decimalPlaces);
        }

        /// <summary>
        /// Converts a float numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <param name="useIsmpFormat">Indicates whether the value should be displayed with the minimum amount of required decimal places.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this float value, bool groupDigits, bool useParenthesis, bool useIsmpFormat)
        {
            // Only the decimal digit count of this format is used here.
            int decimalPlaces = DorroRio.Internationalization.NumericUtils.CustomNumberFormat(
                    useParenthesis && value < 0f,
                    groupDigits).NumberDecimalDigits;

            if (useIsmpFormat && decimalPlaces > 0)
            {
                // The float's invariant text gives the places it actually carries, e.g. 0.25f has
                // 2.
                int actualDecimalPlaces = DorroRio.Internationalization.NumericUtils.DecimalPlaces(
                    value.ToString(CultureInfo.InvariantCulture.NumberFormat));

                // Fewer actual places trims trailing zeros; otherwise the default count is used.
                if (actualDecimalPlaces < decimalPlaces)
                {
                    return ToNumericString(value, groupDigits, useParenthesis, actualDecimalPlaces);
                }

                return ToNumericString(value, groupDigits, useParenthesis);
            }

            return ToNumericString(value, groupDigits, useParenthesis);
        }

        /// <summary>
        /// Converts a nullable float numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <param name="useIsmpFormat">Indicates whether the value should be displayed with the minimum amount of required decimal places.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this float? value, bool groupDigits, bool useParenthesis, bool useIsmpFormat)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToNumericString(groupDigits, useParenthesis, useIsmpFormat);
        }

        /// <summary>
        /// Converts a float numeric value to a percent string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a percent string.</returns>
        public static string ToPercentString(this float value)
        {
            // "p" multiplies by 100, so 0.5f displays as 50 percent.
            return value.ToString(
                "p",
                DorroRio.Internationalization.NumericUtils.CurrentNumberFormat());
        }

        /// <summary>
        /// Converts a float numeric value to a percent string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a percent string.</returns>
        public static string ToPercentString(this float? value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToPercentString();
        }

        /// <summary>
        /// Converts a float numeric value to a percent string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="decimalPlaces">Indicates the number of trailing decimal places to display.</param>
        /// <returns>The value converted to a percent string.</returns>
        public static string ToPercentString(this float value, int decimalPlaces)
        {
            // Only 0 to 10 decimal places are accepted.
            if (decimalPlaces < 0 || decimalPlaces > 10)
            {
                throw new ArgumentOutOfRangeException("decimalPlaces", DorroRio.Properties.Resources.InvalidDecimalPlaces);
            }

            return value.ToString(
                "p",
                DorroRio.Internationalization.NumericUtils.CustomPercentFormat(decimalPlaces));
        }

        /// <summary>
        /// Converts a nullable float numeric value to a percent string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="decimalPlaces">Indicates the number of trailing decimal places to display.</param>
        /// <returns>The value converted to a percent string.</returns>
        public static string ToPercentString(this float? value, int decimalPlaces)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToPercentString(decimalPlaces);
        }

        /// <summary>
        /// Converts a float numeric value to a MWorks server format.
        /// </summary>
        /// <remarks>
        /// This method uses using the invariant culture.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a MWorks server format.</returns>
        public static string ToMString(this float value)
        {
            // "R" keeps enough digits that the text parses back to the same float.
            return value.ToString("R", CultureInfo.InvariantCulture).ToMNumericString();
        }

        /// <summary>
        /// Converts a float numeric value to a MWorks server format.
        /// </summary>
        /// <remarks>
        /// This method uses using the invariant culture.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a MWorks server format.</returns>
        public static string ToMString(this float? value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToMString();
        }

        /// <summary>
        /// Converts a float numeric value to a server format.
        /// </summary>
        /// <remarks>
        /// This method uses using the invariant culture.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a server format.</returns>
        [Obsolete("Please use ToMString instead.")]
        public static string ToServerString(this float value)
        {
            return value.ToMString();
        }

        /// <summary>
        /// Converts a float numeric value to a server format.
        /// </summary>
        /// <remarks>
        /// This method uses using the invariant culture.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a server format.</returns>
        [Obsolete("Please use ToMString instead.")]
        public static string ToServerString(this float? value)
        {
            return value.ToMString();
        }

        #endregion

        #region Rounding

        /// <summary>
        /// Converts a float numeric value by rounding to the specified decimal places.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="decimalPlaces">The decimal places.</param>
        /// <returns>Rounded decimal value.</returns>
        public static float Round(this float value, int decimalPlaces)
        {
            // Rounding through decimal avoids binary midpoint errors and uses away-from-zero, e.g.
            // 2.5f becomes 3; NaN or infinity makes the decimal cast throw.
            return (float) Math.Round((decimal)value, decimalPlaces, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Converts a nullable float numeric value by rounding to the specified decimal places.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="decimalPlaces">The decimal places.</param>
        /// <returns>Rounded decimal value.</returns>
        public static float? Round(this float? value, int decimalPlaces)
        {
            if (value == null)
            {
                // Null stays null.
                return default(float?);
            }
            else
            {
                var innervalue = (float)value;
                return innervalue.Round(decimalPlaces);
            }
        }

        #endregion

    }
}
