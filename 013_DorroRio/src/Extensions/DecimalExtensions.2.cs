using System;
using System.Globalization;

namespace DorroRio.Extensions
{
    /// <summary>
    /// <see cref="decimal"/> extension methods.
    /// </summary>
    public static class DecimalExtensions
    {
        #region Currency Rounding

        /// <summary>
        /// Rounds a decimal value to a currency.
        /// </summary>
        /// <param name="value">The value to round.</param>
        /// <returns>The value rounded to a currency.</returns>
        public static decimal CurrencyRound(this decimal value)
        {
            // Uses the culture's currency decimal digits as the step and the standard midpoint
            // rule; the offset is discarded.
            return CurrencyRound(value, RoundOption.RoundStandard, false);
        }

        /// <summary>
        /// Rounds a decimal value to a currency.
        /// </summary>
        /// <param name="value">The value to round.</param>
        /// <returns>The value rounded to a currency.</returns>
        public static decimal? CurrencyRound(this decimal? value)
        {
            // A null amount stays null instead of rounding to zero.
            if (value == null)
            {
                return null;
            }
            return CurrencyRound(value.Value, RoundOption.RoundStandard, false);
        }

        /// <summary>
        /// Rounds a decimal value to a currency.
        /// </summary>
        /// <param name="value">The value to round.</param>
        /// <param name="roundOption">How to round the number.</param>
        /// <param name="useRoundFactor">
        /// Indicates whether the round factor should be used instead of the currency decimal digits.
        /// Round Factor is the smalled increment a currency column for a country 
        /// support. This is used for countries that no longer use pennies in their currency.
        /// </param>
        /// <returns>The value rounded to a currency.</returns>
        public static decimal CurrencyRound(this decimal value, RoundOption roundOption, bool useRoundFactor)
        {
            // The offset is required by the overload but not reported to this caller.
            decimal roundOffset = decimal.Zero;
            return CurrencyRound(value, roundOption, useRoundFactor, out roundOffset);
        }

        /// <summary>
        /// Rounds a decimal value to a currency.
        /// </summary>
        /// <param name="value">The value to round.</param>
        /// <param name="roundOption">How to round the number.</param>
        /// <param name="useRoundFactor">
        /// Indicates whether the round factor should be used instead of the currency decimal digits.
        /// Round Factor is the smalled increment a currency column for a country 
        /// support. This is used for countries that no longer use pennies in their currency.
        /// </param>
        /// <returns>The value rounded to a currency.</returns>
        public static decimal? CurrencyRound(this decimal? value, RoundOption roundOption, bool useRoundFactor)
        {
            if (value == null)
            {
                return null;
            }

            decimal roundOffset = decimal.Zero;
            return CurrencyRound(value.Value, roundOption, useRoundFactor, out roundOffset);
        }

        /// <summary>
        /// Rounds a decimal value to a currency.
        /// </summary>
        /// <param name="value">The value to round.</param>
        /// <param name="roundOption">How to round the number.</param>
        /// <param name="useRoundFactor">
        /// Indicates whether the round factor should be used instead of the currency decimal digits.
        /// Round Factor is the smalled increment a currency column for a country 
        /// support. This is used for countries that no longer use pennies in their currency.
        /// </param>
        /// <param name="roundOffset">
        /// Indicates the amount the rounding value is off from the original amount.
        /// </param>
        /// <returns>The value rounded to a currency.</returns>
        public static decimal CurrencyRound(this decimal value, RoundOption roundOption, bool useRoundFactor, out decimal roundOffset)
        {
            decimal roundFactor;

            if (useRoundFactor)
            {
                // The country round factor is the smallest coin step, so amounts snap to it rather
                // than to the decimal digits.
                roundFactor = DorroRio.Internationalization.CountryInfo.Current.CurrencyRoundFactor;
                return CurrencyRound(value, roundOption, roundFactor, out roundOffset);
            }
            else
            {

                // Without a round factor the step is one unit of the last currency digit, e.g. 2
                // digits gives 10^-2 = 0.01.
                int decimalDigits = DorroRio.Internationalization.NumericUtils.CurrentNumberFormat().CurrencyDecimalDigits;
                // Math.Pow works in double, so the step is converted back to decimal; for common
                // digit counts this yields the exact power of ten.
                return CurrencyRound(value, roundOption, (decimal)Math.Pow(10, -decimalDigits), out roundOffset);
            }
        }

        /// <summary>
        /// Rounds a decimal value to a currency.
        /// </summary>
        /// <param name="value">The value to round.</param>
        /// <param name="roundOption">How to round the number.</param>
        /// <param name="useRoundFactor">
        /// Indicates whether the round factor should be used instead of the currency decimal digits.
        /// Round Factor is the smalled increment a currency column for a country 
        /// support. This is used for countries that no longer use pennies in their currency.
        /// </param>
        /// <param name="roundOffset">
        /// Indicates the amount the rounding value is off from the original amount.
        /// </param>
        /// <returns>The value rounded to a currency.</returns>
        public static decimal? CurrencyRound(this decimal? value, RoundOption roundOption, bool useRoundFactor, out decimal roundOffset)
        {
            if (value == null)
            {
                // The out parameter must be assigned on every path, so a null amount reports zero
                // offset.
                roundOffset = decimal.Zero;
                return null;
            }
            else
            {
                return CurrencyRound(
                    value.Value, roundOption, useRoundFactor, out roundOffset);
            }
        }

