#region Using Directives

using System;
using System.Globalization;
using DorroRio.Internationalization;
using DorroRio.Properties;

#endregion

namespace DorroRio.Extensions
{
    /// <summary>
    /// Number formatting and conversion extensions
    /// </summary>
    public static class FloatExtensions
    {
        #region Constants

        /// <summary>
        /// Defines the max value that can be represented correctly by the decimal type, but has be treated as a float
        /// </summary>
        internal const float MaxDecimalAsFloat = 79228162514264337593543950336.0f;

        /// <summary>
        /// Defines the min value that can be represented correctly by the decimal type, but has be treated as a float
        /// </summary>
        internal const float MinDecimalAsFloat = -79228162514264337593543950336.0f;

        #endregion

        #region Private Methods

        /// <summary>
        /// Normalizes the float value so that it returns like a decimal. This is necessary due to how MS treats Float
        /// to String conversions. This is sometimes incorrect when displaying only a few decimal places and the value is
        /// still below the max value that can be converted by Decimal.ToString.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="numberDecimalDigits">The number of expected decimal digits to be displayed</param>
        /// <returns></returns>
        private static float NormalizeFloat(float value, Nullable<int> numberDecimalDigits)
        {
            return value;
        }
        #endregion

        #region ToNumericString

        /// <summary>
        /// Returns a string representation of this value using the current formatting specs. If a Locale setting cannot be found for the current 
        /// culture, then the .NET default locale will be used. Example: 5.90 -> "5.90"
        /// </summary>
        /// <returns></returns>
        public static string ToNumericString(this float value)
        {
            // No parentheses and no grouping, with the locale's default decimal digits.
            NumberFormatInfo formatInfo = NumericUtils.CustomNumberFormat(false, false);
            return NormalizeFloat(value, formatInfo.NumberDecimalDigits).ToString("n", formatInfo);
        }

        /// <summary>
        /// Returns a string representation of this value using the current formatting specs. If a Locale setting cannot be found for the current
        /// culture, then the .NET default locale will be used. If the value is null, then null is returned. Example: 5.90 -> "5.90".
        /// </summary>
        /// <returns></returns>
        public static string ToNumericString(this Nullable<float> value)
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
        public static string ToNumericString(this float value, bool groupDigits, bool useParenthesis)
        {
            return value.ToNumericString(groupDigits, useParenthesis, NumericUtils.CurrentNumberFormat().NumberDecimalDigits);
        }

        /// <summary>
        /// Returns a formatted string based on the parameter values or null if the value is null.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="groupDigits">Indicates whether to return the value with digit grouping.</param>
        /// <param name="useParenthesis">Indicates whether to apply parenthesis to negative values.</param>
        /// <returns>A numerical representation of the float value based on the parameters specified.</returns>
        public static string ToNumericString(this Nullable<float> value, bool groupDigits, bool useParenthesis)
        {
            return value.HasValue ? value.Value.ToNumericString(groupDigits, useParenthesis) : null;
        }

        /// <summary>
        /// Returns a formatted string based on the parameter values.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="groupDigits">Indicates whether to return the value with digit grouping.</param>
        /// <param name="useParenthesis">Indicates whether to apply parenthesis to negative values.</param>
        /// <param name="decimalPlaces">Indicates how many decimal places should be displayed. Must be a number between 0 and 10</param>
        /// <returns>A numerical representation of the value based on the parameters specified.</returns>
        public static string ToNumericString(this float value, bool groupDigits, bool useParenthesis, int decimalPlaces)
        {
            // The range is inclusive, 0..10, and is checked before formatting.
            if (decimalPlaces < 0 || decimalPlaces > 10)
            {
                throw new ArgumentOutOfRangeException("decimalPlaces", Resources.InvalidDecimalPlaces);
            }

            // Parentheses are applied only when the value is negative; -0.0f formats with the
            // normal pattern.
            NumberFormatInfo formatInfo = NumericUtils.CustomNumberFormat(useParenthesis && value < 0, groupDigits, decimalPlaces);
            return NormalizeFloat(value, formatInfo.NumberDecimalDigits).ToString("n", formatInfo);
        }

