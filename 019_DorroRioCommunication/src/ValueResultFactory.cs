namespace DorroRio.Communication
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Factory class for creating a value result.
    /// </summary>
    /// <typeparam name="TOutputType">The value result type.</typeparam>
    public class ValueResultFactory<TOutputType> : IResultListClassFactory<TOutputType>
    {
        /// <summary>
        /// Transforms a result into the correct value.
        /// </summary>
        /// <param name="r">The contained result.</param>
        /// <returns>The TOutputType.</returns>
        public TOutputType Create(Result r)
        {
            // unable to create a class factory for non-valueType or string
            if (typeof(TOutputType) != typeof(string) && (typeof(TOutputType).IsValueType == false))
            {
                throw new ArgumentException(DorroRio.Communication.Properties.Resources.ValueResultFactory_UnableToCreateNonValueTypes);
            }

            // Every supported type sets value in its branch, and any other value type throws, so
            // this default is never what gets returned.
            TOutputType value = default(TOutputType);

            // ####################
            // byte
            // ####################
            if (typeof(TOutputType) == typeof(byte))
            {
                // Boxing to object and casting back is how the concrete result becomes
                // TOutputType; the cast cannot fail because this branch runs only when TOutputType
                // is exactly byte.
                value = (TOutputType)(object)ResultToByte(r);
            }

            // ####################
            // byte?
            // ####################
            else if (typeof(TOutputType) == typeof(byte?))
            {
                // A null byte? boxes to a null reference, and casting that to byte? gives a
                // nullable without a value, so empty text comes back as null.
                value = (TOutputType)(object)ResultToNullableByte(r);
            }

            // ####################
            // short
            // ####################
            else if (typeof(TOutputType) == typeof(short))
            {
                value = (TOutputType)(object)ResultToShort(r);
            }

            // ####################
            // short?
            // ####################
            else if (typeof(TOutputType) == typeof(short?))
            {
                value = (TOutputType)(object)ResultToNullableShort(r);
            }

            // ####################
            // int
            // ####################
            else if (typeof(TOutputType) == typeof(int))
            {
                value = (TOutputType)(object)ResultToInt(r);
            }

            // ####################
            // int?
            // ####################
            else if (typeof(TOutputType) == typeof(int?))
            {
                value = (TOutputType)(object)ResultToNullableInt(r);
            }

            // ####################
            // long
            // ####################
            else if (typeof(TOutputType) == typeof(long))
            {
                value = (TOutputType)(object)ResultToLong(r);
            }

            // ####################
            // long?
            // ####################
            else if (typeof(TOutputType) == typeof(long?))
            {
                value = (TOutputType)(object)ResultToNullableLong(r);
            }

            // ####################
            // float
            // ####################
            else if (typeof(TOutputType) == typeof(float))
            {
                value = (TOutputType)(object)ResultToFloat(r);
            }

            // ####################
            // float?
            // ####################
            else if (typeof(TOutputType) == typeof(float?))
            {
                value = (TOutputType)(object)ResultToNullableFloat(r);
            }

            // ####################
            // double
            // ####################
            else if (typeof(TOutputType) == typeof(double))
            {
                value = (TOutputType)(object)ResultToDouble(r);
            }

            // ####################
            // double?
            // ####################
            else if (typeof(TOutputType) == typeof(double?))
            {
                value = (TOutputType)(object)ResultToNullableDouble(r);
            }

            // ####################
            // decimal
            // ####################
            else if (typeof(TOutputType) == typeof(decimal))
            {
                value = (TOutputType)(object)ResultToDecimal(r);
            }

            // ####################
            // decimal?
            // ####################
            else if (typeof(TOutputType) == typeof(decimal?))
            {
                value = (TOutputType)(object)ResultToNullableDecimal(r);
            }

            // ####################
            // bool
            // ####################
            else if (typeof(TOutputType) == typeof(bool))
            {
                value = (TOutputType)(object)ResultToBool(r);
            }

            // ####################
            // bool?
            // ####################
            else if (typeof(TOutputType) == typeof(bool?))
            {
                value = (TOutputType)(object)ResultToNullableBool(r);
            }

            // ####################
            // char
            // ####################
            else if (typeof(TOutputType) == typeof(char))
            {
                value = (TOutputType)(object)ResultToChar(r);
            }

            // ####################
            // char?
            // ####################
            else if (typeof(TOutputType) == typeof(char?))
            {
                value = (TOutputType)(object)ResultToNullableChar(r);
            }

            // ####################
            // string
            // ####################
            else if (typeof(TOutputType) == typeof(string))
            {
                value = (TOutputType)(object)ResultToString(r);
            }
            else
            {
                // This is reached by value types that have no branch, such as DateTime, Guid,
                // enums, uint or ulong.
                throw new ArgumentException(DorroRio.Communication.Properties.Resources.ValueResultFacotry_UnsupportedValueType);
            }

            return value;
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to a <see cref="byte"/>.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new byte validated from the <see cref="IResult"/>.</returns>
        private static byte ResultToByte(Result r)
        {
            byte? nbyte = ResultToNullableByte(r);

            // Empty or null text gives null from the nullable parser, so the non-nullable byte
            // becomes 0 instead of an error; only non-empty text that fails to parse throws.
            return nbyte.GetValueOrDefault();
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to a <see cref="byte?"/>.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new byte? validated from the <see cref="IResult"/>.</returns>
        private static byte? ResultToNullableByte(Result r)
        {
            string rValue = r.Value;

            byte value = 0;

            // Empty or null text means no value; it is checked before parsing because TryParse
            // would fail on it and lead to the throw.
            if (string.IsNullOrEmpty(rValue))
            {
                return null;
            }

            // Invariant culture with NumberStyles.Integer allows a leading sign and surrounding
            // white space but no thousands separator or decimal point, so "12" and " -3 " are read
            // alike on every machine, while "1,000" and "1.0" are refused. Values above 255 or
            // below 0 fail TryParse and reach the throw.
            if (byte.TryParse(rValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }

            throw new ArgumentException(string.Format(DorroRio.Communication.Properties.Resources.ValueResultFacotry_ResultIsNotA, typeof(byte).Name));
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to a short.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new short validated from the <see cref="IResult"/>.</returns>
        private static short ResultToShort(Result r)
        {
            short? nshort = ResultToNullableShort(r);

            return nshort.GetValueOrDefault();
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to a short?.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new short? validated from the <see cref="IResult"/>.</returns>
        private static short? ResultToNullableShort(Result r)
        {
            string rValue = r.Value;

            short value = 0;

            if (string.IsNullOrEmpty(rValue))
            {
                return null;
            }

            // NumberStyles.Integer with invariant culture; text outside -32768..32767 fails and
            // throws.
            if (short.TryParse(rValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }

            throw new ArgumentException(string.Format(DorroRio.Communication.Properties.Resources.ValueResultFacotry_ResultIsNotA, typeof(short).Name));
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to an int.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new int validated from the <see cref="IResult"/>.</returns>
        private static int ResultToInt(Result r)
        {
            int? nint = ResultToNullableInt(r);

            return nint.GetValueOrDefault();
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to an int?.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new int? validated from the <see cref="IResult"/>.</returns>
        private static int? ResultToNullableInt(Result r)
        {
            string rValue = r.Value;
            int value = 0;

            if (string.IsNullOrEmpty(rValue))
            {
                return null;
            }

            // Only whole numbers in Int32 range are accepted; "2147483648" fails and throws.
            if (int.TryParse(rValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }

            throw new ArgumentException(string.Format(DorroRio.Communication.Properties.Resources.ValueResultFacotry_ResultIsNotAn, typeof(int).Name));
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to an long.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new long validated from the <see cref="IResult"/>.</returns>
        private static long ResultToLong(Result r)
        {
            long? nlong = ResultToNullableLong(r);

            return nlong.GetValueOrDefault();
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to an long?.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new long? validated from the <see cref="IResult"/>.</returns>
        private static long? ResultToNullableLong(Result r)
        {
            string rValue = r.Value;
            long value = 0;

            if (string.IsNullOrEmpty(rValue))
            {
                return null;
            }

            // Same Integer style and invariant culture as the other whole-number parsers, here
            // reading over the range of Int64.
            if (long.TryParse(r.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }

            throw new ArgumentException(string.Format(DorroRio.Communication.Properties.Resources.ValueResultFacotry_ResultIsNotA, typeof(long).Name));
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to a float.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new float validated from the <see cref="IResult"/>.</returns>
        private static float ResultToFloat(Result r)
        {
            float? nfloat = ResultToNullableFloat(r);

            return nfloat.GetValueOrDefault();
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to a float?.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new float? validated from the <see cref="IResult"/>.</returns>
        private static float? ResultToNullableFloat(Result r)
        {
            string rValue = r.Value;
            float value = 0;

            if (string.IsNullOrEmpty(rValue))
            {
                return null;
            }

            // NumberStyles.Float adds a decimal point and an exponent but no thousands separator,
            // so "1.5e3" gives 1500 whatever the machine culture, while "1,5" is refused.
            if (float.TryParse(r.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }

            throw new ArgumentException(string.Format(DorroRio.Communication.Properties.Resources.ValueResultFacotry_ResultIsNotA, typeof(float).Name));
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to a double.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new double validated from the <see cref="IResult"/>.</returns>
        private static double ResultToDouble(Result r)
        {
            double? ndouble = ResultToNullableDouble(r);

            return ndouble.GetValueOrDefault();
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to a double?.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new double? validated from the <see cref="IResult"/>.</returns>
        private static double? ResultToNullableDouble(Result r)
        {
            string rValue = r.Value;
            double value = 0;

            if (string.IsNullOrEmpty(rValue))
            {
                return null;
            }

            // Out-of-range text such as "1e400" is handled by .NET Framework TryParse, which
            // returns false, so it throws here rather than giving infinity.
            if (double.TryParse(r.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }

            throw new ArgumentException(string.Format(DorroRio.Communication.Properties.Resources.ValueResultFacotry_ResultIsNotA, typeof(double).Name));
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to a decimal.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new decimal validated from the <see cref="IResult"/>.</returns>
        private static decimal ResultToDecimal(Result r)
        {
            decimal? ndecimal = ResultToNullableDecimal(r);

            return ndecimal.GetValueOrDefault();
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to a decimal?.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new decimal? validated from the <see cref="IResult"/>.</returns>
        private static decimal? ResultToNullableDecimal(Result r)
        {
            string rValue = r.Value;
            decimal value = 0;

            if (string.IsNullOrEmpty(rValue))
            {
                return null;
            }

            // Decimal parsing uses the same Float style as float and double, so an exponent is
            // accepted here as well: "2.5E2" gives 250.
            if (decimal.TryParse(r.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }

            throw new ArgumentException(string.Format(DorroRio.Communication.Properties.Resources.ValueResultFacotry_ResultIsNotA, typeof(decimal).Name));
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to a bool.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new bool validated from the <see cref="IResult"/>.</returns>
        private static bool ResultToBool(Result r)
        {
            bool? nbool = ResultToNullableBool(r);

            // Empty text gives false here, the same as an explicit "false" or "0", so this type
            // cannot tell a missing flag from a false one.
            return nbool.GetValueOrDefault();
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to a bool?.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new bool? validated from the <see cref="IResult"/>.</returns>
        private static bool? ResultToNullableBool(Result r)
        {
            string rValue = r.Value;
            bool value = false;

            if (string.IsNullOrEmpty(rValue))
            {
                return null;
            }

            if (bool.TryParse(rValue, out value))
            {
                return value;
            }

            // bool.TryParse accepts only "True" or "False" in any letter case, with surrounding
            // white space allowed, so the numeric forms the service may send are checked here by
            // exact match: "1" gives true and "0" gives false, while " 1" or "01" fall through to
            // the error.
            if (rValue == "1")
            {
                return true;
            }

            if (rValue == "0")
            {
                return false;
            }

            throw new ArgumentException(string.Format(DorroRio.Communication.Properties.Resources.ValueResultFacotry_ResultIsNotA, typeof(bool).Name));
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to a char.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new char validated from the <see cref="IResult"/>.</returns>
        private static char ResultToChar(Result r)
        {
            char? nchar = ResultToNullableChar(r);

            // Unlike the numeric and bool conversions, which fall back to their default on empty
            // text, a non-nullable char refuses empty text, because no single character stands for
            // "no value".
            if (!nchar.HasValue)
            {
                throw new ArgumentException(DorroRio.Communication.Properties.Resources.ValueResultFacotry_ResultDoesNotContainACharacter);
            }

            return nchar.Value;
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to a char?.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new char? validated from the <see cref="IResult"/>.</returns>
        private static char? ResultToNullableChar(Result r)
        {
            string rValue = r.Value;

            if (string.IsNullOrEmpty(rValue))
            {
                return null;
            }

            // Exactly one character is kept; "ab" is refused rather than cut to 'a', and white
            // space counts as a character, so " " gives ' '.
            if (rValue.Length > 1)
            {
                throw new ArgumentException(DorroRio.Communication.Properties.Resources.ValueResultFacotry_ResultContainsMoreThanOneCharacter);
            }

            return rValue[0];
        }

        /// <summary>
        /// Converts the <see cref="IResult"/> to a string.
        /// </summary>
        /// <param name="r">The result object to convert.</param>
        /// <returns>A new string validated from the <see cref="IResult"/>.</returns>
        private static string ResultToString(Result r)
        {
            // Text is passed through as it stands, so empty text stays empty and null stays null.
            // Unlike the other types, string is not turned into null when empty.
            return r.Value;
        }
    }
}
