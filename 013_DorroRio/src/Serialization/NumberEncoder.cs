using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace DorroRio.Serialization
{
    /// <summary>
    /// Base-128 variable-length integers: seven value bits per byte, low bits first, high bit set
    /// when another byte follows. Signed values are ZigZag-mapped first so small negatives stay
    /// short.
    /// </summary>
    public static class NumberEncoder
    {
        /// <summary>
        /// Each cap is the fewest 7-bit groups covering the type: 10×7=70≥64, 5×7=35≥32, 3×7=21≥16.
        /// </summary>
        private const int MaxBytesForULong = 10;
        private const int MaxBytesForUInt = 5;
        private const int MaxBytesForUShort = 3;

        public static void WriteSignedVar(Stream stream, long value)
        {
            var encoded = ZigZagEncode(value);
            VariableLengthEncodeToStream(stream, encoded);
        }

        [CLSCompliant(false)]
        public static void WriteUnsignedVar(Stream stream, ulong value)
        {
            VariableLengthEncodeToStream(stream, value);
        }

        /// <summary>
        /// The long is reinterpreted, not ZigZag-mapped, so a negative value encodes as ten bytes
        /// and must be read back with an unsigned reader.
        /// </summary>
        public static void WriteUnsignedVar(Stream stream, long value)
        {
            VariableLengthEncodeToStream(stream, (ulong)value);
        }

        public static long ReadLong(Stream stream)
        {
            // read a variable length integer
            var value = VariableLengthDecode(stream, MaxBytesForULong);

            // and decode it with ZigZag encoding
            return ZigZagDecode(value);
        }

        public static int ReadInt(Stream stream)
        {
            // read a variable length integer
            var value = VariableLengthDecode(stream, MaxBytesForUInt);

            // and decode it with ZigZag encoding
            return ZigZagDecode((uint)value);
        }

        public static int ReadNonNegativeInt(Stream stream)
        {
            // No ZigZag step here. A decoded value above int.MaxValue turns negative on the cast,
            // so callers must check the sign.
            return (int)VariableLengthDecode(stream, MaxBytesForUInt);
        }

        public static short ReadShort(Stream stream)
        {
            // read a variable length integer
            var value = VariableLengthDecode(stream, MaxBytesForUShort);

            // and decode it with ZigZag encoding
            return ZigZagDecode((ushort)value);
        }

        internal static uint ReadUnsignedInt(Stream stream)
        {
            return (uint)VariableLengthDecode(stream, MaxBytesForUInt);
        }

        internal static ushort ReadUnsignedShort(Stream stream)
        {
            return (ushort)VariableLengthDecode(stream, MaxBytesForUShort);
        }

        internal static ulong ReadUnsignedLong(Stream stream)
        {
            return VariableLengthDecode(stream, MaxBytesForULong);
        }

        /// <summary>
        /// Example: 0→0, -1→1, 1→2, -2→3. The arithmetic shift by 63 yields all ones for negatives
        /// and zero otherwise.
        /// </summary>
        private static ulong ZigZagEncode(long value)
        {
            // if n is positive then 2*n, if n is negative 2*-n-1
            return (ulong)((value << 1) ^ (value >> 63));
        }

        private static long ZigZagDecode(ulong value)
        {
            return ((long)(value >> 1)) ^ ((long)(value & 1) * -1);
        }

        private static int ZigZagDecode(uint value)
        {
            return (int)((value >> 1) ^ ((value & 1) * -1));
        }

        private static short ZigZagDecode(ushort value)
        {
            return (short)((value >> 1) ^ ((value & 1) * -1));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static void VariableLengthEncodeToStream(Stream stream, ulong n)
        {
            // need to encode in chunks of 7 bits because 1 bit is reserved for our own variable state machine
            while (n >= 128)
            {
                // Example: 300 writes 0xAC (its low seven bits, 44, plus the continuation bit),
                // then 0x02.
                stream.WriteByte((byte)(n | 128));
                n >>= 7;
            }

            stream.WriteByte((byte)n);
        }

        private static ulong VariableLengthDecode(Stream stream, int maxBytesToRead)
        {
            // if the first state bit is not set we don't get a next byte, so just return
            var read = stream.ReadByte();
            if (read < 0)
            {
                throw new EndOfStreamException();
            }

            var b = (ulong)read;
            var value = b;
            if (value < 128)
            {
                return value;
            }

            // the last bit is the first state bit, strip that out
            value &= 127;

            // otherwise process the rest of the number until we find a terminator
            var shift = 7;
            var bytesRead = 1;
            // Stops after maxBytesToRead bytes even if the continuation bit is still set, so an
            // over-long number never consumes more than the type's cap.
            do
            {
                // go grab a byte
                read = stream.ReadByte();
                if (read < 0)
                {
                    throw new EndOfStreamException();
                }

                b = (ulong)read;

                // strip out the first state bit, shift the bits the according value and add to our number
                value |= (b & 127) << shift;
                shift += 7;
                bytesRead++;
            }
            while (b >= 128 && bytesRead < maxBytesToRead);

            return value;
        }
    }
}
