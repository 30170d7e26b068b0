#region Using Directives

using System;
using System.Linq;
using System.Globalization;
using System.Security;


using DorroRio;
using DorroRio.Extensions;
using DorroRio.Internationalization;
using DorroRio.Properties;

#endregion

#pragma warning disable 1591

namespace DorroRio.Extensions
{
    /// <summary>
    /// Number formatting and conversion extensions
    /// </summary>
    public static class DoubleExtensions
    {
        #region Constants
        
        /// <summary>
        /// Defines the max value that can be represented correctly by the decimal type, but has be treated as a double
        /// </summary>
        internal const double MaxDecimalAsDouble = 79228162514264337593543950336.0;

        /// <summary>
        /// Defines the min value that can be represented correctly by the decimal type, but has be treated as a double
        /// </summary>
        internal const double MinDecimalAsDouble = -79228162514264337593543950336.0;

        /// <summary>
        /// Smallest such that 1.0+<see cref="DBL_EPSILON"/> != 1.0.
        /// </summary>
        internal const double DBL_EPSILON = 2.2204460492503131e-016; /* smallest such that 1.0+DBL_EPSILON != 1.0 */

        #endregion

        #region Private Methods

        /// <summary>
        /// Normalizes the double value so that it returns like a decimal. This is necessary due to how MS treats Double
        /// to String conversions. This is sometimes incorrect when displaying only a few decimal places and the value is
        /// still below the max value that can be converted by Decimal.ToString.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="numberDecimalDigits">The number of expected decimal digits to be displayed</param>
        /// <returns></returns>
        private static double NormalizeDouble(double value, Nullable<int> numberDecimalDigits)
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
        public static string ToNumericString(this double value)
        {
            // No parentheses and no digit grouping, with the current locale's default decimal
            // digits; e.g. 1234.5 with two digits gives "1234.50".
            NumberFormatInfo formatInfo = NumericUtils.CustomNumberFormat(false, false);
            return NormalizeDouble(value, formatInfo.NumberDecimalDigits).ToString("n", formatInfo);
        }

        /// <summary>
        /// Returns a string representation of this value using the current formatting specs. If a Locale setting cannot be found for the current
        /// culture, then the .NET default locale will be used. If the value is null, then null is returned. Example: 5.90 -> "5.90".
        /// </summary>
        /// <returns></returns>
        public static string ToNumericString(this Nullable<double> value)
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
        public static string ToNumericString(this double value, bool groupDigits, bool useParenthesis)
        {
            // Decimal places come from the current locale format. The overload called next throws
            // if that count is outside 0..10.
            return value.ToNumericString(groupDigits, useParenthesis, NumericUtils.CurrentNumberFormat().NumberDecimalDigits);
        }

        /// <summary>
        /// Returns a formatted string based on the parameter values or null if the value is null.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="groupDigits">Indicates whether to return the value with digit grouping.</param>
        /// <param name="useParenthesis">Indicates whether to apply parenthesis to negative values.</param>
        /// <returns>A numerical representation of the double value based on the parameters specified.</returns>
        public static string ToNumericString(this Nullable<double> value, bool groupDigits, bool useParenthesis)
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
        public static string ToNumericString(this double value, bool groupDigits, bool useParenthesis, int decimalPlaces)
        {
            // The range is inclusive, so 0 and 10 are accepted. The check runs before any format
            // object is built.
            if (decimalPlaces < 0 || decimalPlaces > 10)
            {
                throw new ArgumentOutOfRangeException("decimalPlaces", Resources.InvalidDecimalPlaces);
            }

            // The parenthesis pattern is requested only for negative values. Positive values and
            // -0.0 (which is not < 0) use the normal pattern even when useParenthesis is true.
            NumberFormatInfo formatInfo = NumericUtils.CustomNumberFormat(useParenthesis && value < 0, groupDigits, decimalPlaces);
            return NormalizeDouble(value, formatInfo.NumberDecimalDigits).ToString("n", formatInfo);
        }