        /// <summary>
        /// Returns a formatted string based on the parameter values or null if the value is null.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="groupDigits">Indicates whether to return the value with digit grouping.</param>
        /// <param name="useParenthesis">Indicates whether to apply parenthesis to negative values.</param>
        /// <param name="decimalPlaces">Indicates how many decimal places should be displayed. Must be a number between 0 and 10</param>
        /// <returns>A numerical representation of the float value based on the parameters specified.</returns>
        public static string ToNumericString(this Nullable<float> value, bool groupDigits, bool useParenthesis, int decimalPlaces)
        {
            return value.HasValue ? value.Value.ToNumericString(groupDigits, useParenthesis, decimalPlaces) : null;
        }

        /// <summary>
        /// Returns a formatted string based on the parameter values.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="groupDigits">Indicates whether to return the value with digit grouping.</param>
        /// <param name="useParenthesis">Indicates whether to apply parenthesis to negative values.</param>
        /// <param name="useIsmpFormat">Indicates whether to truncate trailing zeroes.</param>
        /// <returns>A numerical representation of the value based on the parameters specified.</returns>
        public static string ToNumericString(this float value, bool groupDigits, bool useParenthesis, bool useIsmpFormat)
        {
            // This is the locale's default digit count, which is the upper limit for trimming.
            int decimalPlaces = NumericUtils.CustomNumberFormat(useParenthesis && value < 0, groupDigits).NumberDecimalDigits;

            if (useIsmpFormat && decimalPlaces > 0)
            {
                // A float's invariant text has at most about 7 significant digits, so 0.1f reads
                // "0.1" rather than its full binary expansion.
                int significantDecimalPlaces = NumericUtils.DecimalPlaces(value.ToString(CultureInfo.InvariantCulture.NumberFormat));

                // Trimming only reduces the count. Values with more places than the default round
                // to the default.
                if (significantDecimalPlaces < decimalPlaces)
                {
                    return value.ToNumericString(groupDigits, useParenthesis, significantDecimalPlaces);
                }
                else
                {
                    return value.ToNumericString(groupDigits, useParenthesis);
                }
            }
            else
            {
                return value.ToNumericString(groupDigits, useParenthesis);
            }
        }

        /// <summary>
        /// Returns a formatted string based on the parameter values or null if the value is null.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="groupDigits">Indicates whether to return the value with digit grouping.</param>
        /// <param name="useParenthesis">Indicates whether to apply parenthesis to negative values.</param>
        /// <param name="useIsmpFormat">Indicates whether to truncate trailing zeroes.</param>
        /// <returns>A numerical representation of the float value based on the parameters specified.</returns>
        public static string ToNumericString(this Nullable<float> value, bool groupDigits, bool useParenthesis, bool useIsmpFormat)
        {
            return value.HasValue ? value.Value.ToNumericString(groupDigits, useParenthesis, useIsmpFormat) : null;
        }

        #endregion

        #region ToPercentString

        /// <summary>
        /// Converts a float to a percentage string after performing rounding
        /// </summary>
        /// <returns>A string representation of the value without the percentage symbol</returns>
        public static string ToPercentString(this float value)
        {
            NumberFormatInfo formatInfo = NumericUtils.CurrentNumberFormat();
            // "p" multiplies by 100, hence the two extra digits.
            return NormalizeFloat(value, formatInfo.PercentDecimalDigits+2).ToString("p", formatInfo);
        }

        /// <summary>
        /// Converts a float to a percentage string after performing rounding
        /// </summary>
        /// <returns>A string representation of the value without the percentage symbol or null if the value is null</returns>
        public static string ToPercentString(this Nullable<float> value)
        {
            return value.HasValue ? value.Value.ToPercentString() : null;
        }

        /// <summary>
        /// Converts a float to a percentage string after performing rounding
        /// </summary>
        /// <returns>A string representation of the number using the parameter for the number of decimal places</returns>
        public static string ToPercentString(this float value, int decimalPlaces)
        {
            if (decimalPlaces < 0 || decimalPlaces > 10)
            {
                throw new ArgumentOutOfRangeException("decimalPlaces", Resources.InvalidDecimalPlaces);
            }

            NumberFormatInfo formatInfo = NumericUtils.CustomPercentFormat(decimalPlaces);
            // This is the same +2 shift as above.
            return NormalizeFloat(value, formatInfo.PercentDecimalDigits+2).ToString("p", formatInfo);
        }

