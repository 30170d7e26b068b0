using DorroRio.Security.Cryptography;
using System;
using System.Security.Cryptography;
using System.Text;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// Class for security utilities.
    /// </summary>
    public class SecurityUtilities
    {
        /// <summary>
        /// RNG crypto provider that uses a crypto-safe random RNG.  Static member is effectively thread safe.
        /// </summary>
        private static readonly RNGCryptoServiceProvider RNG_CRYPTO_PROVIDER = new RNGCryptoServiceProvider();
        
        /// <summary>
        /// Char array of possible letters and numbers for alphanumeric generation.  Contains 26 lowercase letters, 26 uppercase letters, and 10
        /// numals 0-9 for a total of 62 letters.
        /// </summary>
        private static readonly char[] ALPHANUMERIC_POOL = "qwertyuiopasdfghjklzxcvbnm1234567890QWERTYUIOPASDFGHJKLZXCVBNM".ToCharArray();
        
        /// <summary>
        /// The number of elements in the alphanumeric char array set above to allow for the used of byte % 62 to select a random char.
        /// </summary>
        private const int ALPHANUMERIC_CHAR_SET_SIZE = 62;

        /// <summary>
        /// The threshold at which a byte char choice is discarded.  Bytes at or above it are thrown out so that the modulus
        /// selects every char of the alphanumeric pool char array equally often.
        /// </summary>
        private const int CHARACTER_BIAS_THRESHOLD = 248; //ALPHANUMERIC_CHAR_SET_SIZE * 4, so each character is sampled equally

        /// <summary>
        /// Generates a random alphanumeric string using a pool of alphanumeric characters (char[] ALPHANUMERIC_POOL) of a specified length.
        /// This function uses a bias threshold of 62 * 4 to discard bytes that would cause the modulus operator to cause the final pool char
        /// to not be a realistic sampling.
        /// </summary>
        /// <param name="desiredLength">The length of the string desired</param>
        /// <returns>A string of alphanumeric chars randomly generated using CSPRNG</returns>
        public static string GenerateRandomAlphaNumericString(int desiredLength)
        {
            // The modulus below assumes exactly 62 characters; a different pool size would break
            // the even spread.
            if (ALPHANUMERIC_POOL.Length != ALPHANUMERIC_CHAR_SET_SIZE)
            {
                throw new Exception("Developer Error: You may not change the size of the alphanumeric char set used by this class.");
            }

            // Zero or a negative length gives an empty string without drawing random bytes.
            if (desiredLength <= 0)
            {
                return string.Empty;
            }

            StringBuilder builder = new StringBuilder();

            while (builder.Length < desiredLength)
            {
                byte[] rngByteBucket = new byte[100]; //allocate a pool of random bytes from RNG_CRYPTO_PROVIDER (CSPRNG)
                RNG_CRYPTO_PROVIDER.GetBytes(rngByteBucket);

                foreach (byte rngByte in rngByteBucket)
                {
                    // 248 is 62 times 4, so bytes 0 to 247 map onto each character exactly four
                    // times. Bytes 248 to 255 are skipped, since they would favour the first eight
                    // characters.
                    if (rngByte < CHARACTER_BIAS_THRESHOLD) //A simple bias threshold is used to account for randomness in this generation scheme
                    {
                        // For example byte 70 selects index 8, the same character as bytes 8, 132
                        // and 194.
                        builder.Append(ALPHANUMERIC_POOL[rngByte % ALPHANUMERIC_CHAR_SET_SIZE]); //Select a char out of the char pool using the RNG byte as an index.

                        // The break ends only this bucket, and the while condition then ends the
                        // loop; with too few usable bytes a fresh bucket of 100 is drawn.
                        if (builder.Length == desiredLength) //POINT OF RETURN
                        {
                            break;
                        }
                    }
                }
            }

            return builder.ToString();
        }

        public static string GenerateRSAKeyPairAsServiceRequestArgs(int keySize = 2048)
        {
            // The key size must be one the provider accepts, or the constructor throws.
            using (RSACryptoServiceProvider keyProvider = new RSACryptoServiceProvider(keySize)) //Defaults are 1024 bit, increments of 64
            {
                // Exporting with true includes the private parts, so the returned string holds the
                // full private key.
                return ParseKeyIntoServiceRequestParameters(keyProvider.ExportParameters(true));
            }
        }

        private static string ParseKeyIntoServiceRequestParameters(RSAParameters rsaKey)
        {
            string keyString = string.Empty;

            string exponent = Convert.ToBase64String(rsaKey.Exponent);
            string modulus = Convert.ToBase64String(rsaKey.Modulus);
            string p = Convert.ToBase64String(rsaKey.P);
            string q = Convert.ToBase64String(rsaKey.Q);
            string dp = Convert.ToBase64String(rsaKey.DP);
            string dq = Convert.ToBase64String(rsaKey.DQ);
            string inverseQ = Convert.ToBase64String(rsaKey.InverseQ);
            string d = Convert.ToBase64String(rsaKey.D);

            // Each field is written as a caret, a name, an equals sign and its Base64 value, in a
            // fixed order.
            keyString += "^Exponent=" + exponent + "^Modulus=" + modulus + "^P=" + p + "^Q=" + q + "^DP=" + dp + "^DQ=" + dq + "^InverseQ=" + inverseQ + "^D=" + d;

            return keyString;
        }

        /// <summary>
        /// Given RSA Public Key parameters in string format, this function will give back the key in xml format string.
        /// </summary>
        /// <param name="exponent"></param>
        /// <param name="modulus"></param>
        /// <returns></returns>
        public static string GetPublicKeyAsXML(string exponent, string modulus)
        {
            string head = "<RSAKeyValue>";
            string tail = "</RSAKeyValue>";

            string moduliStart = "<Modulus>";
            string moduliEnd = "</Modulus>";

            string exponentStart = "<Exponent>";
            string exponentEnd = "</Exponent>";

            // The values are placed as given without escaping, so callers must pass Base64 text.
            return head + moduliStart + modulus + moduliEnd + exponentStart + exponent + exponentEnd + tail;
        }

        #region "Key Encryption and decryption"
        public static string DecryptDeviceCredentials(string encrypted, string key)
        {
            byte[] encryptedData = Convert.FromBase64String(encrypted);

            // The bytes are read as code page 1252, matching the encoding used by
            // EncryptDeviceCredentials, so non-ASCII characters survive a round trip.
            string rawDecrypted = Encoding.GetEncoding(1252).GetString(AES.AesDecryptBytes(encryptedData, Convert.FromBase64String(key), null));

            return rawDecrypted;
        }

        public static string EncryptDeviceCredentials(string decrypted, string key)
        {
            // The key must be Base64 text, or the conversion throws before any encryption.
            return AES.AesEncryptBase64(Encoding.GetEncoding(1252).GetBytes(decrypted), Convert.FromBase64String(key), null);
        }
        #endregion
    }
}
