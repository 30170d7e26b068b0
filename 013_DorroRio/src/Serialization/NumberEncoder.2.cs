/*
 * Writes integers as base-128 variable-length bytes and reads them back. Signed values first pass
 * through zigzag mapping so small negative numbers stay short. Each byte carries seven value bits,
 * lowest group first, and a high bit that is set while more bytes follow. Reads cap the byte count
 * per width and throw if the last allowed byte still has its high bit set.
 */
using System;
using System.IO;

namespace DorroRio.Serialization
{
	public static class NumberEncoder
	{
		/// <summary>
		/// Groups of seven bits needed per width: ceil(64/7) = 10, ceil(32/7) = 5, ceil(16/7) = 3.
		/// </summary>
		private const int MaxBytesForULong = 10;
		private const int MaxBytesForUInt = 5;
		private const int MaxBytesForUShort = 3;

		public static void WriteSignedVar(Stream stream, Int64 value)
		{
			UInt64 zigzagEncodedNumber = ZigZagEncode(value);
			VariableLengthEncodeToStream(stream, zigzagEncodedNumber);
		}

		public static void WriteUnsignedVar(Stream stream, UInt64 value)
		{
			VariableLengthEncodeToStream(stream, value);
		}

		/// <summary>
		/// A negative value is reinterpreted in two's complement, so -1 becomes UInt64.MaxValue and
		/// takes all 10 bytes.
		/// </summary>
		public static void WriteUnsignedVar(Stream stream, Int64 value)
		{
			VariableLengthEncodeToStream(stream, (UInt64)value);
		}

		public static Int64 ReadLong(Stream stream)
		{
			UInt64 u = VariableLengthDecode(stream, MaxBytesForULong);
			return ZigZagDecode(u);
		}

		public static Int32 ReadInt(Stream stream)
		{
			UInt32 u = (UInt32)VariableLengthDecode(stream, MaxBytesForUInt);
			return ZigZagDecode(u);
		}

		public static int ReadNonNegativeInt(Stream stream)
		{
			return (int)ReadUnsignedInt(stream);
		}

		public static Int16 ReadShort(Stream stream)
		{
			UInt16 u = (UInt16)VariableLengthDecode(stream, MaxBytesForUShort);
			return ZigZagDecode(u);
		}

		internal static UInt32 ReadUnsignedInt(Stream stream)
		{
			return (UInt32)VariableLengthDecode(stream, MaxBytesForUInt);
		}

		internal static UInt16 ReadUnsignedShort(Stream stream)
		{
			return (UInt16)VariableLengthDecode(stream, MaxBytesForUShort);
		}

		internal static UInt64 ReadUnsignedLong(Stream stream)
		{
			return VariableLengthDecode(stream, MaxBytesForULong);
		}

		private static UInt64 ZigZagEncode(Int64 value)
		{
			// The arithmetic shift by 63 gives all ones for negatives and zero otherwise; 1 maps
			// to 2, -1 to 1, -3 to 5.
			return (UInt64)((value << 1) ^ (value >> 63));
		}

		private static Int64 ZigZagDecode(UInt64 value)
		{
			// The low bit times all ones forms a mask, so 5 decodes to 2 ^ ~0 = -3 and 4 decodes
			// to 2.
			return (Int64)((value >> 1) ^ ((value & 1) * UInt64.MaxValue));
		}

		private static Int32 ZigZagDecode(UInt32 value)
		{
			return (Int32)((value >> 1) ^ ((value & 1) * UInt64.MaxValue));
		}

		private static Int16 ZigZagDecode(UInt16 value)
		{
			return (Int16)((value >> 1) ^ ((value & 1) * -1));
		}

		private static void VariableLengthEncodeToStream(Stream stream, UInt64 n)
		{
			const byte continueFlagMask = 0x80;
			const byte valueDataMask = 0x7F;
			// Example: 300 is written as 0xAC (low group 44 plus the continue flag) then 0x02; 0
			// is a single 0x00 byte.
			byte curByteToWrite = (byte)(n & valueDataMask);
			n >>= 7;
			while(n > 0)
			{
				stream.WriteByte((byte)(curByteToWrite | continueFlagMask));
				curByteToWrite = (byte)(n & valueDataMask);
				n >>= 7;
			}
			stream.WriteByte((byte)curByteToWrite);
		}

        private static UInt64 VariableLengthDecode(Stream stream, int maxBytesToRead)
        {
			int bytesRead = 0;
            UInt64 value = 0;

            byte curByteToWrite;
            do
            {
                curByteToWrite = (byte)stream.ReadByte();
                // Each group is shifted by seven times its position: 0xAC 0x02 gives 44 + (2 << 7)
                // = 300.
                value |= (curByteToWrite & 0x7FUL) << 7 * bytesRead;
                bytesRead++;
            } while (curByteToWrite >> 7 == 1 && bytesRead < maxBytesToRead);

            if (curByteToWrite >> 7 == 1 && bytesRead == maxBytesToRead)
            {
				throw new InvalidOperationException("The variable-length encoded number did not end in the expected number of bytes.");
            }

            return value;
        }
    }
}
