using System;
using System.Globalization;

namespace DorroRio.Extensions
{
    /// <summary>
    /// <see cref="double"/> extension methods.
    /// </summary>
    public static class DoubleExtensions
    {
        /// <summary>
        /// The gap between 1.0 and the next larger double, used to scale the closeness tolerance in
        /// IsClose.
        /// </summary>
        internal const double DBL_EPSILON = 2.220446049250313E-16;

        #region Decimal to String

        /// <summary>
        /// Converts a double numeric value to a standard numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a standard numeric string.</returns>
        public static string ToNumericString(this double value)
        {
            // No parentheses and no grouping, with the custom format's default decimal digits.
            return value.ToString(
                "n",
                DorroRio.Internationalization.NumericUtils.CustomNumberFormat(false, false));
        }

        /// <summary>
        /// Converts a double numeric value to a standard numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a standard numeric string.</returns>
        public static string ToNumericString(this double? value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToNumericString();
        }

        /// <summary>
        /// Converts a double numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this double value, bool groupDigits, bool useParenthesis)
        {
            // The current culture's number decimal digits become the fixed place count.
            return ToNumericString(
                value,
                groupDigits,
                useParenthesis,
                DorroRio.Internationalization.NumericUtils.CurrentNumberFormat().NumberDecimalDigits);
        }

        /// <summary>
        /// Converts a nullable double numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this double? value, bool groupDigits, bool useParenthesis)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToNumericString(groupDigits, useParenthesis);
        }

        /// <summary>
        /// Converts a double numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <param name="decimalPlaces">Indicates the number of trailing decimal places to display.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this double value, bool groupDigits, bool useParenthesis, int decimalPlaces)
        {
            // Only 0 to 10 decimal places are accepted; outside that range the method throws.
            if (decimalPlaces < 0 || decimalPlaces > 10)
            {
                throw new ArgumentOutOfRangeException("decimalPlaces", DorroRio.Properties.Resources.InvalidDecimalPlaces);
            }

            // Parentheses are requested only for negative values, so zero and positives format
            // normally.
            return value.ToString(
                "n",
                DorroRio.Internationalization.NumericUtils.CustomNumberFormat(
                    useParenthesis && value < 0d, groupDigits, decimalPlaces));
        }

