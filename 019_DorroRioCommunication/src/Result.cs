using System;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication
{
    /// <summary>
    /// Represents a Result returned from a FileMan Remote Procedure Call request.
    /// </summary>
    public class Result
    {
        // We don't need to construct these factories in the class methods.
        // Saves construction on every invocation.
        private static readonly ValueResultFactory<Byte> vrfByte = new ValueResultFactory<Byte>();
        /// <summary>
        /// One shared factory per target type; these are static and used by all Result instances
        /// concurrently, so the factory must not hold per-call state.
        /// </summary>
        private static readonly ValueResultFactory<Byte?> vrfNullableByte = new ValueResultFactory<Byte?>();
        private static readonly ValueResultFactory<Int16> vrfShort = new ValueResultFactory<Int16>();
        private static readonly ValueResultFactory<Int16?> vrfNullableShort = new ValueResultFactory<Int16?>();
        private static readonly ValueResultFactory<Int32> vrfInt = new ValueResultFactory<Int32>();
        private static readonly ValueResultFactory<Int32?> vrfNullableInt = new ValueResultFactory<Int32?>();
        private static readonly ValueResultFactory<Int64> vrfLong = new ValueResultFactory<Int64>();
        private static readonly ValueResultFactory<Int64?> vrfNullableLong = new ValueResultFactory<Int64?>();
        private static readonly ValueResultFactory<Single> vrfFloat = new ValueResultFactory<Single>();
        private static readonly ValueResultFactory<Single?> vrfNullableFloat = new ValueResultFactory<Single?>();
        private static readonly ValueResultFactory<Double> vrfDouble = new ValueResultFactory<Double>();
        private static readonly ValueResultFactory<Double?> vrfNullableDouble = new ValueResultFactory<Double?>();
        private static readonly ValueResultFactory<Decimal> vrfDecimal = new ValueResultFactory<Decimal>();
        private static readonly ValueResultFactory<Decimal?> vrfNullableDecimal = new ValueResultFactory<Decimal?>();
        private static readonly ValueResultFactory<Boolean> vrfBool = new ValueResultFactory<Boolean>();
        private static readonly ValueResultFactory<Boolean?> vrfNullableBool = new ValueResultFactory<Boolean?>();
        private static readonly ValueResultFactory<Char> vrfChar = new ValueResultFactory<Char>();
        private static readonly ValueResultFactory<Char?> vrfNullableChar = new ValueResultFactory<Char?>();

        #region Constructors

        /// <summary>Initializes a new instance of the Result class.</summary>
        public Result()
        {
        }

        #endregion

        #region Properties

        /// <summary>Gets the value of the Result as a string.</summary>
        public string Value { get; set; }

        #endregion

        #region Implicit Conversion Operators

        /// <summary>
        /// The implicit conversion of a string to a type of Result.
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <returns>Converted value.</returns>
        public static implicit operator Result(String value)
        {
            // A null string gives a Result whose Value is null.
            return new Result { Value = value };
        }

        /// <summary>
        /// The implicit conversion of Result of type T to a string.
        /// </summary>
        /// <param name="r">Value to convert.</param>
        /// <returns>Converted value.</returns>
        public static implicit operator String(Result r)
        {
            // A null Result converts to an empty string rather than null.
            return (r == null) ? (String.Empty) : (r.Value);
        }

        #endregion

        #region Typed Returns

        /// <summary>Converts the returned Result into a Byte.</summary>
        /// <returns>Returns the converted type of Byte.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Byte type.</exception>
        public Byte ToByte()
        {
            // Parsing rules, including how empty or malformed text is handled, belong to
            // ValueResultFactory; failures surface as FormatException per the documentation.
            return vrfByte.Create(this);
        }

        /// <summary>Converts the returned Result into a Nullable Byte.</summary>
        /// <returns>Returns the converted type of Nullable Byte.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Nullable Byte type.</exception>
        public Byte? ToNullableByte()
        {
            // The nullable variants use a separate factory so that empty input can map to null
            // instead of failing.
            return vrfNullableByte.Create(this);
        }

        /// <summary>Converts the returned Result into a Short.</summary>
        /// <returns>Returns the converted type of Short.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Short type.</exception>
        public Int16 ToShort()
        {
            return vrfShort.Create(this);
        }

        /// <summary>Converts the returned Result into a Nullable Short.</summary>
        /// <returns>Returns the converted type of Nullable Short.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Nullable Short type.</exception>
        public Int16? ToNullableShort()
        {
            return vrfNullableShort.Create(this);
        }

        /// <summary>Converts the returned Result into a Int.</summary>
        /// <returns>Returns the converted type of Int.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Int type.</exception>
        public Int32 ToInt()
        {
            return vrfInt.Create(this);
        }

        /// <summary>Converts the returned Result into a Nullable Int.</summary>
        /// <returns>Returns the converted type of Nullable Int.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Nullable Int type.</exception>
        public Int32? ToNullableInt()
        {
            return vrfNullableInt.Create(this);
        }

        /// <summary>Converts the returned Result into a Long.</summary>
        /// <returns>Returns the converted type of Long.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Long type.</exception>
        public Int64 ToLong()
        {
            return vrfLong.Create(this);
        }

        /// <summary>Converts the returned Result into a Nullable Long.</summary>
        /// <returns>Returns the converted type of Nullable Long.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Nullable Long type.</exception>
        public Int64? ToNullableLong()
        {
            return vrfNullableLong.Create(this);
        }

        /// <summary>Converts the returned Result into a Float.</summary>
        /// <returns>Returns the converted type of Float.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Float type.</exception>
        public Single ToFloat()
        {
            return vrfFloat.Create(this);
        }

        /// <summary>Converts the returned Result into a Nullable Float.</summary>
        /// <returns>Returns the converted type of Nullable Float.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Nullable Float type.</exception>
        public Single? ToNullableFloat()
        {
            return vrfNullableFloat.Create(this);
        }

        /// <summary>Converts the returned Result into a Double.</summary>
        /// <returns>Returns the converted type of Double.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Double type.</exception>
        public Double ToDouble()
        {
            return vrfDouble.Create(this);
        }

        /// <summary>Converts the returned Result into a Nullable Double.</summary>
        /// <returns>Returns the converted type of Nullable Double.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Nullable Double type.</exception>
        public Double? ToNullableDouble()
        {
            return vrfNullableDouble.Create(this);
        }

        /// <summary>Converts the returned Result into a Decimal.</summary>
        /// <returns>Returns the converted type of Decimal.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Decimal type.</exception>
        public Decimal ToDecimal()
        {
            return vrfDecimal.Create(this);
        }

        /// <summary>Converts the returned Result into a Nullable Decimal.</summary>
        /// <returns>Returns the converted type of Nullable Decimal.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Nullable Decimal type.</exception>
        public Decimal? ToNullableDecimal()
        {
            return vrfNullableDecimal.Create(this);
        }

        /// <summary>Converts the returned Result into a Bool.</summary>
        /// <returns>Returns the converted type of Bool.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Bool type.</exception>
        public Boolean ToBool()
        {
            return vrfBool.Create(this);
        }

        /// <summary>Converts the returned Result into a Nullable Bool.</summary>
        /// <returns>Returns the converted type of Nullable Bool.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Nullable Bool type.</exception>
        public Boolean? ToNullableBool()
        {
            return vrfNullableBool.Create(this);
        }

        /// <summary>Converts the returned Result into a Char.</summary>
        /// <returns>Returns the converted type of Char.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Char type.</exception>
        public Char ToChar()
        {
            // Same shared-factory pattern as the numeric conversions above.
            return vrfChar.Create(this);
        }

        /// <summary>Converts the returned Result into a Nullable Char.</summary>
        /// <returns>Returns the converted type of Nullable Char.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into a Nullable Char type.</exception>
        public Char? ToNullableChar()
        {
            return vrfNullableChar.Create(this);
        }

        /// <summary>
        /// Converts the returned Result into a class.
        /// </summary>
        /// <typeparam name="TClassType">The type to return.</typeparam>
        /// <typeparam name="TFactory">The factory that will construct the TClassType.</typeparam>
        /// <returns>Returns the converted type of TClassType.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into the TClassType type.</exception>
        public TClassType ToClass<TClassType, TFactory>()
            where TFactory : IResultListClassFactory<TClassType>, new()
        {
            // The new() constraint makes this always non-null for class factories; the check
            // guards only the documented contract.
            var factory = new TFactory();

            if (factory == null)
            {
                throw new ArgumentException(Resources.Result_NoFactorySupplied);
            }

            // The factory receives this Result itself, so a ResultList passed here keeps its
            // delimiter and piece range.
            return factory.Create(this);
        }

        /// <summary>
        /// Converts the returned Result into a class.
        /// </summary>
        /// <typeparam name="TClassType">The type to return.</typeparam>
        /// <param name="CreateFunction">Function that constructs the TClassType.</param>
        /// <returns>Returns the converted type of TClassType.</returns>
        /// <exception cref="System.FormatException">When the result could not be converted into the TClassType type.</exception>
        public TClassType ToClass<TClassType>(Func<Result, TClassType> CreateFunction)
        {
            // Checked before the call so a missing delegate raises ArgumentException rather than
            // NullReferenceException.
            if (CreateFunction == null)
            {
                throw new ArgumentException(Resources.Result_NoCreateFunction);
            }

            return CreateFunction(this);
        }

        #endregion
    }
}