        /// <summary>
        /// Returns a formatted string based on the parameter values or null if the value is null.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="groupDigits">Indicates whether to return the value with digit grouping.</param>
        /// <param name="useParenthesis">Indicates whether to apply parenthesis to negative values.</param>
        /// <param name="decimalPlaces">Indicates how many decimal places should be displayed. Must be a number between 0 and 10</param>
        /// <returns>A numerical representation of the double value based on the parameters specified.</returns>
        public static string ToNumericString(this Nullable<double> value, bool groupDigits, bool useParenthesis, int decimalPlaces)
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
        public static string ToNumericString(this double value, bool groupDigits, bool useParenthesis, bool useIsmpFormat)
        {
            // This is the locale's default digit count. It is the upper limit for trimming below.
            int decimalPlaces = NumericUtils.CustomNumberFormat(useParenthesis && value < 0, groupDigits).NumberDecimalDigits;

            // With zero default digits there are no trailing zeros to drop, so the plain overload
            // is used.
            if (useIsmpFormat && decimalPlaces > 0)
            {
                // The invariant text always uses '.' as the separator, so the fractional digits
                // are counted the same way whatever the user's locale is.
                int significantDecimalPlaces = NumericUtils.DecimalPlaces(value.ToString(CultureInfo.InvariantCulture.NumberFormat));

                // Trimming only ever reduces the digit count. If the value has more significant
                // places than the default (e.g. 5.123 with 2), the default overload rounds it to
                // 5.12.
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
        /// <returns>A numerical representation of the double value based on the parameters specified.</returns>
        public static string ToNumericString(this Nullable<double> value, bool groupDigits, bool useParenthesis, bool useIsmpFormat)
        {
            return value.HasValue ? value.Value.ToNumericString(groupDigits, useParenthesis, useIsmpFormat) : null;
        }

        #endregion

        #region ToPercentString

        /// <summary>
        /// Converts a double to a percentage string after performing rounding
        /// </summary>
        /// <returns>A string representation of the value without the percentage symbol</returns>
        public static string ToPercentString(this double value)
        {
            NumberFormatInfo formatInfo = NumericUtils.CurrentNumberFormat();
            // "p" multiplies by 100, so the raw value carries two more fractional digits than are
            // shown; e.g. 0.1234 with two percent digits shows 12.34.
            return NormalizeDouble(value, formatInfo.PercentDecimalDigits+2).ToString("p", formatInfo);
        }

        /// <summary>
        /// Converts a double to a percentage string after performing rounding
        /// </summary>
        /// <returns>A string representation of the value without the percentage symbol or null if the value is null</returns>
        public static string ToPercentString(this Nullable<double> value)
        {
            return value.HasValue ? value.Value.ToPercentString() : null;
        }

        /// <summary>
        /// Converts a double to a percentage string after performing rounding
        /// </summary>
        /// <returns>A string representation of the number using the parameter for the number of decimal places</returns>
        public static string ToPercentString(this double value, int decimalPlaces)
        {
            if (decimalPlaces < 0 || decimalPlaces > 10)
            {
                throw new ArgumentOutOfRangeException("decimalPlaces", Resources.InvalidDecimalPlaces);
            }

            NumberFormatInfo formatInfo = NumericUtils.CustomPercentFormat(decimalPlaces);
            // The +2 has the same reason as above: "p" shifts the value two places before rounding
            // to decimalPlaces.
            return NormalizeDouble(value, formatInfo.PercentDecimalDigits+2).ToString("p", formatInfo);
        }

        /// <summary>
        /// Converts a nullable double to a percentage string after performing rounding
        /// </summary>
        /// <returns>A string representation of the value without the percentage symbol or null if the value is null</returns>
        public static string ToPercentString(this Nullable<double> value, int decimalPlaces)
        {
            return value.HasValue ? value.Value.ToPercentString(decimalPlaces) : null;
        }

        #endregion

        #region ToMString

        /// <summary>
        /// Converts a double into a string meant for server communication. The server expects the decimal separator to be a period (.)
        /// at all times, so this value actually serializes the double value whatever language settings the system has.
        /// </summary>
        /// <returns>A properly formatted representation of a double that can be parsed by the server.</returns>
        public static string ToMString(this double value)
        {
            // "R" gives a string that parses back to the same double, and the invariant culture
            // keeps '.' as the separator for the server.
            return NormalizeDouble(value, null).ToString("R", CultureInfo.InvariantCulture).ToMNumericString();
        }

        /// <summary>
        /// Converts a double into a string meant for server communication. The server expects the decimal separator to be a period (.)
        /// at all times, so this value actually serializes the double value whatever language settings the system has.
        /// </summary>
        /// <returns>A properly formatted representation of a double that can be parsed by the server or null if the value is null.</returns>
        public static string ToMString(this Nullable<double> value)
        {
            return value.HasValue ? value.Value.ToMString() : null;
        }

        #endregion
        #region ToServerString (OBSOLETE)

        /// <summary>
        /// Please use ToMString instead.  Converts a double into a string meant for server communication. The server expects the decimal separator to be a period (.)
        /// at all times, so this value actually serializes the double value whatever language settings the system has.
        /// </summary>
        /// <returns>A properly formatted representation of a double that can be parsed by the server.</returns>
        [Obsolete("Please use ToMString instead.")]
        public static string ToServerString(this double value)
        {
            return value.ToMString();
        }

        /// <summary>
        /// Please use ToMString instead.  Converts a double into a string meant for server communication. The server expects the decimal separator to be a period (.)
        /// at all times, so this value actually serializes the double value whatever language settings the system has.
        /// </summary>
        /// <returns>A properly formatted representation of a double that can be parsed by the server or null if the value is null.</returns>
        [Obsolete("Please use ToMString instead.")]
        public static string ToServerString(this Nullable<double> value)
        {
            return value.HasValue ? value.Value.ToServerString() : null;
        }

        #endregion

        #region Rounding

        /// <summary>
        /// Rounds the double value to the specified number of decimal places.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="decimalPlaces">The number of decimal places to round the value.</param>
        /// <returns>The rounded double value</returns>
        public static double Round(this double value, int decimalPlaces)
        {

            // The bounds are 2^96, just beyond decimal.MaxValue. Strict comparisons keep the cast
            // below from overflowing. NaN and infinities fail the test and go to Math.Round.
            if (value > MinDecimalAsDouble && value < MaxDecimalAsDouble)
            {
                // Converting a double to decimal keeps at most 15 significant digits.
                decimal decimalValue = (decimal)value;
                double decimalValueCheck = (double)decimalValue;

                // Decimal rounding is used only when the conversion lost nothing. E.g. 0.1 + 0.2
                // (0.30000000000000004) becomes 0.3m, which does not convert back equal, so it
                // takes the Math.Round path.
                if (decimalValueCheck == value)
                {
                    // In decimal, 2.675 is exact and rounds to 2.68. The double 2.675 is stored
                    // just below that, so Math.Round would give 2.67. Decimal.Round accepts only
                    // 0..28 places.
                    return Convert.ToDouble(Decimal.Round(decimalValue, decimalPlaces, MidpointRounding.AwayFromZero));
                }
            }

            // Math.Round accepts only 0..15 places. NaN and infinities come back unchanged.
            return Math.Round(value, decimalPlaces, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Rounds the Nullable double value to the specified number of decimal places.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="decimalPlaces">The number of decimal places to round the value.</param>
        /// <returns>The rounded nullable double </returns>
        public static Nullable<double> Round(this Nullable<double> value, int decimalPlaces)
        {
            return value.HasValue ? Round(value.Value, decimalPlaces) : (Nullable<double>)null;
        }

        #endregion

        #region Comparasion Methods

        /// <summary>
        /// Returns true if the two values are close
        /// </summary>
        /// <param name="lhs">The left-hand side of the relational operation.</param>
        /// <param name="rhs">The right-hand side of the relational operation.</param>
        /// <returns>true if <paramref name="lhs"/> is close to <paramref name="rhs"/>; otherwise, false.</returns>
        /// <remarks><seealso href="http://en.wikipedia.org/wiki/Machine_epsilon#Generalization_and_current_standards"/></remarks>
        /// NOTE: This value is calculated using the soapbox C implementation (Close operator). This differs from the .NET
        /// implementation, but should be similarly accepted.
        public static bool IsClose(this double lhs, Nullable<double> rhs)
        {
            // A null or NaN right side is never close, not even NaN against NaN.
            if (rhs == null || Double.IsNaN(rhs.Value))
            {
                return false;
            }

            // Exact equality is tested first so that equal infinities count as close. For them the
            // tolerance below would be infinite and the difference NaN.
            if (lhs == rhs)
            {
                return true;
            }

            // The tolerance grows with the size of both values and has a floor from the +10 term.
            // E.g. 1.0 vs 1.000000000000001 gives epsilon = 12 * 2.22e-16 ≈ 2.66e-15 and delta ≈
            // -1e-15, so they are close.
            double epsilon = (Math.Abs(lhs) + Math.Abs(rhs.Value) + 10.0) * DBL_EPSILON;
            double delta = lhs - rhs.Value;

            // Both bounds are strict, so a difference exactly equal to epsilon is not close.
            return (-epsilon < delta && epsilon > delta);
        }

        /// <summary>
        /// Returns true if the two values are close
        /// </summary>
        /// <param name="lhs">The left-hand side of the relational operation.</param>
        /// <param name="rhs">The right-hand side of the relational operation.</param>
        /// <returns>true if <paramref name="lhs"/> is close to <paramref name="rhs"/>; otherwise, false.</returns>
        /// <remarks><seealso href="http://en.wikipedia.org/wiki/Machine_epsilon#Generalization_and_current_standards"/></remarks>
        /// NOTE: This value is calculated using the soapbox C implementation (Close operator). This differs from the .NET
        /// implementation, but should be similarly accepted.
        public static bool IsClose(this Nullable<double> lhs, Nullable<double> rhs)
        {
            // Two nulls are close. A null against a value never is.
            if (lhs == null)
            {
                return (rhs == null);
            }

            // A NaN left side is never close to anything.
            return !Double.IsNaN(lhs.Value) && lhs.Value.IsClose(rhs);
        }

        /// <summary>
        /// Returns true if the <paramref name="lhs"/> is greater the <paramref name="rhs"/>
        /// which is greater than <paramref name="lhs"/> beyond the current machine precision.
        /// If the two values are close <see cref="IsClose(double, Nullable{double})"/> is false
        /// </summary>
        /// <param name="lhs">The left-hand side of the relational operation.</param>
        /// <param name="rhs">The right-hand side of the relational operation.</param>
        /// <returns>true if <paramref name="lhs"/> is greater than <paramref name="rhs"/>; otherwise, false.</returns>
        public static bool GreaterThan(this double lhs, Nullable<double> rhs)
        {
            // The value must be strictly greater and also outside the IsClose tolerance. So 1.0 is
            // not greater than 1.0 - 1e-16. Null or NaN on either side gives false.
            return ((rhs != null) && !Double.IsNaN(lhs) && !Double.IsNaN(rhs.Value) &&
                    (lhs > rhs && !lhs.IsClose(rhs)));
        }

        /// <summary>
        /// Returns true if the <paramref name="lhs"/> is greater the <paramref name="rhs"/>
        /// which is greater than <paramref name="lhs"/> beyond the current machine precision.
        /// If the two values are close <see cref="IsClose(double, Nullable{double})"/> is false
        /// </summary>
        /// <param name="lhs">The left-hand side of the relational operation.</param>
        /// <param name="rhs">The right-hand side of the relational operation.</param>
        /// <returns>true if <paramref name="lhs"/> is greater than <paramref name="rhs"/>; otherwise, false.</returns>
        public static bool GreaterThan(this Nullable<double> lhs, Nullable<double> rhs)
        {
            // A null left side is never greater.
            return (lhs != null && lhs.Value.GreaterThan(rhs));
        }

        /// <summary>
        /// Returns true if the <paramref name="lhs"/> is greater the <paramref name="rhs"/>
        /// which is greater than <paramref name="lhs"/> or if the two values are close 
        /// see <see cref="IsClose(double, Nullable{double})"/>.
        /// </summary>
        /// <param name="lhs">The left-hand side of the relational operation.</param>
        /// <param name="rhs">The right-hand side of the relational operation.</param>
        /// <returns>true if <paramref name="lhs"/> is greater than or close to <paramref name="rhs"/>; otherwise, false.</returns>
        public static bool GreaterThanOrClose(this double lhs, Nullable<double> rhs)
        {
            // Within tolerance counts as true even when lhs is slightly below rhs.
            return ((rhs != null) && !Double.IsNaN(lhs) && !Double.IsNaN(rhs.Value) &&
                    ((lhs > rhs) || lhs.IsClose(rhs)));
        }

        /// <summary>
        /// Returns true if the <paramref name="lhs"/> is greater the <paramref name="rhs"/>
        /// which is greater than <paramref name="lhs"/> or if the two values are close
        /// see <see cref="IsClose(double, Nullable{double})"/>.
        /// </summary>
        /// <param name="lhs">The left-hand side of the relational operation.</param>
        /// <param name="rhs">The right-hand side of the relational operation.</param>
        /// <returns>true if <paramref name="lhs"/> is greater than or close to <paramref name="rhs"/>; otherwise, false.</returns>
        public static bool GreaterThanOrClose(this Nullable<double> lhs, Nullable<double> rhs)
        {
            return (lhs != null && lhs.Value.GreaterThanOrClose(rhs));
        }

        /// <summary>
        /// Returns true if the <paramref name="lhs"/> is less the <paramref name="rhs"/>
        /// and <see cref="GreaterThanOrClose(double, Nullable{double})"/> is false.
        /// </summary>
        /// <param name="lhs">The left-hand side of the relational operation.</param>
        /// <param name="rhs">The right-hand side of the relational operation.</param>
        /// <returns>true if <paramref name="lhs"/> is less than <paramref name="rhs"/>; otherwise, false.</returns>
        public static bool LessThan(this double lhs, Nullable<double> rhs)
        {
            // For non-null, non-NaN input this is exactly the negation of GreaterThanOrClose, so
            // the two always partition such pairs. Null or NaN makes both false.
            return ((rhs != null) && !Double.IsNaN(lhs) && !Double.IsNaN(rhs.Value) &&
                    !lhs.GreaterThanOrClose(rhs));
        }

        /// <summary>
        /// Returns true if the <paramref name="lhs"/> is less the <paramref name="rhs"/>
        /// and <see cref="GreaterThanOrClose(double, Nullable{double})"/> is false.
        /// </summary>
        /// <param name="lhs">The left-hand side of the relational operation.</param>
        /// <param name="rhs">The right-hand side of the relational operation.</param>
        /// <returns>true if <paramref name="lhs"/> is less than <paramref name="rhs"/>; otherwise, false.</returns>
        public static bool LessThan(this Nullable<double> lhs, Nullable<double> rhs)
        {
            return (lhs != null && lhs.Value.LessThan(rhs));
        }

        /// <summary>
        /// Returns true the <paramref name="lhs"/> is less then or close to the <paramref name="rhs"/>
        /// which is less then the <paramref name="lhs"/> or the two values are close. 
        /// see <see cref="M:IsClose(double, Nullable{double})"/>.
        /// </summary>
        /// <param name="lhs">The left-hand side of the relational operation.</param>
        /// <param name="rhs">The right-hand side of the relational operation.</param>
        /// <returns>true if <paramref name="lhs"/> is less than or close to <paramref name="rhs"/>; otherwise, false.</returns>
        public static bool LessThanOrClose(this double lhs, Nullable<double> rhs)
        {
            // This is the negation of GreaterThan for non-null, non-NaN input, so close values
            // count as less-or-close.
            return ((rhs != null) && !Double.IsNaN(lhs) && !Double.IsNaN(rhs.Value) &&
                    !lhs.GreaterThan(rhs));
        }

        /// <summary>
        /// Returns true the <paramref name="lhs"/> is less then or close to the <paramref name="rhs"/>
        /// which is less then the <paramref name="lhs"/> or the two values are close. 
        /// see <see cref="M:IsClose(double, Nullable{double})"/>.
        /// </summary>
        /// <param name="lhs">The left-hand side of the relational operation.</param>
        /// <param name="rhs">The right-hand side of the relational operation.</param>
        /// <returns>true if <paramref name="lhs"/> is less than or close to <paramref name="rhs"/>; otherwise, false.</returns>
        public static bool LessThanOrClose(this Nullable<double> lhs, Nullable<double> rhs)
        {
            return (lhs != null && lhs.Value.LessThanOrClose(rhs));
        }

        #endregion
    }
}

#pragma warning restore 1591