        /// <summary>
        /// Converts a nullable double numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <param name="decimalPlaces">Indicates the number of trailing decimal places to display.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this double? value, bool groupDigits, bool useParenthesis, int decimalPlaces)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToNumericString(groupDigits, useParenthesis, decimalPlaces);
        }

        /// <summary>
        /// Converts a double numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <param name="useIsmpFormat">Indicates whether the value should be displayed with the minimum amount of required decimal places.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this double value, bool groupDigits, bool useParenthesis, bool useIsmpFormat)
        {
            // Only the decimal digit count of this format is used here.
            int decimalPlaces = DorroRio.Internationalization.NumericUtils.CustomNumberFormat(
                    useParenthesis && value < 0d,
                    groupDigits).NumberDecimalDigits;

            // With zero default places there is nothing to trim, so the default format is used.
            if (useIsmpFormat && decimalPlaces > 0)
            {
                // The invariant round-trip text gives the digits the value actually carries, e.g.
                // 1.5 has 1 place.
                int actualDecimalPlaces = DorroRio.Internationalization.NumericUtils.DecimalPlaces(
                    value.ToString(CultureInfo.InvariantCulture.NumberFormat));

                // Fewer actual places than the default trims trailing zeros, e.g. 1.5 with 2
                // default places prints as 1.5 rather than 1.50.
                if (actualDecimalPlaces < decimalPlaces)
                {
                    return ToNumericString(value, groupDigits, useParenthesis, actualDecimalPlaces);
                }

                // A value with as many or more places than the default is shown at the default
                // count.
                return ToNumericString(value, groupDigits, useParenthesis);
            }

            return ToNumericString(value, groupDigits, useParenthesis);
        }

        /// <summary>
        /// Converts a nullable double numeric value to a numeric string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether digits should be grouped.</param>
        /// <param name="useParenthesis">Indicates whether parenthesis should be used on negative values.</param>
        /// <param name="useIsmpFormat">Indicates whether the value should be displayed with the minimum amount of required decimal places.</param>
        /// <returns>The value converted to a numeric string.</returns>
        public static string ToNumericString(this double? value, bool groupDigits, bool useParenthesis, bool useIsmpFormat)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToNumericString(groupDigits, useParenthesis, useIsmpFormat);
        }

        /// <summary>
        /// Converts a double numeric value to a percent string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a percent string.</returns>
        public static string ToPercentString(this double value)
        {
            // "p" multiplies by 100, so 0.25 displays as 25 percent.
            return value.ToString(
                "p",
                DorroRio.Internationalization.NumericUtils.CurrentNumberFormat());
        }

        /// <summary>
        /// Converts a double numeric value to a percent string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a percent string.</returns>
        public static string ToPercentString(this double? value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToPercentString();
        }

        /// <summary>
        /// Converts a double numeric value to a percent string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="decimalPlaces">Indicates the number of trailing decimal places to display.</param>
        /// <returns>The value converted to a percent string.</returns>
        public static string ToPercentString(this double value, int decimalPlaces)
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
        /// Converts a nullable double numeric value to a percent string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="decimalPlaces">Indicates the number of trailing decimal places to display.</param>
        /// <returns>The value converted to a percent string.</returns>
        public static string ToPercentString(this double? value, int decimalPlaces)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToPercentString(decimalPlaces);
        }

        /// <summary>
        /// Converts a double numeric value to a MWorks server format.
        /// </summary>
        /// <remarks>
        /// This method uses using the invariant culture.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a MWorks server format.</returns>
        public static string ToMString(this double value)
        {
            // "R" keeps enough digits that the text parses back to the same double.
            return value.ToString("R", CultureInfo.InvariantCulture).ToMNumericString();
        }

        /// <summary>
        /// Converts a double numeric value to a MWorks server format.
        /// </summary>
        /// <remarks>
        /// This method uses using the invariant culture.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a MWorks server format.</returns>
        public static string ToMString(this double? value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToMString();
        }

        /// <summary>
        /// Converts a double numeric value to a server format.
        /// </summary>
        /// <remarks>
        /// This method uses using the invariant culture.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a server format.</returns>
        [Obsolete("Please use ToMString instead.")]
        public static string ToServerString(this double value)
        {
            return value.ToMString();
        }

        /// <summary>
        /// Converts a double numeric value to a server format.
        /// </summary>
        /// <remarks>
        /// This method uses using the invariant culture.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a server format.</returns>
        [Obsolete("Please use ToMString instead.")]
        public static string ToServerString(this double? value)
        {
            return value.ToMString();
        }

        #endregion

        #region Rounding

        /// <summary>
        /// Converts a double numeric value by rounding to the specified decimal places.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="decimalPlaces">The decimal places.</param>
        /// <returns>Rounded double value.</returns>
        public static double Round(this double value, int decimalPlaces)
        {
            // Midpoints move away from zero, e.g. 2.5 becomes 3, where Math.Round's default would
            // give 2.
            return Math.Round(value, decimalPlaces, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Converts a nullable double numeric value by rounding to the specified decimal places.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="decimalPlaces">The decimal places.</param>
        /// <returns>Rounded double value.</returns>
        public static double? Round(this double? value, int decimalPlaces)
        {
            if (value == null)
            {
                // Null stays null rather than becoming zero.
                return default(double?);
            }
            else
            {
                var innervalue = (double)value;
                return Round(innervalue, decimalPlaces);
            }
        }

        #endregion

        #region Comparison Extensions

        /// <summary>
        /// Returns a value indicating whether this instance is equal
        /// to another nullable Double value using an accurate equality test.
        /// </summary>
        /// <param name="lhs">The instance.</param>
        /// <param name="rhs">A nullable double precision floating point number to compare for closeness to this instance.</param>
        /// <returns></returns>
        public static bool IsClose(this double lhs, double? rhs)
        {
            // A missing or NaN right side is never close to anything.
            if (!rhs.HasValue ||
                double.IsNaN(rhs.Value))
            {
                return false;
            }

            // Exact equality also covers equal infinities, which the tolerance arithmetic below
            // could not.
            if (lhs == rhs.Value)
            {
                return true;
            }

            // The tolerance grows with the magnitudes; the added 10 keeps it above zero near 0,
            // e.g. comparing 1 and 1 gives (1 + 1 + 10) * DBL_EPSILON, about 2.7E-15.
            var eps = (Math.Abs(lhs) + Math.Abs(rhs.Value) + 10) * DBL_EPSILON;
            var delta = lhs - rhs.Value;
            // Both bounds are strict, so a difference exactly equal to the tolerance is not close.
            return (-eps < delta) && (eps > delta);
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal
        /// to another nullable Double value using an accurate equality test.
        /// </summary>
        /// <param name="lhs">The instance.</param>
        /// <param name="rhs">A nullable double precision floating point number to compare for closeness to this instance.</param>
        /// <returns></returns>
        public static bool IsClose(this double? lhs, double? rhs)
        {
            if (!lhs.HasValue)
            {
                // Two nulls count as close; null against a value does not.
                return !rhs.HasValue;
            }

            // NaN on the left is never close, matching the check on the right side.
            return !double.IsNaN(lhs.Value) &&
                    lhs.Value.IsClose(rhs);
        }

        /// <summary>
        /// Returns a value indicating whether this instance is greater than another nullable Double value.
        /// (taking into account rounding errors)
        /// </summary>
        /// <param name="lhs">The instance.</param>
        /// <param name="rhs">A nullable double precision floating point number to compare for greather than with this instance.</param>
        public static bool GreaterThan(this double lhs, double? rhs)
        {
            // Null or NaN on either side makes every comparison false, so LessThan is not the
            // negation of GreaterThanOrClose for these inputs.
            if (rhs == null || double.IsNaN(lhs) || double.IsNaN(rhs.Value))
            {
                return false;
            }
            else
            {
                // Strictly greater by more than the tolerance; values within it are not greater.
                return lhs > rhs &&
                        !lhs.IsClose(rhs);
            }
        }

        /// <summary>
        /// Returns a value indicating whether this instance is greater than another nullable Double value.
        /// (taking into account rounding errors)
        /// </summary>
        /// <param name="lhs">The instance.</param>
        /// <param name="rhs">A nullable double precision floating point number to compare for greather than with this instance.</param>
        public static bool GreaterThan(this double? lhs, double? rhs)
        {
            if (lhs == null)
            {
                // A null left side is never greater, and likewise false for the other comparisons.
                return false;
            }
            return ((double)lhs).GreaterThan(rhs);
        }

        /// <summary>
        /// Returns a value indicating whether this instance is greater than or equal to another nullable Double value.
        /// (taking into account rounding errors)
        /// </summary>
        /// <param name="lhs">The instance.</param>
        /// <param name="rhs">A nullable double precision floating point number to compare for greather than or equal with this instance.</param>
        public static bool GreaterThanOrClose(this double lhs, double? rhs)
        {
            if (rhs == null || double.IsNaN(lhs) || double.IsNaN(rhs.Value))
            {
                return false;
            }
            else
            {
                // Greater, or within the tolerance, counts as greater or equal.
                return lhs > rhs ||
                        lhs.IsClose(rhs);
            }
        }

        /// <summary>
        /// Returns a value indicating whether this instance is greater than or equal to another nullable Double value.
        /// (taking into account rounding errors)
        /// </summary>
        /// <param name="lhs">The instance.</param>
        /// <param name="rhs">A nullable double precision floating point number to compare for greather than or equal with this instance.</param>
        public static bool GreaterThanOrClose(this double? lhs, double? rhs)
        {
            if (lhs == null)
            {
                return false;
            }
            return ((double)lhs).GreaterThanOrClose(rhs);
        }

        /// <summary>
        /// Returns a value indicating whether this instance is less than another nullable Double value.
        /// (taking into account rounding errors)
        /// </summary>
        /// <param name="lhs">The instance.</param>
        /// <param name="rhs">A nullable double precision floating point number to compare for less than with this instance.</param>
        public static bool LessThan(this double lhs, double? rhs)
        {
            if (rhs == null || double.IsNaN(lhs) || double.IsNaN(rhs.Value))
            {
                return false;
            }
            else
            {
                // Less than means below by more than the tolerance, since close values count as
                // greater or close.
                return !lhs.GreaterThanOrClose(rhs);
            }
        }

        /// <summary>
        /// Returns a value indicating whether this instance is less than another nullable Double value.
        /// (taking into account rounding errors)
        /// </summary>
        /// <param name="lhs">The instance.</param>
        /// <param name="rhs">A nullable double precision floating point number to compare for less than with this instance.</param>
        public static bool LessThan(this double? lhs, double? rhs)
        {
            if (lhs == null)
            {
                return false;
            }
            return ((double)lhs).LessThan(rhs);
        }

        /// <summary>
        /// Returns a value indicating whether this instance is less than or equal to another nullable Double value.
        /// (taking into account rounding errors)
        /// </summary>
        /// <param name="lhs">The instance.</param>
        /// <param name="rhs">A nullable double precision floating point number to compare for less than or equal with this instance.</param>
        public static bool LessThanOrClose(this double lhs, double? rhs)
        {
            if (rhs == null || double.IsNaN(lhs) || double.IsNaN(rhs.Value))
            {
                return false;
            }
            else
            {
                // Values within the tolerance count as less or equal.
                return !lhs.GreaterThan(rhs);
            }
        }

        /// <summary>
        /// Returns a value indicating whether this instance is less than or equal to another nullable Double value.
        /// (taking into account rounding errors)
        /// </summary>
        /// <param name="lhs">The instance.</param>
        /// <param name="rhs">A nullable double precision floating point number to compare for less than or equal with this instance.</param>
        public static bool LessThanOrClose(this double? lhs, double? rhs)
        {
            if (lhs == null)
            {
                return false;
            }
            return ((double)lhs).LessThanOrClose(rhs);
        }

        #endregion
    }
}
