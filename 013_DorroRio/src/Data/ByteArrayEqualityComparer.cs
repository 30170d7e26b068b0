namespace DorroRio.Data
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Equality comparer class for byte arrays
    /// </summary>
    [Serializable]
    internal class ByteArrayEqualityComparer : IEqualityComparer<byte[]>
    {
        /// <summary>
        /// Determines whether the specified object instances are considered equal.
        /// </summary>
        /// <param name="x">The first object to compare.</param>
        /// <param name="y">The second object to compare.</param>
        /// <returns>
        /// true if the specified objects are equal; otherwise, false.
        /// </returns>
        public bool Equals(byte[]? x, byte[]? y)
        {
            // Two nulls are equal, and a null never equals an array. This matches GetHashCode
            // returning 0 for null.
            if (x == null || y == null)
            {
                return x == y;
            }

            if (x.Length != y.Length)
            {
                return false;
            }

            // Content comparison makes two separate arrays with the same bytes one key.
            for (int i = 0; i < x.Length; ++i)
            {
                if (x[i] != y[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The hash is computed with a shift-add-xor algorithm over all bytes.
        /// </summary>
        /// <param name="bytes">byte array needed to compute the hashcode.</param>
        /// <returns>hashcode of the given byte array</returns>
        public int GetHashCode(byte[]? bytes)
        {
            int hashcode = 0x0;
            if (bytes == null)
            {
                return hashcode;
            }
            for (int byteIndex = 0; byteIndex < bytes.Length; byteIndex++)
            {
                // + binds tighter than ^, so each step computes hashcode * 33 ^ byte. For bytes
                // {1, 2}: 0 becomes 1, then 33 ^ 2 = 35. Overflow wraps unless checked arithmetic
                // is enabled.
                hashcode = (hashcode << 5) + hashcode ^ bytes[byteIndex];
            }

            return hashcode;
        }
    }
}
