using System.IO;

namespace DorroRio.Serialization
{
    /// <summary>
    /// Stream helpers of the binary serializer.
    /// </summary>
    internal static class Utils
    {
        /// <summary>
        /// Writes a 32-bit integer in 4 bytes, least significant first.
        /// </summary>
        internal static void WriteInt(Stream stream, int value)
        {
            stream.WriteByte((byte)value);
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)(value >> 16));
            stream.WriteByte((byte)(value >> 24));
        }

        /// <summary>
        /// Reads an integer written by <see cref="WriteInt"/>.
        /// </summary>
        internal static int ReadInt(Stream stream)
        {
            var bytes = new byte[4];
            var read = 0;
            while (read < 4)
            {
                var n = stream.Read(bytes, read, 4 - read);
                if (n == 0)
                {
                    throw new EndOfStreamException();
                }

                read += n;
            }

            return bytes[0] | (bytes[1] << 8) | (bytes[2] << 16) | (bytes[3] << 24);
        }
    }
}
