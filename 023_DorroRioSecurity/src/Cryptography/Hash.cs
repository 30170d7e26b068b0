using System;
using System.Security.Cryptography;

namespace DorroRio.Security.Cryptography
{
    /// <summary>
    /// Class Hash.
    /// </summary>
    public static class Hash
    {
        /// <summary>
        /// SHA1s the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>System.String.</returns>
        public static string SHA1(string value)
        {
            // Text is encoded as code page 1252 before hashing, so characters outside that code
            // page do not keep their identity and the hash differs from one taken over UTF-8 bytes
            // of the same text.
            return SHA1(EncodingHelper.GetEncoding(1252).GetBytes(value));
        }
        /// <summary>
        /// SHA1s the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>System.String.</returns>
        public static string SHA1(byte[] value)
        {
            byte[] hashBytes;
            // The provider is disposed right after one use, so no instance is shared between calls
            // or threads.
            using (var digest = new SHA1CryptoServiceProvider())
            {
                hashBytes = digest.ComputeHash(value);
            }
            // The digest is returned as Base64, so a 20-byte SHA-1 hash becomes a 28-character
            // string ending in one padding character.
            return Convert.ToBase64String(hashBytes);
        }
        /// <summary>
        /// SHA256s the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>System.String.</returns>
        public static string SHA256(string value)
        {
            return SHA256(EncodingHelper.GetEncoding(1252).GetBytes(value));
        }
        /// <summary>
        /// SHA256s the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>System.String.</returns>
        public static string SHA256(byte[] value)
        {
            byte[] hashBytes;
            using (var digest = new SHA256CryptoServiceProvider())
            {
                hashBytes = digest.ComputeHash(value);
            }
            // A 32-byte SHA-256 digest becomes a 44-character Base64 string.
            return Convert.ToBase64String(hashBytes);
        }
        /// <summary>
        /// SHA384s the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>System.String.</returns>
        public static string SHA384(string value)
        {
            return SHA384(EncodingHelper.GetEncoding(1252).GetBytes(value));
        }
        /// <summary>
        /// SHA384s the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>System.String.</returns>
        public static string SHA384(byte[] value)
        {
            byte[] hashBytes;
            using (var digest = new SHA384CryptoServiceProvider())
            {
                hashBytes = digest.ComputeHash(value);
            }
            // A 48-byte SHA-384 digest becomes exactly 64 Base64 characters with no padding.
            return Convert.ToBase64String(hashBytes);
        }
        /// <summary>
        /// SHA512s the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>System.String.</returns>
        public static string SHA512(string value)
        {
            return SHA512(EncodingHelper.GetEncoding(1252).GetBytes(value));
        }
        /// <summary>
        /// SHA512s the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>System.String.</returns>
        public static string SHA512(byte[] value)
        {
            byte[] hashBytes;
            using (var digest = new SHA512CryptoServiceProvider())
            {
                hashBytes = digest.ComputeHash(value);
            }
            // A 64-byte SHA-512 digest becomes an 88-character Base64 string.
            return Convert.ToBase64String(hashBytes);
        }
    }
}
