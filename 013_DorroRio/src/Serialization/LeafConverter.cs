/*
 * Converts the fixed set of leaf values (bool, the integer types, char, floating point, decimal,
 * DateTime and string) to and from bytes through a serialization or deserialization context, both
 * one value at a time and as whole arrays. Each encoder and decoder is held in a public static
 * readonly delegate field, and the Boxed methods pick the right one for an untyped value with a
 * switch on LeafType. The static constructor reflects over those public fields and, for every type
 * registered in _leafTypeToEnum, builds a LeafTypeSerializationInfo that pairs the type's four
 * delegate fields with closed generic methods of BinaryObjectSerializer. Single values are written
 * either as fixed-width BitConverter bytes or through NumberEncoder, while arrays of primitive
 * leaves are copied as one raw block; a reader must use the same per-type path as the writer or
 * the stream falls out of step.
 */
namespace DorroRio.Serialization
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Text;

	#region Serialization Delegates

	// Serialization
	internal static partial class LeafConverter
	{
		/// <summary>
		/// Represents a method that can serialize a value of type T
		/// </summary>
        /// <param name="value">The value</param>
        /// <param name="context">The current serialization context</param>
        /// <typeparam name="T">The type of object we are serializing</typeparam>
		public delegate void LeafSerializationDelegate<T>(T value, ObjectGraphSerializationContext context);
		/// <summary>
		/// Array delegates take an untyped Array so one signature covers every rank; T only makes
		/// the closed delegate type distinct per leaf, which is what the reflection lookup in the
		/// static constructor matches on. The provider argument is ignored by every array reader
		/// and writer here.
		/// </summary>
		public delegate void ArrayOfLeafSerializationDelegate<T>(Array array, ObjectGraphSerializationContext context, SerializerProvider provider);
	}
	#endregion

	#region Constant Defs
	// Constant definitions that declare the type of each leaf type.
	internal static partial class LeafConverter
	{
		/// <summary>
		/// These Type constants are the keys of _leafTypeToEnum and so also the keys of
		/// LeafTypeSerializationInfoMap; being of type Type, they never match the delegate-type
		/// search in GetLeafConverterFieldInfoForFieldWithType.
		/// </summary>
		public static readonly Type BoolType = typeof(bool);
		public static readonly Type ByteType = typeof(byte);
		public static readonly Type SignedByteType = typeof(sbyte);
		public static readonly Type CharType = typeof(char);
		public static readonly Type DateTimeType = typeof(DateTime);
		public static readonly Type DecimalType = typeof(decimal);
		public static readonly Type DoubleType = typeof(double);
		public static readonly Type FloatType = typeof(float);
		public static readonly Type IntType = typeof(int);
		public static readonly Type UnsignedIntType = typeof(uint);
		public static readonly Type LongType = typeof(long);
		public static readonly Type UnsignedLongType = typeof(ulong);
		public static readonly Type ShortType = typeof(short);
		public static readonly Type UnsignedShortType = typeof(ushort);
		public static readonly Type StringType = typeof(string);

		/// <summary>
		/// Single registry of leaf types: GetLeafTypeForType answers from it, and the static
		/// constructor builds one LeafTypeSerializationInfo per key. A type added here must also
		/// get a field of each of the four delegate kinds, or the field lookup returns null for it,
		/// and it needs a case in each Boxed switch. It is declared after the Type constants it
		/// reads, in the same part, so those are already set when it is initialized.
		/// </summary>
		private static readonly Dictionary<Type, LeafType> _leafTypeToEnum = new Dictionary<Type, LeafType>
		{
			{ BoolType, LeafType.Bool },
			{ ByteType, LeafType.Byte },
			{ SignedByteType, LeafType.SignedByte },
			{ CharType, LeafType.Char },
			{ DateTimeType, LeafType.DateTime },
			{ DecimalType, LeafType.Decimal },
			{ DoubleType, LeafType.Double },
			{ FloatType, LeafType.Float },
			{ IntType, LeafType.Int },
			{ UnsignedIntType, LeafType.UnsignedInt },
			{ LongType, LeafType.Long },
			{ UnsignedLongType, LeafType.UnsignedLong },
			{ ShortType, LeafType.Short },
			{ UnsignedShortType, LeafType.UnsignedShort },
			{ StringType, LeafType.String },
		};
	}
	#endregion

	#region Serialization Methods
	// Serialization
	internal static partial class LeafConverter
	{

		/// <summary>
		/// Each field's type is the delegate closed over exactly one leaf type, and only one field
		/// has each such type; the static constructor finds these by type, not by name, so that
		/// one-to-one pairing must hold.
		/// </summary>
		public static readonly LeafSerializationDelegate<bool> SerializeBool = WriteBool;
		public static readonly LeafSerializationDelegate<byte> SerializeByte = WriteByte;
		public static readonly LeafSerializationDelegate<sbyte> SerializeSignedByte = WriteSignedByte;
		public static readonly LeafSerializationDelegate<char> SerializeChar = WriteChar;
		public static readonly LeafSerializationDelegate<DateTime> SerializeDateTime = WriteDateTime;
		public static readonly LeafSerializationDelegate<decimal> SerializeDecimal = WriteDecimal;
		public static readonly LeafSerializationDelegate<double> SerializeDouble = WriteDouble;
		public static readonly LeafSerializationDelegate<float> SerializeFloat = WriteFloat;
		public static readonly LeafSerializationDelegate<int> SerializeInt = WriteInt;
		public static readonly LeafSerializationDelegate<uint> SerializeUnsignedInt = WriteUnsignedInt;
		public static readonly LeafSerializationDelegate<long> SerializeLong = WriteLong;
		public static readonly LeafSerializationDelegate<ulong> SerializeUnsignedLong = WriteUnsignedLong;
		public static readonly LeafSerializationDelegate<short> SerializeShort = WriteShort;
		public static readonly LeafSerializationDelegate<ushort> SerializeUnsignedShort = WriteUnsignedShort;
		public static readonly LeafSerializationDelegate<string> SerializeString = WriteString;

		/// <summary>
		/// BitConverter.GetBytes(bool) yields one byte, which ReadBool reads back with
		/// sizeof(bool).
		/// </summary>
		private static void WriteBool(bool value, ObjectGraphSerializationContext context)
		{
			context.WriteBody(BitConverter.GetBytes(value));
		}

		private static void WriteByte(byte value, ObjectGraphSerializationContext context)
		{
			context.WriteBody(new[] { value });
		}

		private static void WriteSignedByte(sbyte value, ObjectGraphSerializationContext context)
		{
			// The cast keeps the bit pattern, so -1 is stored as 255 and ReadSignedByte's cast
			// back yields -1 again.
			context.WriteBody(new[] { (byte)value });
		}

		private static void WriteChar(char value, ObjectGraphSerializationContext context)
		{
            // A char travels as its UTF-16 code unit through the ushort encoder, which is why
            // ReadChar decodes with ReadUnsignedShort and casts; the two must stay paired.
            WriteUnsignedShort(value, context);
		}

		/// <summary>
		/// Preserves all of the bits in the DateTime's DateTimeKind. Stores two pieces of information in the stream:
		/// the ticks (of the DateTime.UTC DatetimeKind) and the byte that represents the DatetimeKind
		/// </summary>
		private static void WriteDateTime(DateTime value, ObjectGraphSerializationContext context)
		{
			// ToBinary packs the ticks and the kind into one long, written as eight bytes in the
			// machine's byte order, which ReadDateTime reverses with DateTime.FromBinary.
			context.WriteBody(BitConverter.GetBytes(value.ToBinary()));
		}

		/// <summary>
		/// decimal.GetBits returns four ints; 4 ints times 4 bytes gives the 16 bytes written and
		/// read per decimal.
		/// </summary>
		private const int LengthOfIntArrayRepresentationOfDecimal = 4;
		private const int LengthOfByteArrayRepresentationOfDecimal = 16;
		private static void WriteDecimal(decimal value, ObjectGraphSerializationContext context)
		{
			var rawDecimalRepresentation = decimal.GetBits(value);
			var rawDecimalBytes = new byte[LengthOfByteArrayRepresentationOfDecimal];
			// Byte-wise copy of the four ints into the 16-byte buffer, in memory order, so
			// ReadDecimal can copy them straight back into an int[4].
			Buffer.BlockCopy(rawDecimalRepresentation, 0, rawDecimalBytes, 0, rawDecimalBytes.Length);
			context.WriteBody(rawDecimalBytes);
		}

		private static void WriteDouble(double value, ObjectGraphSerializationContext context)
		{
			// Fixed eight-byte copy of the IEEE bits; NaN and infinities round-trip unchanged.
			context.WriteBody(BitConverter.GetBytes(value));
		}

		private static void WriteFloat(float value, ObjectGraphSerializationContext context)
		{
			context.WriteBody(BitConverter.GetBytes(value));
		}

		private static void WriteInt(int value, ObjectGraphSerializationContext context)
		{
			// Single ints go through NumberEncoder rather than as four fixed bytes, whereas int
			// arrays are written as raw four-byte blocks by WriteIntArray, so the single and array
			// formats differ.
			NumberEncoder.WriteSignedVar(context.BodyStream, value);
		}

		private static void WriteUnsignedInt(uint value, ObjectGraphSerializationContext context)
		{
			// The uint is widened to long before encoding, so values above int.MaxValue stay
			// positive; ReadUnsignedInt must be used to read it back.
			NumberEncoder.WriteUnsignedVar(context.BodyStream, (long)value);
		}

		private static void WriteLong(long value, ObjectGraphSerializationContext context)
		{
			NumberEncoder.WriteSignedVar(context.BodyStream, value);
		}

		private static void WriteUnsignedLong(ulong value, ObjectGraphSerializationContext context)
		{
			NumberEncoder.WriteUnsignedVar(context.BodyStream, value);
		}

		private static void WriteShort(short value, ObjectGraphSerializationContext context)
		{
			// The short is widened implicitly to the same signed encoder used for int and long;
			// only ReadShort narrows it back.
			NumberEncoder.WriteSignedVar(context.BodyStream, value);
		}

		private static void WriteUnsignedShort(ushort value, ObjectGraphSerializationContext context)
		{
			// Widened to long exactly as for uint; WriteChar also arrives here.
			NumberEncoder.WriteUnsignedVar(context.BodyStream, (long)value);
		}
		/// <summary>
		/// Dispatches an untyped value to the typed writer chosen by leafType; value must already
		/// be boxed as exactly that type, since unboxing to another type (for example a boxed int
		/// as LeafType.Long) throws InvalidCastException.
		/// </summary>
		public static void SerializeBoxedLeaf(object value, LeafType leafType, ObjectGraphSerializationContext context)
		{
			switch (leafType)
			{
				case LeafType.Bool:
					SerializeBool((bool)value, context);
					break;
				case LeafType.Byte:
					SerializeByte((byte)value, context);
					break;
				case LeafType.SignedByte:
					SerializeSignedByte((sbyte)value, context);
					break;
				case LeafType.Char:
					SerializeChar((char)value, context);
					break;
				case LeafType.DateTime:
					SerializeDateTime((DateTime)value, context);
					break;
				case LeafType.Decimal:
					SerializeDecimal((decimal)value, context);
					break;
				case LeafType.Double:
					SerializeDouble((double)value, context);
					break;
				case LeafType.Float:
					SerializeFloat((float)value, context);
					break;
				case LeafType.Int:
					SerializeInt((int)value, context);
					break;
				case LeafType.UnsignedInt:
					SerializeUnsignedInt((uint)value, context);
					break;
				case LeafType.Long:
					SerializeLong((long)value, context);
					break;
				case LeafType.UnsignedLong:
					SerializeUnsignedLong((ulong)value, context);
					break;
				case LeafType.Short:
					SerializeShort((short)value, context);
					break;
				case LeafType.UnsignedShort:
					SerializeUnsignedShort((ushort)value, context);
					break;
				case LeafType.String:
					SerializeString((string)value, context);
					break;
				// LeafType.None and any value without a case end here, so only the registered leaf
				// types can be written this way.
				default:
					throw new ArgumentException("SerializeBoxedLeaf must be called with a leaf type.", "leafType");
			}
		}

		private static void WriteString(string value, ObjectGraphSerializationContext context)
		{
			// value must not be null: Encoding.UTF8.GetBytes throws ArgumentNullException for
			// null.
			var bytesInString = Encoding.UTF8.GetBytes(value);
			// The prefix is the UTF-8 byte count, not the char count: "héllo" has 5 chars but
			// writes length 6, then the 6 bytes, and ReadString reads exactly that many bytes
			// back.
			NumberEncoder.WriteUnsignedVar(context.BodyStream, (long)bytesInString.Length);
			context.WriteBody(bytesInString);
		}
	}
	#endregion

	#region DeSerialization Methods
	// De-Serialization
	internal static partial class LeafConverter
	{
		/// <summary>
		/// Represents a method that can deserialize a an object of type <see cref="T"/>.
		/// </summary>
        /// <param name="context">The current deserialization context</param>
        /// <typeparam name="T">The type of object we are about to deserialize</typeparam>
		public delegate T LeafDeserializationDelegate<T>(ObjectGraphDeserializationContext context);
		/// <summary>
		/// Readers fill an array the caller has already created with the right dimensions; they
		/// never allocate or resize it.
		/// </summary>
		public delegate void ArrayOfLeafDeserializationDelegate<T>(Array array, ObjectGraphDeserializationContext context, SerializerProvider provider);


		/// <summary>
		/// As with the writers, each field's closed delegate type is unique so the static
		/// constructor can find it by type.
		/// </summary>
		public static readonly LeafDeserializationDelegate<bool> DeserializeBool = ReadBool;
		public static readonly LeafDeserializationDelegate<byte> DeserializeByte = ReadByte;
		public static readonly LeafDeserializationDelegate<sbyte> DeserializeSignedByte = ReadSignedByte;
		public static readonly LeafDeserializationDelegate<char> DeserializeChar = ReadChar;
		public static readonly LeafDeserializationDelegate<DateTime> DeserializeDateTime = ReadDateTime;
		public static readonly LeafDeserializationDelegate<decimal> DeserializeDecimal = ReadDecimal;
		public static readonly LeafDeserializationDelegate<double> DeserializeDouble = ReadDouble;
		public static readonly LeafDeserializationDelegate<float> DeserializeFloat = ReadFloat;
		public static readonly LeafDeserializationDelegate<int> DeserializeInt = ReadInt;
		public static readonly LeafDeserializationDelegate<uint> DeserializeUnsignedInt = ReadUnsignedInt;
		public static readonly LeafDeserializationDelegate<long> DeserializeLong = ReadLong;
		public static readonly LeafDeserializationDelegate<ulong> DeserializeUnsignedLong = ReadUnsignedLong;
		public static readonly LeafDeserializationDelegate<short> DeserializeShort = ReadShort;
		public static readonly LeafDeserializationDelegate<ushort> DeserializeUnsignedShort = ReadUnsignedShort;
		public static readonly LeafDeserializationDelegate<string> DeserializeString = ReadString;

		private static bool ReadBool(ObjectGraphDeserializationContext context)
		{
			int size;
			// The out value is passed as the start index into the returned buffer, so the value is
			// read at that offset rather than at zero; every fixed-width reader below follows the
			// same pattern.
			var bytes = context.ReadBody(sizeof(bool), out size);
			return BitConverter.ToBoolean(bytes, size);
		}

		private static byte ReadByte(ObjectGraphDeserializationContext context)
		{
			// Returns a single byte taken from the body, matching the one-byte array WriteByte
			// writes.
			return context.ReadBody();
		}

		private static sbyte ReadSignedByte(ObjectGraphDeserializationContext context)
		{
			// Reverses WriteSignedByte's cast: 255 read back becomes -1.
			return (sbyte)context.ReadBody();
		}

		private static char ReadChar(ObjectGraphDeserializationContext context)
		{
			return (char)ReadUnsignedShort(context);
		}

		private static DateTime ReadDateTime(ObjectGraphDeserializationContext context)
		{
			int size;
			var dateTimeAsBytes = context.ReadBody(sizeof(long), out size);
			// Eight bytes read at the returned offset are turned back into the ticks-plus-kind
			// long produced by ToBinary.
			return DateTime.FromBinary(BitConverter.ToInt64(dateTimeAsBytes, size));
		}
	
		private static decimal ReadDecimal(ObjectGraphDeserializationContext context)
		{
			int size;
			// Reads the 16 bytes WriteDecimal wrote.
			var rawDecimalBytes = context.ReadBody(LengthOfByteArrayRepresentationOfDecimal, out size);
			var rawDecimalRepresentation = new int[LengthOfIntArrayRepresentationOfDecimal];
			// Copies from the returned offset into four ints, the layout that the decimal(int[])
			// constructor expects, the same layout that GetBits produced.
			Buffer.BlockCopy(rawDecimalBytes, size, rawDecimalRepresentation, 0, LengthOfByteArrayRepresentationOfDecimal);
			return new decimal(rawDecimalRepresentation);
		}

		private static double ReadDouble(ObjectGraphDeserializationContext context)
		{
			int size;
			var doubleAsBytes = context.ReadBody(sizeof(double), out size);
			return BitConverter.ToDouble(doubleAsBytes, size);
		}
		
		private static float ReadFloat(ObjectGraphDeserializationContext context)
		{
			int size;
			var floatAsBytes = context.ReadBody(sizeof(float), out size);
			// Four bytes for a float, matching BitConverter.GetBytes(float) in WriteFloat.
			return BitConverter.ToSingle(floatAsBytes, size);
		}
		
		private static int ReadInt(ObjectGraphDeserializationContext context)
		{
			// Each integer reader reads straight from context.Source through NumberEncoder and
			// must be the counterpart of the encoder the writer used for the same type.
			return NumberEncoder.ReadInt(context.Source);
		}

		private static uint ReadUnsignedInt(ObjectGraphDeserializationContext context)
		{
			return NumberEncoder.ReadUnsignedInt(context.Source);
		}

		private static long ReadLong(ObjectGraphDeserializationContext context)
		{
			return NumberEncoder.ReadLong(context.Source);
		}

		private static ulong ReadUnsignedLong(ObjectGraphDeserializationContext context)
		{
			return NumberEncoder.ReadUnsignedLong(context.Source);
		}

		private static short ReadShort(ObjectGraphDeserializationContext context)
		{
			return NumberEncoder.ReadShort(context.Source);
		}

		private static ushort ReadUnsignedShort(ObjectGraphDeserializationContext context)
		{
			return NumberEncoder.ReadUnsignedShort(context.Source);
		}
		/// <summary>
		/// Reads the value for the specified <see cref="LeafType"/> and returns it boxed as an object.
		/// </summary>
		/// <param name="leafType">Specifies the kind of leaf we're deserializing</param>
		/// <param name="context">The current deserialization context</param>
		/// <returns>The object that was deserialized</returns>
		public static object DeserializeBoxedLeaf(LeafType leafType, ObjectGraphDeserializationContext context)
		{
			// Typed readers return unboxed values; assigning them here boxes them as their own
			// exact type, so the caller can unbox with that type only.
			object returnVal = null;
			switch (leafType)
			{
				case LeafType.Bool:
					returnVal = DeserializeBool(context);
					break;
				case LeafType.Byte:
					returnVal = DeserializeByte(context);
					break;
				case LeafType.SignedByte:
					returnVal = DeserializeSignedByte(context);
					break;
				case LeafType.Char:
					returnVal = DeserializeChar(context);
					break;
				case LeafType.DateTime:
					returnVal = DeserializeDateTime(context);
					break;
				case LeafType.Decimal:
					returnVal = DeserializeDecimal(context);
					break;
				case LeafType.Double:
					returnVal = DeserializeDouble(context);
					break;
				case LeafType.Float:
					returnVal = DeserializeFloat(context);
					break;
				case LeafType.Int:
					returnVal = DeserializeInt(context);
					break;
				case LeafType.UnsignedInt:
					returnVal = DeserializeUnsignedInt(context);
					break;
				case LeafType.Long:
					returnVal = DeserializeLong(context);
					break;
				case LeafType.UnsignedLong:
					returnVal = DeserializeUnsignedLong(context);
					break;
				case LeafType.Short:
					returnVal = DeserializeShort(context);
					break;
				case LeafType.UnsignedShort:
					returnVal = DeserializeUnsignedShort(context);
					break;
				case LeafType.String:
					returnVal = DeserializeString(context);
					break;
				// LeafType.None and unlisted values throw, mirroring SerializeBoxedLeaf.
				default:
					throw new ArgumentException("DeserializeBoxedLeaf must be called with a leaf type.", "leafType");
			}

			return returnVal;

		}

		/// <summary>
		/// Reads a UTF-8 byte-count prefix followed by that many bytes, the inverse of WriteString.
		/// </summary>
		private static string ReadString(ObjectGraphDeserializationContext context)
		{
			var stringSize = NumberEncoder.ReadNonNegativeInt(context.Source);
			// A zero length means WriteString wrote no payload bytes, so ReadBody is skipped and
			// an empty string is returned.
			if(stringSize == 0)
			{
				return string.Copy(string.Empty);
			}

			int size;
			byte[] textBytes = context.ReadBody(stringSize, out size);
			// Decodes exactly stringSize bytes starting at the returned offset, so bytes in the
			// buffer beyond the string are not touched.
			return Encoding.UTF8.GetString(textBytes, size, stringSize);
		}
	}


	internal static partial class LeafConverter
	{
		/// <summary>
		/// Built once in the static constructor with one entry per key of _leafTypeToEnum, and only
		/// read afterwards, by GetLeafTypeSerializationInfo.
		/// </summary>
		private static readonly Dictionary<Type, LeafTypeSerializationInfo> LeafTypeSerializationInfoMap;
		/// <summary>
		/// Holds the reflected public static fields only while the static constructor runs; it is
		/// set to null at the end so the lookup refuses to run later.
		/// </summary>
		private static readonly FieldInfo[] _publicStaticFieldInfos;
		
		/// <summary>
		/// Runs after all static field initializers, so every delegate field is already assigned
		/// when it is reflected over. GetFields returns only the public static fields, which
		/// excludes the private dictionaries and the private Write and Read methods.
		/// </summary>
		static LeafConverter()
		{
			// For all leaf types used by the LeafConverter, we build a map from each type
			// to that type's serializer and deserializer
			_publicStaticFieldInfos = typeof(LeafConverter).GetFields(BindingFlags.Static | BindingFlags.Public);
			LeafTypeSerializationInfoMap = new Dictionary<Type, LeafTypeSerializationInfo>();
			// One BuildLeafTypeSerializationInfo per registered type; Dictionary.Add would throw
			// on a duplicate key, but the keys come from another dictionary so each appears once.
			foreach (var type in _leafTypeToEnum.Keys)
			{
				var serializerInfo = BuildLeafTypeSerializationInfo(type);
				LeafTypeSerializationInfoMap.Add(type, serializerInfo);
			}

			// We shouldn't try to build any more of these.
			_publicStaticFieldInfos = null;
		}

		/// <summary>
		/// Linear search for the first public static field whose declared type equals fieldType;
		/// returns null when none matches. Because each closed delegate type is held by exactly one
		/// field, first and only match are the same.
		/// </summary>
		private static FieldInfo GetLeafConverterFieldInfoForFieldWithType(Type fieldType)
		{
			// Guard that only lets this run during the static constructor, while the reflected
			// field list is still present.
			if (_publicStaticFieldInfos == null)
				throw new InvalidOperationException(
					"The static LeafConverter constructor has already been called; GetLeafConverterFieldInfoForType should not be called again.");

			FieldInfo returnVal = null;
			foreach (var fi in _publicStaticFieldInfos)
			{
				// Exact type equality: LeafSerializationDelegate<int> matches SerializeInt only,
				// not any field for another leaf type.
				if (fi.FieldType == fieldType)
				{
					returnVal = fi;
					break;
				}
			}

			return returnVal;
		}

		/// <summary>
		/// For one leaf type, gathers the reflected fields of its four delegates (single and array,
		/// write and read) and the four BinaryObjectSerializer methods closed over that type into
		/// one LeafTypeSerializationInfo.
		/// </summary>
		private static LeafTypeSerializationInfo BuildLeafTypeSerializationInfo(Type type)
		{
			// Rejects any type not in _leafTypeToEnum before any reflection work is done.
			if (GetLeafTypeForType(type) == LeafType.None)
			{
				throw new ArgumentException(string.Format("Type must be a leaf type. {0} is not", type));
			}

			// Delegate Types for serialization and de-serialization
			var serializeLeafDelegateType = typeof(LeafSerializationDelegate<>).MakeGenericType(type);
			// Closing each open generic delegate over the leaf type, for example
			// LeafDeserializationDelegate<int>, gives the exact field type to search for.
			var deserializeLeafDelegateType = typeof(LeafDeserializationDelegate<>).MakeGenericType(type);
			var serializeArrayOfLeavesDelegateType = typeof(ArrayOfLeafSerializationDelegate<>).MakeGenericType(type);
			var deserializeArrayOfLeavesDelegateType = typeof(ArrayOfLeafDeserializationDelegate<>).MakeGenericType(type);

			// Field Infos for the serialization and de-serialization delegate member variables.
			// Note that the static array gives the mapping from the serialization types to names
			// of static variables that point to methods for serializing those leaf types.
			var serializeLeafField = GetLeafConverterFieldInfoForFieldWithType(serializeLeafDelegateType);
			// Each of these lookups yields null if the class has no field of that delegate type,
			// so every registered leaf type needs all four fields declared.
			var deserializeLeafField = GetLeafConverterFieldInfoForFieldWithType(deserializeLeafDelegateType);
			var serializeArrayOfLeavesField = GetLeafConverterFieldInfoForFieldWithType(serializeArrayOfLeavesDelegateType);
			var deserializeArrayOfLeavesField = GetLeafConverterFieldInfoForFieldWithType(deserializeArrayOfLeavesDelegateType);

			// Methods to serialize leafs on the BinaryObjectSerializer
			var serializeLeafMethodInfo = typeof(BinaryObjectSerializer).GetMethod("SerializeLeafMember");
			// GetMethod by name must find exactly one public method with that name; it is a
			// generic method definition here, and MakeGenericMethod closes it over the leaf type,
			// for example SerializeLeafMember<int>.
			var serializeBinaryLeafMethodInfo = serializeLeafMethodInfo.MakeGenericMethod(type);

			// Method to deserialize leaves on the BinaryObjectSerializer
			var deserializeLeafMethodInfo = typeof(BinaryObjectSerializer).GetMethod("DeserializeLeafMember");
			// Closed over the same leaf type so the reading side matches the writing side found
			// above.
			var deserializeBinaryLeafMethodInfo = deserializeLeafMethodInfo.MakeGenericMethod(type);

			// Method to serialize an array of leaves on the BinaryObjectSerializer
			var serializeMultiDimensionalLeafArrayInfo = typeof(BinaryObjectSerializer).GetMethod("SerializeArrayOfLeaves");
			// The array method is closed over the element's leaf type, not over an array type.
			var serializeBinaryMultidimensionalLeafArrayInfo = serializeMultiDimensionalLeafArrayInfo.MakeGenericMethod(type);

			//Method to deserialize an array of leaves on the BinaryObjectSerializer
			
			var deserializeMultiDimensionalLeafArrayInfo = typeof(BinaryObjectSerializer).GetMethod("DeserializeArrayOfLeaves");
			// Counterpart of the array serializer, closed over the same leaf type.
			var deserializeBinaryMultidimensionalLeafArrayInfo = deserializeMultiDimensionalLeafArrayInfo.MakeGenericMethod(type);
			
			// The serialization and de-serialization methods for all types are stored in delegates on the LeafConverter class.
			// BuildLeafTypeSerializationInfo returns a structure with the method info for those delegates specifically for a
			// given leaf type.
			return new LeafTypeSerializationInfo(type, serializeLeafField, deserializeLeafField, serializeArrayOfLeavesField,
				deserializeArrayOfLeavesField, serializeBinaryLeafMethodInfo, deserializeBinaryLeafMethodInfo,
				serializeBinaryMultidimensionalLeafArrayInfo, deserializeBinaryMultidimensionalLeafArrayInfo);
		}

		/// <summary>
		/// Public entry for the prebuilt info; the leaf check gives a clear ArgumentException for
		/// non-leaf types instead of a KeyNotFoundException from the map. A null type makes the
		/// dictionary lookup throw ArgumentNullException.
		/// </summary>
		public static LeafTypeSerializationInfo GetLeafTypeSerializationInfo(Type type)
		{
			if (GetLeafTypeForType(type) == LeafType.None)
			{
				throw new ArgumentException(string.Format("Type must be a leaf type. {0} is not", type));
			}

			// Always present once the check passes, since the map and the check are both built
			// from _leafTypeToEnum.
			return LeafTypeSerializationInfoMap[type];
		}
	}

	// Static array serialization and deserialization methods
	internal static partial class LeafConverter
	{
		/// <summary>
		/// Array writers: primitive element types use a single raw block copy, while DateTime,
		/// decimal and string go element by element through their single-value writers.
		/// </summary>
		public static readonly ArrayOfLeafSerializationDelegate<bool> SerializeBoolArray = WriteBoolArray;
		public static readonly ArrayOfLeafSerializationDelegate<byte> SerializeByteArray = WriteByteArray;
		public static readonly ArrayOfLeafSerializationDelegate<sbyte> SerializeSignedByteArray = WriteSignedByteArray;
		public static readonly ArrayOfLeafSerializationDelegate<char> SerializeCharArray = WriteCharArray;
		public static readonly ArrayOfLeafSerializationDelegate<DateTime> SerializeDateTimeArray = WriteDateTimeArray;
		public static readonly ArrayOfLeafSerializationDelegate<decimal> SerializeDecimalArray = WriteDecimalArray;
		public static readonly ArrayOfLeafSerializationDelegate<double> SerializeDoubleArray = WriteDoubleArray;
		public static readonly ArrayOfLeafSerializationDelegate<float> SerializeFloatArray = WriteFloatArray;
		public static readonly ArrayOfLeafSerializationDelegate<int> SerializeIntArray = WriteIntArray;
		public static readonly ArrayOfLeafSerializationDelegate<uint> SerializeUnsignedIntArray = WriteUnsignedIntArray;
		public static readonly ArrayOfLeafSerializationDelegate<long> SerializeLongArray = WriteLongArray;
		public static readonly ArrayOfLeafSerializationDelegate<ulong> SerializeUnsignedLongArray = WriteUnsignedLongArray;
		public static readonly ArrayOfLeafSerializationDelegate<short> SerializeShortArray = WriteShortArray;
		public static readonly ArrayOfLeafSerializationDelegate<ushort> SerializeUnsignedShortArray = WriteUnsignedShortArray;
		public static readonly ArrayOfLeafSerializationDelegate<string> SerializeStringArray = WriteStringArray;

		/// <summary>
		/// Array readers mirror the writers one to one; each pair must use the same path, raw block
		/// or per element, for the same element type.
		/// </summary>
		public static readonly ArrayOfLeafDeserializationDelegate<bool> DeserializeBoolArray = ReadBoolArray;
		public static readonly ArrayOfLeafDeserializationDelegate<byte> DeserializeByteArray = ReadByteArray;
		public static readonly ArrayOfLeafDeserializationDelegate<sbyte> DeserializeSignedByteArray = ReadSignedByteArray;
		public static readonly ArrayOfLeafDeserializationDelegate<char> DeserializeCharArray = ReadCharArray;
		public static readonly ArrayOfLeafDeserializationDelegate<DateTime> DeserializeDateTimeArray = ReadDateTimeArray;
		public static readonly ArrayOfLeafDeserializationDelegate<decimal> DeserializeDecimalArray = ReadDecimalArray;
		public static readonly ArrayOfLeafDeserializationDelegate<double> DeserializeDoubleArray = ReadDoubleArray;
		public static readonly ArrayOfLeafDeserializationDelegate<float> DeserializeFloatArray = ReadFloatArray;
		public static readonly ArrayOfLeafDeserializationDelegate<int> DeserializeIntArray = ReadIntArray;
		public static readonly ArrayOfLeafDeserializationDelegate<uint> DeserializeUnsignedIntArray = ReadUnsignedIntArray;
		public static readonly ArrayOfLeafDeserializationDelegate<long> DeserializeLongArray = ReadLongArray;
		public static readonly ArrayOfLeafDeserializationDelegate<ulong> DeserializeUnsignedLongArray = ReadUnsignedLongArray;
		public static readonly ArrayOfLeafDeserializationDelegate<short> DeserializeShortArray = ReadShortArray;
		public static readonly ArrayOfLeafDeserializationDelegate<ushort> DeserializeUnsignedShortArray = ReadUnsignedShortArray;
		public static readonly ArrayOfLeafDeserializationDelegate<string> DeserializeStringArray = ReadStringArray;

		// Writes the raw bytes of every element in the array, regardless of its rank.
		private static void ConvertToByteArrayAndWrite(Array array, int sizeOfElement, ObjectGraphSerializationContext context)
		{
			if (array == null)
				throw new ArgumentNullException("array");
			if (context == null)
				throw new ArgumentNullException("context");

			// Length counts all elements across every dimension, so an int[2,3] gives 6 elements
			// and 6 times 4 = 24 bytes.
			var totalLength = array.Length;
			var buffer = new byte[totalLength * sizeOfElement];
			var totalBytesInArray = buffer.Length;
			// Buffer.BlockCopy accepts arrays of primitive types only and copies in memory order
			// whatever the rank, which is why DateTime, decimal and string arrays never come here.
			// The bytes are in machine byte order.
			Buffer.BlockCopy(array, 0, buffer, 0, totalBytesInArray);
			context.WriteBody(buffer);
		}

		/// <summary>
		/// Writes each element with the given single-value delegate through
		/// BinaryObjectSerializer.SerializeLeafMember, so element bytes match those of a standalone
		/// leaf member of that type.
		/// </summary>
		private static void WriteArrayUsingSerializeLeafMember<T>(Array array, LeafSerializationDelegate<T> serializeLeaf, ObjectGraphSerializationContext context)
		{
			if (array == null)
				throw new ArgumentNullException("array");
			if (context == null)
				throw new ArgumentNullException("context");

			// foreach over an Array visits every element of any rank, in row-major order for
			// multi-dimensional arrays (last index changing fastest); the reader must fill
			// elements in that same order.
			foreach (T entry in array)
			{
				BinaryObjectSerializer.SerializeLeafMember(entry, serializeLeaf, context);
			}
		}

		/// <summary>
		/// Fills an existing primitive array from one raw block; arrayToPopulate's size decides how
		/// many bytes are read, so it must be the same size as when it was written.
		/// </summary>
		private static void PopulateArrayFromByteArray(Array arrayToPopulate, int sizeOfElement, ObjectGraphDeserializationContext context)
		{
			// Same arithmetic as the writer: a long[3] reads 3 times 8 = 24 bytes.
			var bytesInArray = arrayToPopulate.Length * sizeOfElement;
			int size;
			var arrayContents = context.ReadBody(bytesInArray, out size);
			// Copies from the returned offset in the buffer into the array's memory in element
			// order.
			Buffer.BlockCopy(arrayContents, size, arrayToPopulate, 0, bytesInArray);
		}

		/// <summary>
		/// Reads one value per element with the given single-value delegate and stores each by
		/// index, since an untyped Array has no typed indexer.
		/// </summary>
		private static void PopulateArrayUsingDeserializeLeafMember<T>(Array arrayToPopulate, LeafDeserializationDelegate<T> deserializeLeaf,
			ObjectGraphDeserializationContext context)
		{
			// If it is a single-dimensional array, we can use the 'easy' way and just step through the values in the order they appear.
			// If it is multi-dimensional, we have to make sure we're populating the value in the right place in the multi-dimensional
			// array.
			var rank = arrayToPopulate.Rank;
			// Rank 1 can use a single integer index from 0 to Length - 1.
			if (rank == 1)
			{
				for (var i = 0; i < arrayToPopulate.Length; i++)
				{
					arrayToPopulate.SetValue(BinaryObjectSerializer.DeserializeLeafMember(deserializeLeaf, context), i);
				}
			}
			else
			{
				// indices is the current position in every dimension, starting at all zeros;
				// maximumIndexes holds each dimension's length as the bound.
				var indices = new int[rank];
				var maximumIndexes = new int[rank];

				for (var i = 0; i < rank; i++)
				{
					maximumIndexes[i] = arrayToPopulate.GetLength(i);
				}

				// The loop runs Length times, once per element in total, whatever the rank: a
				// [2,3] array gives six reads.
				for (var i = 0; i < arrayToPopulate.Length; i++)
				{
					arrayToPopulate.SetValue(BinaryObjectSerializer.DeserializeLeafMember(deserializeLeaf, context), indices);
					// Moves indices to the next position after each store; this order has to match
					// the foreach order WriteArrayUsingSerializeLeafMember used when writing.
					BinaryObjectSerializer.IncrementIndices(indices, maximumIndexes);
				}
			}
		}

		// WriteArray and ReadArray methods for serialization/de-serialization delegates
		private static void WriteBoolArray(System.Array array, ObjectGraphSerializationContext context, SerializerProvider _)
		{
			// bool is one byte in this copy, so a bool[10] becomes 10 bytes.
			ConvertToByteArrayAndWrite(array, sizeof(bool), context);
		}

		private static void ReadBoolArray(System.Array array, ObjectGraphDeserializationContext context, SerializerProvider _)
		{
			PopulateArrayFromByteArray(array, sizeof(bool), context);
		}

		private static void WriteByteArray(System.Array array, ObjectGraphSerializationContext context, SerializerProvider _)
		{
			ConvertToByteArrayAndWrite(array, sizeof(byte), context);
		}

		private static void ReadByteArray(System.Array array, ObjectGraphDeserializationContext context, SerializerProvider _)
		{
			PopulateArrayFromByteArray(array, sizeof(byte), context);
		}

		private static void WriteSignedByteArray(System.Array array, ObjectGraphSerializationContext context, SerializerProvider _)
		{
			ConvertToByteArrayAndWrite(array, sizeof(sbyte), context);
		}

		private static void ReadSignedByteArray(System.Array array, ObjectGraphDeserializationContext context, SerializerProvider _)
		{
			PopulateArrayFromByteArray(array, sizeof(sbyte), context);
		}

		private static void WriteCharArray(System.Array array, ObjectGraphSerializationContext context, SerializerProvider _)
		{
			// Raw copy writes each char as two UTF-16 bytes, unlike single chars, which go through
			// the ushort encoder.
			ConvertToByteArrayAndWrite(array, sizeof(char), context);
		}

		private static void ReadCharArray(System.Array array, ObjectGraphDeserializationContext context, SerializerProvider _)
		{
			PopulateArrayFromByteArray(array, sizeof(char), context);
		}

		private static void WriteDateTimeArray(System.Array array, ObjectGraphSerializationContext context, SerializerProvider _)
		{
			// DateTime is not a primitive type, so Buffer.BlockCopy cannot copy it; each element
			// goes through WriteDateTime as eight bytes.
			WriteArrayUsingSerializeLeafMember(array, SerializeDateTime, context);
		}

		private static void ReadDateTimeArray(System.Array array, ObjectGraphDeserializationContext context, SerializerProvider _)
		{
			PopulateArrayUsingDeserializeLeafMember(array, DeserializeDateTime, context);
		}

		private static void WriteDecimalArray(System.Array array, ObjectGraphSerializationContext context, SerializerProvider _)
		{
			// decimal is not primitive for Buffer.BlockCopy either, so each element goes through
			// WriteDecimal as 16 bytes.
			WriteArrayUsingSerializeLeafMember(array, SerializeDecimal, context);
		}

		private static void ReadDecimalArray(System.Array array, ObjectGraphDeserializationContext context, SerializerProvider _)
		{
			PopulateArrayUsingDeserializeLeafMember(array, DeserializeDecimal, context);
		}

		private static void WriteDoubleArray(System.Array array, ObjectGraphSerializationContext context, SerializerProvider _)
		{
			ConvertToByteArrayAndWrite(array, sizeof(double), context);
		}

		private static void ReadDoubleArray(System.Array array, ObjectGraphDeserializationContext context, SerializerProvider _)
		{
			PopulateArrayFromByteArray(array, sizeof(double), context);
		}

		private static void WriteFloatArray(System.Array array, ObjectGraphSerializationContext context, SerializerProvider _)
		{
			ConvertToByteArrayAndWrite(array, sizeof(float), context);
		}

		private static void ReadFloatArray(System.Array array, ObjectGraphDeserializationContext context, SerializerProvider _)
		{
			PopulateArrayFromByteArray(array, sizeof(float), context);
		}

		private static void WriteIntArray(System.Array array, ObjectGraphSerializationContext context, SerializerProvider _)
		{
			// Raw four-byte copies per int, not the NumberEncoder path single ints take, so an
			// int[] costs exactly 4 bytes per element.
			ConvertToByteArrayAndWrite(array, sizeof(int), context);
		}

		private static void ReadIntArray(System.Array array, ObjectGraphDeserializationContext context, SerializerProvider _)
		{
			PopulateArrayFromByteArray(array, sizeof(int), context);
		}

		private static void WriteUnsignedIntArray(System.Array array, ObjectGraphSerializationContext context, SerializerProvider _)
		{
			ConvertToByteArrayAndWrite(array, sizeof(uint), context);
		}

		private static void ReadUnsignedIntArray(System.Array array, ObjectGraphDeserializationContext context, SerializerProvider _)
		{
			PopulateArrayFromByteArray(array, sizeof(uint), context);
		}

		private static void WriteLongArray(System.Array array, ObjectGraphSerializationContext context, SerializerProvider _)
		{
			ConvertToByteArrayAndWrite(array, sizeof(long), context);
		}

		private static void ReadLongArray(System.Array array, ObjectGraphDeserializationContext context, SerializerProvider _)
		{
			PopulateArrayFromByteArray(array, sizeof(long), context);
		}

		private static void WriteUnsignedLongArray(System.Array array, ObjectGraphSerializationContext context, SerializerProvider _)
		{
			ConvertToByteArrayAndWrite(array, sizeof(ulong), context);
		}

		private static void ReadUnsignedLongArray(System.Array array, ObjectGraphDeserializationContext context, SerializerProvider _)
		{
			PopulateArrayFromByteArray(array, sizeof(ulong), context);
		}

		private static void WriteShortArray(System.Array array, ObjectGraphSerializationContext context, SerializerProvider _)
		{
			ConvertToByteArrayAndWrite(array, sizeof(short), context);
		}

		private static void ReadShortArray(System.Array array, ObjectGraphDeserializationContext context, SerializerProvider _)
		{
			PopulateArrayFromByteArray(array, sizeof(short), context);
		}

		private static void WriteUnsignedShortArray(System.Array array, ObjectGraphSerializationContext context, SerializerProvider _)
		{
			ConvertToByteArrayAndWrite(array, sizeof(ushort), context);
		}

		private static void ReadUnsignedShortArray(System.Array array, ObjectGraphDeserializationContext context, SerializerProvider _)
		{
			PopulateArrayFromByteArray(array, sizeof(ushort), context);
		}

		private static void WriteStringArray(System.Array array, ObjectGraphSerializationContext context, SerializerProvider _)
		{
			// Each element carries its own UTF-8 length prefix via WriteString; an array holding
			// null entries fails there.
			WriteArrayUsingSerializeLeafMember(array, SerializeString, context);
		}

		private static void ReadStringArray(System.Array array, ObjectGraphDeserializationContext context, SerializerProvider _)
		{
			// Reads back one length-prefixed string per element in the same order they were
			// written.
			PopulateArrayUsingDeserializeLeafMember(array, DeserializeString, context);
		}
		
		/// <summary>
		/// Returns a reference to the array serialization code for a given leaf type as an
		/// <see cref="BinaryObjectSerializer.ArraySerializationDelegate"/>, selected quickly by using a switch statement.
		/// </summary>
		/// <param name="finalElementType">The type of the element whose array-to-bytes code we want a reference to</param>
		/// <returns>A delegate that can be called to serialize an array of the specified type</returns>
		public static BinaryObjectSerializer.ArraySerializationDelegate GetBoxedArrayOfLeavesSerializer(LeafType finalElementType)
		{
			// The typed array writers are assigned through method-group conversion; their (Array,
			// context, provider) signatures must fit
			// BinaryObjectSerializer.ArraySerializationDelegate for this to compile.
			BinaryObjectSerializer.ArraySerializationDelegate returnVal = null;
			
			// Same case set as SerializeBoxedLeaf; a leaf type added to the registry needs a case
			// here too.
			switch (finalElementType)
			{
				case LeafType.Bool:
					returnVal = WriteBoolArray;
					break;
				case LeafType.Byte:
					returnVal = WriteByteArray;
					break;
				case LeafType.SignedByte:
					returnVal = WriteSignedByteArray;
					break;
				case LeafType.Char:
					returnVal = WriteCharArray;
					break;
				case LeafType.DateTime:
					returnVal = WriteDateTimeArray;
					break;
				case LeafType.Decimal:
					returnVal = WriteDecimalArray;
					break;
				case LeafType.Double:
					returnVal = WriteDoubleArray;
					break;
				case LeafType.Float:
					returnVal = WriteFloatArray;
					break;
				case LeafType.Int:
					returnVal = WriteIntArray;
					break;
				case LeafType.UnsignedInt:
					returnVal = WriteUnsignedIntArray;
					break;
				case LeafType.Long:
					returnVal = WriteLongArray;
					break;
				case LeafType.UnsignedLong:
					returnVal = WriteUnsignedLongArray;
					break;
				case LeafType.Short:
					returnVal = WriteShortArray;
					break;
				case LeafType.UnsignedShort:
					returnVal = WriteUnsignedShortArray;
					break;
				case LeafType.String:
					returnVal = WriteStringArray;
					break;
				// LeafType.None has no array writer and ends here.
				default:
					throw new ArgumentException("GetBoxedArrayOfLeavesSerializer must be called with a leaf type.", "finalElementType");
			}
			return returnVal;
		}

		/// <summary>
		/// Returns a reference to the array deserialization code for a given leaf type as an
		/// <see cref="BinaryObjectSerializer.ArrayDeserializationDelegate"/>, selected quickly by using a switch statement.
		/// </summary>
		/// <param name="finalElementType">The type of the element whose bytes-to-array code we want a reference to</param>
		/// <returns>A delegate that can be called to deserialize an array of the specified type</returns>
		public static BinaryObjectSerializer.ArrayDeserializationDelegate GetBoxedArrayOfLeavesDeserializer(LeafType finalElementType)
		{
			// Mirror of GetBoxedArrayOfLeavesSerializer; each case must return the reader paired
			// with the writer chosen there for the same leaf type.
			BinaryObjectSerializer.ArrayDeserializationDelegate returnVal = null;

			switch (finalElementType)
			{
				case LeafType.Bool:
					returnVal = ReadBoolArray;
					break;
				case LeafType.Byte:
					returnVal = ReadByteArray;
					break;
				case LeafType.SignedByte:
					returnVal = ReadSignedByteArray;
					break;
				case LeafType.Char:
					returnVal = ReadCharArray;
					break;
				case LeafType.DateTime:
					returnVal = ReadDateTimeArray;
					break;
				case LeafType.Decimal:
					returnVal = ReadDecimalArray;
					break;
				case LeafType.Double:
					returnVal = ReadDoubleArray;
					break;
				case LeafType.Float:
					returnVal = ReadFloatArray;
					break;
				case LeafType.Int:
					returnVal = ReadIntArray;
					break;
				case LeafType.UnsignedInt:
					returnVal = ReadUnsignedIntArray;
					break;
				case LeafType.Long:
					returnVal = ReadLongArray;
					break;
				case LeafType.UnsignedLong:
					returnVal = ReadUnsignedLongArray;
					break;
				case LeafType.Short:
					returnVal = ReadShortArray;
					break;
				case LeafType.UnsignedShort:
					returnVal = ReadUnsignedShortArray;
					break;
				case LeafType.String:
					returnVal = ReadStringArray;
					break;
				// LeafType.None and unlisted values throw, as in the serializer lookup.
				default:
					throw new ArgumentException("GetBoxedArrayOfLeavesDeserializer must be called with a leaf type.", "finalElementType");
			}

			return returnVal;
		}
	}

	#endregion

	// Utility methods
	internal static partial class LeafConverter
	{
		/// <summary>
		/// Maps a CLR type to its LeafType by exact key, so a non-leaf type such as a nullable int
		/// or an enum gets LeafType.None instead of an exception.
		/// </summary>
		public static LeafType GetLeafTypeForType(Type type)
		{
			LeafType returnType;
			// TryGetValue leaves returnType at default when the type is missing, so it is set
			// explicitly to LeafType.None; a null type makes TryGetValue throw
			// ArgumentNullException.
			if (!_leafTypeToEnum.TryGetValue(type, out returnType))
				returnType = LeafType.None;
			return returnType;
		}

	}
}