        /// <summary>
        /// Converts a nullable float to a percentage string after performing rounding
        /// </summary>
        /// <returns>A string representation of the value without the percentage symbol or null if the value is null</returns>
        public static string ToPercentString(this Nullable<float> value, int decimalPlaces)
        {
            return value.HasValue ? value.Value.ToPercentString(decimalPlaces) : null;
        }

        #endregion

        #region ToMString

        /// <summary>
        /// Converts a float into a string meant for server communication. The server expects the decimal separator to be a period (.)
        /// at all times, so this value actually serializes the float value whatever language settings the system has.
        /// </summary>
        /// <returns>A properly formatted representation of a float that can be parsed by the server.</returns>
        public static string ToMString(this float value)
        {
            // "R" keeps enough digits to parse back to the same float, and the invariant culture
            // keeps '.' as the separator.
            return NormalizeFloat(value, null).ToString("R", CultureInfo.InvariantCulture).ToMNumericString();
        }

        /// <summary>
        /// Converts a float into a string meant for server communication. The server expects the decimal separator to be a period (.)
        /// at all times, so this value actually serializes the float value whatever language settings the system has.
        /// </summary>
        /// <returns>A properly formatted representation of a float that can be parsed by the server or null if the value is null.</returns>
        public static string ToMString(this Nullable<float> value)
        {
            return value.HasValue ? value.Value.ToMString() : null;
        }
        #endregion

        #region ToServerString (OBSOLETE)

        /// <summary>
        /// Please use ToMString instead.  Converts a float into a string meant for server communication. The server expects the decimal separator to be a period (.)
        /// at all times, so this value actually serializes the float value whatever language settings the system has.
        /// </summary>
        /// <returns>A properly formatted representation of a float that can be parsed by the server.</returns>
        [Obsolete("Please use ToMString instead.")]
        public static string ToServerString(this float value)
        {
            return value.ToMString();
        }

        /// <summary>
        /// Please use ToMString instead.  Converts a float into a string meant for server communication. The server expects the decimal separator to be a period (.)
        /// at all times, so this value actually serializes the float value whatever language settings the system has.
        /// </summary>
        /// <returns>A properly formatted representation of a float that can be parsed by the server or null if the value is null.</returns>
        [Obsolete("Please use ToMString instead.")]
        public static string ToServerString(this Nullable<float> value)
        {
            return value.HasValue ? value.Value.ToServerString() : null;
        }

        #endregion

        #region Rounding

        /// <summary>
        /// Rounds the Float value to the specified number of decimal places.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="decimalPlaces">The number of decimal places to round the value.</param>
        /// <returns>The rounded float value</returns>
        public static float Round(this float value, int decimalPlaces)
        {
            // The bounds are 2^96, which is exactly representable as a float. Strict comparisons
            // keep the decimal cast from overflowing. NaN and infinities skip to Math.Round.
            if (value > MinDecimalAsFloat && value < MaxDecimalAsFloat)
            {
                // Converting a float to decimal keeps about 7 significant digits.
                decimal decimalValue = (decimal)value;
                float decimalValueCheck = (float)decimalValue;

                // Decimal is used only if the conversion reproduces the float exactly.
                if (decimalValueCheck == value)
                {
                    // 2.675f becomes 2.675m, which rounds to 2.68.
                    return (float)Decimal.Round(decimalValue, decimalPlaces, MidpointRounding.AwayFromZero);
                }
            }

            // Math.Round widens to double, where 2.675f is 2.67499995..., so this path would give
            // 2.67.
            return (float)Math.Round(value, decimalPlaces, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Rounds the Nullable float value to the specified number of decimal places.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="decimalPlaces">The number of decimal places to round the value.</param>
        /// <returns>The rounded nullable float </returns>
        public static Nullable<float> Round(this Nullable<float> value, int decimalPlaces)
        {
            return value.HasValue ? Round(value.Value, decimalPlaces) : (Nullable<float>)null;
        }

        #endregion
    }
}