        /// <summary>
        /// Round the value by a custom round factor.
        /// </summary>
        /// <param name="value">The value to round.</param>
        /// <param name="roundOption">How to round the number.</param>
        /// <param name="customRoundFactor">
        /// Indicates the round factor to use instead of the currency decimal digits.
        /// </param>
        /// <param name="roundOffset">
        /// Indicates the amount the rounding value is off from the original amount.
        /// </param>
        /// <returns></returns>
        public static decimal CurrencyRound(this decimal value, RoundOption roundOption, decimal customRoundFactor, out decimal roundOffset)
        {
            // The offset stays zero for the early exits and for values already on a step boundary.
            roundOffset = default(decimal);

            // Bail out if: value is zero or roundFactor is zero or negative (not allowed)
            if (value == 0m || customRoundFactor <= 0m)
            {
                // A zero amount and a zero or negative factor both return zero, so a bad factor
                // silently turns any amount into 0.
                return 0m;
            }

            // The sign is set aside and the rounding runs on the magnitude, so negative amounts
            // round symmetrically away from or toward zero like positive ones.
            bool negative = value < 0m;

            // From here on value is non-negative; the sign is restored at the end.
            value = Math.Abs(value);

            // Truncate the value down and find the rounding offset based on the round factor
            decimal returnValue = Math.Truncate(value / customRoundFactor) * customRoundFactor;

            // Get the local currency info
            int decimalDigits = DorroRio.Internationalization.NumericUtils.CurrentNumberFormat().CurrencyDecimalDigits;

            // The smallest increment of the local currency, e.g. 0.01 for two digits, is used to
            // measure the offset against the display precision.
            decimal smallestIncrement = (decimal)Math.Pow(10, -decimalDigits);

            // Ignore rounding as value as already a round number
            if (value == returnValue)
            {
                // An exact multiple of the factor needs no rounding, so the offset stays zero.
                if (!negative)
                {
                    return returnValue;
                }
                else
                {
                    return -returnValue;
                }

            }

            // The value at display precision, e.g. 1.234 with 2 digits gives 1.23; the offset is
            // measured from this, not from the raw value.
            decimal roundedDownAmount = Math.Round(value, decimalDigits);

            switch (roundOption)
            {
                case RoundOption.RoundStandard:
                    // Standard rounding moves up when the remainder is at least half a step, e.g.
                    // factor 0.05 and value 1.23: floor 1.20, remainder 0.03 >= 0.025, result
                    // 1.25, offset 1.25 - 1.23 = 0.02.
                    returnValue = (value - returnValue) >= (customRoundFactor / 2) ? returnValue + customRoundFactor : returnValue;

                    // Calculate the round offset
                    roundOffset = returnValue - roundedDownAmount;
                    break;

                case RoundOption.RoundDown:
                    // The truncated multiple is kept as the result; the display-precision base
                    // drops one increment when it was rounded up, so the offset reflects the
                    // truncation.
                    roundedDownAmount += roundedDownAmount > value ? -smallestIncrement : 0m;

                    roundOffset = returnValue - roundedDownAmount;
                    break;

                case RoundOption.RoundUp:
                    // Rounding up always adds one full step, which is reached only when the value
                    // is not already a multiple.
                    returnValue += customRoundFactor;

                    // The display-precision base rises one increment when Math.Round moved it
                    // down, so the offset is taken from the value rounded up at display precision.
                    roundedDownAmount += roundedDownAmount < value ? smallestIncrement : 0m;

                    roundOffset = returnValue - roundedDownAmount;
                    break;
            }

            // The magnitude result and its offset are both negated so they keep the sign of the
            // input.
            if (negative)
            {
                returnValue = -returnValue;
                roundOffset = -roundOffset;
            }
            return returnValue;
        }

        /// <summary>
        /// Round the value by a custom round factor.
        /// </summary>
        /// <param name="value">The value to round.</param>
        /// <param name="roundOption">How to round the number.</param>
        /// <param name="customRoundFactor">
        /// Indicates the round factor to use instead of the currency decimal digits.
        /// </param>
        /// <param name="roundOffset">
        /// Indicates the amount the rounding value is off from the original amount.
        /// </param>
        /// <returns></returns>
        public static decimal? CurrencyRound(this decimal? value, RoundOption roundOption, decimal customRoundFactor, out decimal roundOffset)
        {
            if (value == null)
            {
                // Null in gives null out with a zero offset.
                roundOffset = decimal.Zero;
                return null;
            }
            else
            {
                return CurrencyRound(
                    value.Value, roundOption, customRoundFactor, out roundOffset);
            }
        }

        #endregion

        #region Decimal to String

