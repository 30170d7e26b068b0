using System;
using System.Security.Cryptography;
using System.Text;
using System.Linq;

namespace DorroRio.Security
{
    /// <summary>
    /// Generates time-based one time password (TOTP). Used as an additional multi-factor authentication method. 
    /// See http://code.google.com/p/google-authenticator/wiki/AndroidCPAlgorithm
    /// </summary>
    public static class TotpProvider
    {
        /// <summary>
        /// A 32-character key over this 32-letter alphabet carries 5 bits per character, 160 bits
        /// in all, which Base32Encode turns into 20 bytes.
        /// </summary>
        public const int SecretKeyLength = 32;
        public static readonly string AllowedCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

        public static string GenerateSecretKey()
        {
            var token = GetToken(SecretKeyLength);
            var secret = new StringBuilder(SecretKeyLength);

            foreach (var t in token)
            {
                // 256 is a multiple of 32, so taking each random byte mod 32 makes every character
                // equally likely.
                secret.Append(AllowedCharacters[t % AllowedCharacters.Length]);
            }

            return secret.ToString();
        }

        private static byte[] GetToken(int size = 128)
        {
            var data = new byte[size];

            using (var rng = new RNGCryptoServiceProvider())
                rng.GetBytes(data);

            return data;
        }

        /// <summary>
        /// Generates a time index value based on the specified date/time 
        /// and the intervals between changes to the password, in seconds.
        /// </summary>
        /// <remarks>
        /// The time index, sometimes known as a counter, is a sequentially
        /// increasing number that serves as a one way increasing value representing
        /// the number of intervals since the Unix epoch.
        /// </remarks>
        /// <param name="datetime"></param>
        /// <param name="intervalSeconds">The standard is 30 seconds, it is unlikely you should change this.</param>
        /// <returns></returns>
        public static long GetInterval(DateTime datetime, int intervalSeconds)
        {
            // A value of Unspecified kind is treated as local time. For example, 90 seconds after
            // the epoch with a 30-second interval gives index 3. An interval of 0 throws
            // DivideByZeroException.
            var secondsSinceEpoch = (long)(datetime.ToUniversalTime() - new DateTime(1970, 01, 01, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            return secondsSinceEpoch / intervalSeconds;
        }

        /// <summary>
        /// Given a time index and a secret key, generate a TOTP.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="timeIndex"></param>
        /// <returns></returns>
        public static string GenerateTotp(string key, long timeIndex)
        {
            // The counter is hashed as 8 big-endian bytes on every platform, so the code matches
            // other implementations of the same algorithm.
            var timeBytes = BitConverter.GetBytes(timeIndex);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(timeBytes);
            }

            var decodedKey = Base32Encode(key);
            byte[] hash;
            using (var hasher = new HMACSHA1(decodedKey))
            {
                hash = hasher.ComputeHash(timeBytes);
            }

            // The offset is 0 to 15, so the read below reaches at most hash[18] of the 20-byte
            // SHA-1 result.
            var offset = hash[hash.Length - 1] & 0xf;
            // Masking with 0x7f clears the sign bit, so the value is never negative and the modulo
            // below gives 0 to 999999.
            var binary = ((hash[offset] & 0x7f) << 24) | ((hash[offset + 1] & 0xff) << 16) | ((hash[offset + 2] & 0xff) << 8) | (hash[offset + 3] & 0xff);
            var otp = binary % 1000000; // 1E6 fixed length of 6 resulting in paddgin at fornt with 0.
            // Leading zeros are kept, so 42 becomes "000042".
            return otp.ToString("D6");
        }

        /// <summary>
        /// Given a base32 encoded string (the secret key), decode it into its bytes.
        /// This encoding is common for cryptographic password/secret generation.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static byte[] Base32Encode(string input)
        {
            // Input is upper-cased first, so lowercase keys decode the same. Bits left over past
            // the last full byte are dropped: 32 characters give 160 bits and 20 bytes, while 13
            // characters give 65 bits and 8 bytes.
            if (string.IsNullOrWhiteSpace(input))
            {
                throw new ArgumentNullException(input);
            }

            // Break into chunks of 5.  Get value based on index in each chunk.  Cast as 
            // string, add to a binary string.
            var bits = input.ToUpper().ToCharArray()
                .Select(c => Convert.ToString(AllowedCharacters.IndexOf(c), 2).PadLeft(5, '0'))
                .Aggregate((a, b) => a + b);

            // Take bits in 8 bit byte sized chunks, that is the value we want.
            return Enumerable.Range(0, bits.Length / 8).Select(i => Convert.ToByte(bits.Substring(i * 8, 8), 2)).ToArray();
        }

        /// <summary>
        /// Constant time string comparison meant to mitigate timing attacks
        /// </summary>
        /// <param name="a">The first string to compare</param>
        /// <param name="b">The second string to compare</param>
        /// <returns></returns>
        public static bool ConstantTimeEquals(string a, string b)
        {
            // Folding the length difference in makes strings of different length compare unequal.
            // The loop never exits early. A null argument throws.
            uint diff = (uint)a.Length ^ (uint)b.Length;

            for (int i = 0; i < a.Length && i < b.Length; i++)
            {
                diff |= (uint)a[i] ^ (uint)b[i];
            }

            return diff == 0;
        }
    }
}
