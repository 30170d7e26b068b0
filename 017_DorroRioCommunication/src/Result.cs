using System;
using DorroRio.Extensions;

// ReSharper disable once CheckNamespace
namespace DorroRio.Communication
{
    /// <summary>
    /// Holds one raw reply string and converts it to typed values or objects. ResultList derives
    /// from it, so the same conversions apply to a whole list and to a single piece.
    /// </summary>
    public class Result
    {
        /// <summary>
        /// One factory per target type, created once and shared by every Result. Nullable targets
        /// use their own factories, separate from the non-nullable ones.
        /// </summary>
        private static readonly ValueResultFactory<byte> vrfByte = new ValueResultFactory<byte>();
        private static readonly ValueResultFactory<byte?> vrfNullableByte = new ValueResultFactory<byte?>();
        private static readonly ValueResultFactory<short> vrfShort = new ValueResultFactory<short>();
        private static readonly ValueResultFactory<short?> vrfNullableShort = new ValueResultFactory<short?>();
        private static readonly ValueResultFactory<int> vrfInt = new ValueResultFactory<int>();
        private static readonly ValueResultFactory<int?> vrfNullableInt = new ValueResultFactory<int?>();
        private static readonly ValueResultFactory<long> vrfLong = new ValueResultFactory<long>();
        private static readonly ValueResultFactory<long?> vrfNullableLong = new ValueResultFactory<long?>();
        private static readonly ValueResultFactory<float> vrfFloat = new ValueResultFactory<float>();
        private static readonly ValueResultFactory<float?> vrfNullableFloat = new ValueResultFactory<float?>();
        private static readonly ValueResultFactory<double> vrfDouble = new ValueResultFactory<double>();
        private static readonly ValueResultFactory<double?> vrfNullableDouble = new ValueResultFactory<double?>();
        private static readonly ValueResultFactory<decimal> vrfDecimal = new ValueResultFactory<decimal>();
        private static readonly ValueResultFactory<decimal?> vrfNullableDecimal = new ValueResultFactory<decimal?>();
        private static readonly ValueResultFactory<bool> vrfBool = new ValueResultFactory<bool>();
        private static readonly ValueResultFactory<bool?> vrfNullableBool = new ValueResultFactory<bool?>();
        private static readonly ValueResultFactory<char> vrfChar = new ValueResultFactory<char>();
        private static readonly ValueResultFactory<char?> vrfNullableChar = new ValueResultFactory<char?>();

        /// <summary>
        /// Value of the Result object, used by the ResultList's Piece methods as well.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Returns a Result with its Value set to the specified string.
        /// </summary>
        /// <param name="value">Value used to set the Result Value</param>
        public static implicit operator Result(string value)
        {
            // Lets members typed to return Result return a plain string, as ResultList does with
            // string.Empty.
            return new Result { Value = value };
        }

        /// <summary>
        /// Returns the Value of a Result or an empty string if Result is null.
        /// </summary>
        /// <param name="r">Gets the Value of this Result</param>
        public static implicit operator string(Result r)
        {
            // A null Result reads as empty, but a Result whose Value is null still gives null.
            return r == null ? string.Empty : r.Value;
        }

        /// <summary>
        /// Returns the ResultList object as a byte.
        /// </summary>
        public byte ToByte()
        {
            // Every To method passes this object to the matching factory. The parsing rules, and
            // what happens on text that does not convert, belong to ValueResultFactory and are not
            // handled here.
            return vrfByte.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a nullable byte.
        /// </summary>
        public byte? ToNullableByte()
        {
            return vrfNullableByte.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a short.
        /// </summary>
        public short ToShort()
        {
            return vrfShort.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a nullable short.
        /// </summary>
        public short? ToNullableShort()
        {
            return vrfNullableShort.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as an int.
        /// </summary>
        public int ToInt()
        {
            return vrfInt.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a nullable int.
        /// </summary>
        public int? ToNullableInt()
        {
            return vrfNullableInt.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a long.
        /// </summary>
        public long ToLong()
        {
            return vrfLong.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a nullable long.
        /// </summary>
        public long? ToNullableLong()
        {
            return vrfNullableLong.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a float.
        /// </summary>
        public float ToFloat()
        {
            return vrfFloat.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a nullable float.
        /// </summary>
        public float? ToNullableFloat()
        {
            return vrfNullableFloat.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a double.
        /// </summary>
        public double ToDouble()
        {
            return vrfDouble.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a nullable double.
        /// </summary>
        public double? ToNullableDouble()
        {
            return vrfNullableDouble.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a decimal.
        /// </summary>
        public decimal ToDecimal()
        {
            return vrfDecimal.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a nullable decimal.
        /// </summary>
        public decimal? ToNullableDecimal()
        {
            return vrfNullableDecimal.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a bool.
        /// </summary>
        public bool ToBool()
        {
            return vrfBool.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a nullable bool.
        /// </summary>
        public bool? ToNullableBool()
        {
            return vrfNullableBool.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a character.
        /// </summary>
        public char ToChar()
        {
            return vrfChar.Create(this);
        }

        /// <summary>
        /// Returns the ResultList object as a nullable character.
        /// </summary>
        public char? ToNullableChar()
        {
            return vrfNullableChar.Create(this);
        }


        /// <summary>
        /// Converts the ResultList into a specific type of class contained within a IResultListClassFactory.
        /// </summary>
        /// <typeparam name="TClassType">The class type</typeparam>
        /// <typeparam name="TFactory">The IResultListClassFactory that returns the class type</typeparam>
        /// <returns>An instance of TClassType filled out with appropriate data from the ResultList</returns>
        public TClassType ToClass<TClassType, TFactory>() where TFactory : IResultListClassFactory<TClassType>, new()
        {
            // The new() constraint creates a fresh factory on every call, so no factory state
            // carries over from one conversion to the next.
            var classFactory = (IResultListClassFactory<TClassType>) new TFactory();
            if(classFactory == null)
            {
                throw new ArgumentException(DorroRio.Communication.Properties.Resources.Result_NoFactorySupplied);
            }
            // The factory receives this object itself. On a ResultList that is the whole list, not
            // its first piece.
            return classFactory.Create(this);
        }


        /// <summary>
        /// Converts the ResultList into a specific type of class by using a provided delegate.
        /// </summary>
        /// <typeparam name="TClassType">The class type</typeparam>
        /// <param name="CreateFunction">The delegate that creates the class that is returned.<para>Example: <code>resultList.ToClass((Func<ResultList, SampleClass>)SampleClass.Create)</code></para></param>
        /// <returns>An instance of TClassType filled out with appropriate data</returns>
        public TClassType ToClass<TClassType>(Func<Result, TClassType> CreateFunction)
        {
            // A null delegate raises ArgumentException rather than ArgumentNullException, so
            // handlers have to catch that type.
            if (CreateFunction == null)
            {
                throw new ArgumentException(DorroRio.Communication.Properties.Resources.Result_NoCreateFunction);
            }
            // Any exception thrown by the delegate reaches the caller unchanged.
            return CreateFunction(this);
        }
    }
}
