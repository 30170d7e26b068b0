namespace DorroRio.Extensions
{
    using System;
    using System.Globalization;
    using DorroRio.Internationalization;

    /// <summary>
    /// A collection of extension methods for the <b>decimal</b> type.
    /// </summary>
    public static class DecimalExtensions
    {
        /// <summary>
        /// Rounds <paramref name="value"/> to match the decimal precision indicated by the active <see cref="DorroRio.Internationalization.CountryInfo">CountryInfo</see> implemenation.
        /// </summary>
        /// <param name="value">Value to be rounded off.</param>
        /// <returns>Rounded value.</returns>
        public static decimal CurrencyRound(this decimal value)
        {
            // Rounds to CurrencyDecimalDigits with standard rounding and ignores the country's
            // CurrencyRoundFactor.
            return DecimalExtensions.CurrencyRound(value, RoundOption.RoundStandard, useRoundFactor: false);
        }

        /// <summary>
        /// Rounds <paramref name="value"/> to match the decimal precision indicated by the active <see cref="DorroRio.Internationalization.CountryInfo">CountryInfo</see> implemenation.
        /// </summary>
        /// <param name="value">Value to be rounded off.</param>
        /// <returns>Rounded value or null if the provided <paramref name="value"/> is null.</returns>
        public static decimal? CurrencyRound(this decimal? value)
        {
            if (!value.HasValue)
            {
                return null;
            }
            return DecimalExtensions.CurrencyRound(value.Value, RoundOption.RoundStandard, useRoundFactor: false);
        }

        /// <summary>
        /// Rounds <paramref name="value"/> to match the decimal precision indicated by the active <see cref="DorroRio.Internationalization.CountryInfo">CountryInfo</see>, using the specified <paramref name="roundOption"/>.
        /// </summary>
        /// <param name="value">Value to be rounded off.</param>
        /// <param name="roundOption">The type of rounding to be performed.</param>
        /// <param name="useRoundFactor">If true, will use the rounding factor.</param>
        /// <returns>Rounded value.</returns>
        public static decimal CurrencyRound(this decimal value, RoundOption roundOption, bool useRoundFactor)
        {
            // The offset is computed and then discarded.
            return DecimalExtensions.CurrencyRound(value, roundOption, useRoundFactor, out decimal notUsed);
        }

        /// <summary>
        /// Rounds <paramref name="value"/> to match the decimal precision indicated by the active <see cref="DorroRio.Internationalization.CountryInfo">CountryInfo</see>, using the specified <paramref name="roundOption"/>.
        /// </summary>
        /// <param name="value">Value to be rounded off; if null, returned value will also be null.</param>
        /// <param name="roundOption">The type of rounding to be performed.</param>
        /// <param name="useRoundFactor">If true, will use the rounding factor.</param>
        /// <returns>Rounded value; or null if <paramref name="value"/> is null.</returns>
        public static decimal? CurrencyRound(this decimal? value, RoundOption roundOption, bool useRoundFactor)
        {
            if (!value.HasValue)
            {
                return null;
            }

            decimal notUsed;
            return DecimalExtensions.CurrencyRound(value.Value, roundOption, useRoundFactor, out notUsed);
        }

        /// <summary>
        /// Rounds <paramref name="value"/> to match the decimal precision indicated by the active <see cref="DorroRio.Internationalization.CountryInfo">CountryInfo</see>,
        /// using the specified <paramref name="roundOption"/>.
        /// </summary>
        /// <param name="value">Value to be rounded off.</param>
        /// <param name="roundOption">The type of rounding to be performed.</param>
        /// <param name="useRoundFactor">If true, will use the rounding factor.</param>
        /// <param name="roundOffset">The adjustment resulting from the rounding - this result is equal to the difference of the return rounded value and <paramref name="value"/>. </param>
        /// <returns>Rounded value.</returns>
        public static decimal CurrencyRound(this decimal value, RoundOption roundOption, bool useRoundFactor, out decimal roundOffset)
        {
            decimal currencyRoundFactor;
            if (useRoundFactor)
            {
                // The country factor sets the step. Example: 0.05 rounds to multiples of five
                // hundredths.
                currencyRoundFactor = CountryInfo.Current.CurrencyRoundFactor;
                return DecimalExtensions.CurrencyRound(value, roundOption, currencyRoundFactor, out roundOffset);
            }
            else
            {
                int currencyDecimalDigits = NumericUtils.CurrentNumberFormat().CurrencyDecimalDigits;
                // Without a factor, the step is 10 to the power of minus the digit count, e.g.
                // 0.01 for two digits. Converting the double to decimal yields exactly 0.01 for
                // such powers.
                return DecimalExtensions.CurrencyRound(value, roundOption, (decimal)Math.Pow(10, -currencyDecimalDigits), out roundOffset);
            }
        }

        /// <summary>
        /// Rounds <paramref name="value"/> to match the decimal precision indicated by the active <see cref="DorroRio.Internationalization.CountryInfo">CountryInfo</see>,
        /// using the specified <paramref name="roundOption"/>.
        /// </summary>
        /// <param name="value">Value to be rounded off.</param>
        /// <param name="roundOption">The type of rounding to be performed.</param>
        /// <param name="useRoundFactor">If true, will use the rounding factor.</param>
        /// <param name="roundOffset">The adjustment resulting from the rounding - this result is equal to the difference of the return rounded value and <paramref name="value"/>. </param>
        /// <returns>Rounded value.</returns>
        public static decimal? CurrencyRound(this decimal? value, RoundOption roundOption, bool useRoundFactor, out decimal roundOffset)
        {
            if (value.HasValue)
            {
                return DecimalExtensions.CurrencyRound(value.Value, roundOption, useRoundFactor, out roundOffset);
            }
            else
            {
                // A null value gives null with a zero offset.
                roundOffset = default(decimal);
                return null;
            }
        }

        /// <summary>
        /// Rounds <paramref name="value"/> to match the decimal precision indicated by the active <see cref="DorroRio.Internationalization.CountryInfo">CountryInfo</see>,
        /// using the specified <paramref name="roundOption"/> and <paramref name="customRoundFactor"/>.
        /// </summary>
        /// <param name="value">Value to be rounded off.</param>
        /// <param name="roundOption">The type of rounding to be performed.</param>
        /// <param name="customRoundFactor">The rounding factor.</param>
        /// <param name="roundOffset">The adjustment resulting from the rounding - this result is equal to the difference of the return rounded value and <paramref name="value"/>. </param>
        /// <returns>Rounded value.</returns>
        public static decimal CurrencyRound(this decimal value, RoundOption roundOption, decimal customRoundFactor, out decimal roundOffset)
        {
            // The offset stays 0 on every early return.
            roundOffset = default(decimal);

            // Return 0 when value zero or customRoundFactor is less or equal to zero
            if (value == decimal.Zero || customRoundFactor <= decimal.Zero)
            {
                // A factor of zero or less returns 0 for any value, which also avoids dividing by
                // zero below.
                return decimal.Zero;
            }

            // The work is done on the magnitude and the sign is restored at the end, so rounding
            // is symmetric about zero. For negatives, RoundDown moves toward zero and RoundUp
            // moves away from it.
            bool isNegative = value < decimal.Zero;

            value = Math.Abs(value);

            // This is the largest multiple of the factor that is not above value. Example: 1.23 /
            // 0.05 = 24.6, truncated to 24, gives 1.20.
            decimal normalizedRoundedVal = (Math.Truncate(value / customRoundFactor) * customRoundFactor);

            // Calculate round factor using the decimal digits for the currency defined in the country
            int currencyDecimalDigits = NumericUtils.CurrentNumberFormat().CurrencyDecimalDigits;
            decimal decimalUnit = (decimal)Math.Pow(10, -currencyDecimalDigits);

            // Handle the inside-factor decimal values
            if (value == normalizedRoundedVal)
            {
                // A value already on a multiple of the factor comes back unchanged with offset 0
                // for every option, so RoundUp leaves an exact 1.20 as 1.20.
                return isNegative ? -normalizedRoundedVal : normalizedRoundedVal;
            }

            // Perform operation depending on round option
            decimal nonRoundedVal = Math.Round(value, currencyDecimalDigits);
            // nonRoundedVal is value rounded to currency digits with Math.Round's default to-even
            // rule, and the offset is measured from it. An undefined RoundOption matches no case
            // and returns the truncated multiple with offset 0.
            switch (roundOption)
            {
                case RoundOption.RoundStandard:
                    // Half the factor or more rounds up. Example with factor 0.05: 1.23 has 0.03
                    // >= 0.025, giving 1.25 with offset 0.02. 1.22 has 0.02 < 0.025, giving 1.20
                    // with offset -0.02.
                    normalizedRoundedVal = (value - normalizedRoundedVal) >= (customRoundFactor / 2) ? normalizedRoundedVal + customRoundFactor : normalizedRoundedVal;
                    roundOffset = normalizedRoundedVal - nonRoundedVal;
                    break;
                case RoundOption.RoundDown:
                    // The result stays the truncated multiple. Example: 1.23 gives 1.20 with
                    // offset -0.03. One unit is subtracted only when the currency rounding went
                    // upward: 1.236 rounds to 1.24, and the offset is then measured from 1.23.
                    nonRoundedVal = nonRoundedVal + (nonRoundedVal > value ? -decimalUnit : decimal.Zero);
                    roundOffset = normalizedRoundedVal - nonRoundedVal;
                    break;
                case RoundOption.RoundUp:
                    // value is not on a multiple here, so one whole factor is always added.
                    // Example: 1.21 gives 1.25.
                    normalizedRoundedVal = normalizedRoundedVal + customRoundFactor;
                    // One unit is added only when the currency rounding went downward. Example:
                    // 1.213 rounds to 1.21, plus one unit is 1.22, so the offset is
                    // 1.25 - 1.22 = 0.03.
                    nonRoundedVal = nonRoundedVal + (nonRoundedVal < value ? decimalUnit : decimal.Zero);
                    roundOffset = normalizedRoundedVal - nonRoundedVal;
                    break;
            }

            // Add the negative sign if needed
            if (isNegative)
            {
                // The result and the offset are negated together. Example: -1.23 with standard
                // rounding gives -1.25 with offset -0.02.
                normalizedRoundedVal = -normalizedRoundedVal;
                roundOffset = -roundOffset;
            }

            return normalizedRoundedVal;
        }

        /// <summary>
        /// Rounds <paramref name="value"/> to match the decimal precision indicated by the active <see cref="DorroRio.Internationalization.CountryInfo">CountryInfo</see>,
        /// using the specified <paramref name="roundOption"/> and <paramref name="customRoundFactor"/>.
        /// </summary>
        /// <param name="value">Value to be rounded off.</param>
        /// <param name="roundOption">The type of rounding to be performed.</param>
        /// <param name="customRoundFactor">The rounding factor.</param>
        /// <param name="roundOffset">The adjustment resulting from the rounding - this result is equal to the difference of the return rounded value and <paramref name="value"/>. </param>
        /// <returns>Rounded value.</returns>
        public static decimal? CurrencyRound(this decimal? value, RoundOption roundOption, decimal customRoundFactor, out decimal roundOffset)
        {
            if (value.HasValue)
            {
                return DecimalExtensions.CurrencyRound(value.Value, roundOption, customRoundFactor, out roundOffset);
            }
            else
            {
                roundOffset = default(decimal);
                return null;
            }
        }

        /// <summary>
        /// Converts <paramref name="value"/> to a currency string that matches the string to the precision indicated by the active
        /// <see cref="DorroRio.Internationalization.CountryInfo">CountryInfo</see>.
        /// </summary>
        /// <param name="value">Value to convert to a currency string.</param>
        /// <returns>Converted string.</returns>
        public static string ToCurrencyString(this decimal value)
        {
            return ToCurrencyString(value, true, true, false, false);
        }

        /// <summary>
        /// Converts <paramref name="value"/> to a currency string that matches the string to the precision indicated by the active
        /// <see cref="DorroRio.Internationalization.CountryInfo">CountryInfo</see>.
        /// </summary>
        /// <param name="value">Value to convert to a currency string; returns null if missing.</param>
        /// <returns>Converted string.</returns>
        public static string ToCurrencyString(this decimal? value)
        {
            if (value.HasValue)
            {
                return ToCurrencyString(value.Value, true, true, false, false);
            }

            return null;
        }

        /// <summary>
        /// Converts <paramref name="value"/> to a currency string that matches the string to the precision indicated by the active <see cref="DorroRio.Internationalization.CountryInfo">CountryInfo</see>.
        /// </summary>
        /// <param name="value">Value to convert to a currency string.</param>
        /// <param name="groupDigits">Flag indicating if the resultant string should group the digits.</param>
        /// <param name="useCurrencySymbol">Flag indicating if the resultant sting should display the currency symbol.</param>
        /// <param name="useParenthesis">Flag indicating if the resultant sting should display negative values in parenthesis.</param>
        /// <param name="skipRoundCurrency">Flag indicating if the value should get rounded prior to returning.</param>
        /// <returns>Converted string.</returns>
        public static string ToCurrencyString(this decimal value, bool groupDigits, bool useCurrencySymbol, bool useParenthesis, bool skipRoundCurrency)
        {
            CultureInfo cultureInfo = UserCultureInfo.Current;

            // Clone gives a writable copy even when the source is read-only, and changes to it
            // leave the shared format untouched.
            var numberFormatInfo = (NumberFormatInfo)(NumericUtils.CurrentNumberFormat().Clone());
            bool noNumberFormatPropertiesChanged = true;

            if (!useCurrencySymbol)
            {
                numberFormatInfo.CurrencySymbol = string.Empty;
                noNumberFormatPropertiesChanged = false;
            }

            if (!groupDigits)
            {
                numberFormatInfo.CurrencyGroupSeparator = string.Empty;
                noNumberFormatPropertiesChanged = false;
            }

            if (useParenthesis)
            {
                CountryInfo countryInfo = CountryInfo.Current;
                // The numeric value of CurrencyNegative becomes the pattern index. The setter
                // throws ArgumentOutOfRangeException for an index outside the accepted pattern
                // range.
                numberFormatInfo.CurrencyNegativePattern = (int)countryInfo.CurrencyNegative;
                noNumberFormatPropertiesChanged = false;
            }

            if (!skipRoundCurrency)
            {
                // Rounding here uses the currency digits only, never the country round factor.
                value = DecimalExtensions.CurrencyRound(value, roundOption: RoundOption.RoundStandard, useRoundFactor: false);
            }

            // The clone is used only when a flag changed something. Otherwise the format comes
            // from UserCultureInfo.Current's NumberFormat, not from
            // NumericUtils.CurrentNumberFormat.
            if (!noNumberFormatPropertiesChanged)
            {
                return value.ToString("c", numberFormatInfo);
            }

            return value.ToString("c", cultureInfo.NumberFormat);
        }

        /// <summary>
        /// Converts <paramref name="value"/> to a currency string that matches the string to the precision indicated by the active <see cref="DorroRio.Internationalization.CountryInfo">CountryInfo</see>.
        /// </summary>
        /// <param name="value">Value to convert to a currency string; returns null if missing.</param>
        /// <param name="groupDigits">Flag indicating if the resultant string should group the digits.</param>
        /// <param name="useCurrencySymbol">Flag indicating if the resultant sting should display the currency symbol.</param>
        /// <param name="useParenthesis">Flag indicating if the resultant sting should display negative values in parenthesis.</param>
        /// <param name="skipRoundCurrency">Flag indicating if the value should get rounded prior to returning.</param>
        /// <returns>Converted string.</returns>
        public static string ToCurrencyString(this decimal? value, bool groupDigits, bool useCurrencySymbol, bool useParenthesis, bool skipRoundCurrency)
        {
            if (value.HasValue)
            {
                return ToCurrencyString(value.Value, groupDigits, useCurrencySymbol, useParenthesis, skipRoundCurrency);
            }

            return null;
        }

        /// <summary>
        /// Converts <paramref name="value"/> to an MDB string without any formatting.
        /// </summary>
        /// <param name="value">Value to convert to a MDB string.</param>
        /// <returns>Converted string.</returns>
        public static string ToMString(this decimal value)
        {
            // '#' drops leading and trailing zeros: 0.50m gives ".5", -0.5m gives "-.5", and 12m
            // gives "12". Twenty-eight places cover decimal's largest scale. Zero formats as
            // empty, which is why "0" is substituted.
            string result = value.ToString("#.############################", CultureInfo.InvariantCulture);
            return string.IsNullOrEmpty(result) ? "0" : result;
        }

        /// <summary>
        /// Converts <paramref name="value"/> to an MDB string without any formatting.
        /// </summary>
        /// <param name="value">Value to convert to a MDB string; returns null if missing.</param>
        /// <returns>Converted string.</returns>
        public static string ToMString(this decimal? value)
        {
            if (value.HasValue)
            {
                return ToMString(value.Value);
            }

            return null;
        }

        /// <summary>
        /// Converts <paramref name="value"/> to an MDB string without any formatting.
        /// </summary>
        /// <param name="value">Value to convert to a MDB string.</param>
        /// <returns>Converted string.</returns>
        [Obsolete("Please use ToMString instead.")]
        public static string ToServerString(this decimal value)
        {
            // Kept only as a forwarder; the output is identical to ToMString.
            return ToMString(value);
        }

        /// <summary>
        /// Converts <paramref name="value"/> to an MDB string without any formatting.
        /// </summary>
        /// <param name="value">Value to convert to a MDB string; returns null if missing.</param>
        /// <returns>Converted string.</returns>
        [Obsolete("Please use ToMString instead.")]
        public static string ToServerString(this decimal? value)
        {
            return ToMString(value);
        }
    }
}