        /// <summary>
        /// Converts a decimal value to a currency string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a currency string.</returns>
        public static string ToCurrencyString(this decimal value)
        {
            // Defaults: grouped digits, currency symbol, culture negative pattern, and currency
            // rounding applied.
            return ToCurrencyString(value, true, true, false, false);
        }

        /// <summary>
        /// Converts a decimal value to a currency string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a currency string.</returns>
        public static string ToCurrencyString(this decimal? value)
        {
            if (value == null)
            {
                return null;
            }
            return ToCurrencyString(value.Value, true, true, false, false);
        }

        /// <summary>
        /// Converts a decimal value to a currency string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether group separators should be used.</param>
        /// <param name="useCurrencySymbol">Indicates whether a currency symbol should be used.</param>
        /// <param name="useParenthesis">Indicates whether negative values should be displayed with parenthesis.</param>
        /// <param name="skipRoundCurrency">Indicates whether rounding should be done to the value.  If value has already been rounded skip this step.</param>
        /// <returns>The value converted to a currency string.</returns>
        public static string ToCurrencyString(this decimal value, bool groupDigits, bool useCurrencySymbol, bool useParenthesis, bool skipRoundCurrency)
        {
            // Used only when none of the options change the format.
            CultureInfo currentCultureInfo = DorroRio.Internationalization.UserCultureInfo.Current;

            // Cloned so that changing symbol, separator or negative pattern never alters the
            // shared current number format.
            var nf = (NumberFormatInfo)(DorroRio.Internationalization.NumericUtils.CurrentNumberFormat().Clone());

            bool customFormat = false;

            // Change the symbol to nothing if currency symbol should not be used.
            if (!useCurrencySymbol)
            {
                // The "c" format still places the pattern's spacing, so only the symbol itself
                // disappears.
                nf.CurrencySymbol = string.Empty;
                customFormat = true;
            }

            if (!groupDigits)
            {
                nf.CurrencyGroupSeparator = string.Empty;
                customFormat = true;
            }

            if (useParenthesis)
            {
                DorroRio.Internationalization.CountryInfo country = DorroRio.Internationalization.CountryInfo.Current;

                // The country's negative pattern replaces the culture one; this is the only way
                // parentheses are introduced.
                nf.CurrencyNegativePattern = (int)country.CurrencyNegative;
                customFormat = true;
            }

            // These type of values do not need to round up
            if (!skipRoundCurrency)
            {
                // Rounding uses the standard rule and currency decimal digits, not the country
                // round factor.
                value = value.CurrencyRound();
            }

            // The cloned format is used only when an option changed it; otherwise the culture's
            // own number format is used.
            if (customFormat)
            {
                return value.ToString("c", nf);
            }
            return value.ToString("c", currentCultureInfo.NumberFormat);
        }

        /// <summary>
        /// Converts a decimal value to a currency string.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="groupDigits">Indicates whether group separators should be used.</param>
        /// <param name="useCurrencySymbol">Indicates whether a currency symbol should be used.</param>
        /// <param name="useParenthesis">Indicates whether negative values should be displayed with parenthesis.</param>
        /// <param name="skipRoundCurrency">Indicates whether rounding should be done to the value.  If value has already been rounded skip this step.</param>
        /// <returns>The value converted to a currency string.</returns>
        public static string ToCurrencyString(this decimal? value, bool groupDigits, bool useCurrencySymbol, bool useParenthesis, bool skipRoundCurrency)
        {
            if (value == null)
            {
                return null;
            }
            return ToCurrencyString(value.Value, groupDigits, useCurrencySymbol, useParenthesis, skipRoundCurrency);
        }

        /// <summary>
        /// Converts a decimal numeric value to a MWorks server format.
        /// </summary>
        /// <remarks>
        /// This method uses using the invariant culture.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a MWorks server format.</returns>
        public static string ToMString(this decimal value)
        {
            // A null format gives the general format, so the invariant culture always supplies '.'
            // as the separator before conversion to the M form.
            return value.ToString(null, CultureInfo.InvariantCulture).ToMNumericString();
        }

        /// <summary>
        /// Converts a decimal numeric value to a MWorks server format.
        /// </summary>
        /// <remarks>
        /// This method uses using the invariant culture.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a MWorks server format.</returns>
        public static string ToMString(this decimal? value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Value.ToMString();
        }

        /// <summary>
        /// Converts a decimal numeric value to a server format.
        /// </summary>
        /// <remarks>
        /// This method uses using the invariant culture.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a  server format.</returns>
        [Obsolete("Please use ToMString instead.")]
        public static string ToServerString(this decimal value)
        {
            return value.ToMString();
        }

        /// <summary>
        /// Converts a decimal numeric value to a server format.
        /// </summary>
        /// <remarks>
        /// This method uses using the invariant culture.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value converted to a server format.</returns>
        [Obsolete("Please use ToMString instead.")]
        public static string ToServerString(this decimal? value)
        {
            // Calls the nullable overload, so null still gives null.
            return value.ToMString();
        }
        #endregion
    }
}
