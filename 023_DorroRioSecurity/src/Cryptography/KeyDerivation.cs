using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
namespace DorroRio.Security.Cryptography
{
    /// <summary>
    /// Class KeyDerivation.
    /// </summary>
    public static class KeyDerivation
    {
        /// <summary>
        /// Generates an array of cryptographically-strong random bytes suitable
        /// for use as an AES key.  
        /// </summary>
        /// <param name="numBits">The number of bits for the key: 128, 192,
        /// or 256.</param>
        /// <returns>An array of random bytes suitable as an AES key.</returns>
        /// <exception cref="CryptographicException">The number of bits is
        /// not 128, 192, or 256.</exception>
        public static byte[] AesGenerateKeyBytes(int numBits)
        {
            // Any size other than these three throws before any random bytes are produced,
            // including zero and negative values.
            switch (numBits)
            {
                case 128:
                case 192:
                case 256:
                    break;
                default:
                    throw new CryptographicException(
                        "Invalid key size. 128, 192, and 256 bit keys are supported");
            }
            // The size is a whole number of bytes; for example, 256 bits gives a 32-byte key.
            byte[] keyBytes = new byte[numBits / 8];
            var rng = new RNGCryptoServiceProvider();
            rng.GetBytes(keyBytes);
            return keyBytes;
        }

        /// <summary>
        /// Derives a secret key for AES encryption from a user-provided
        /// password string and a salt using the PBKDF2 key derivation algorithm.
        /// </summary>
        /// <param name="password">The password used for key derivation.</param>
        /// <param name="salt">The salt to use for key derivation.</param>
        /// <param name="iterations">The number of PBKDF2 (HMAC SHA1) iterations, 
        /// to use.  This sets the time taken to compute the key derivation and 
        /// increases security against brute force attacks.</param>
        /// <param name="keylength">The key length 
        /// in bits. Valid values are 128, 192, 256.</param>
        public static byte[] PBKDF2(string password, byte[] salt,
             int iterations = 4000, int keylength = 128)
        {
            switch (keylength)
            {
                case 128:
                case 192:
                case 256:
                    break;
                default:
                    throw new CryptographicException(
                        "Invalid key size. 128, 192, and 256 bit keys are supported");
            }

            // Rfc2898DeriveBytes uses HMAC-SHA1 here, and the same password, salt and iteration
            // count always yield the same key, so existing keys depend on the default of 4000
            // iterations.
            var pbkdf = new Rfc2898DeriveBytes(password, salt, iterations);
            // For example, a keylength of 192 bits asks for 24 bytes.
            return pbkdf.GetBytes(keylength / 8);
        }

        /// <summary>
        /// Basic key derivation function historically used
        /// in MS Crypto APIs.
        /// Do not use unless you have to decrypt older values that were
        /// encrypted with it.
        /// </summary>
        /// <param name="Key">The base key.</param>
        /// <returns>A byte array for AES encryption.</returns>
        public static byte[] CryptDeriveKey(string Key)
        {
            var sha1 = SHA1.Create();

            // Unlike the Hash class, this path encodes the key text as UTF-8, and old values can
            // only be decrypted if these bytes match the ones used when they were encrypted.
            byte[] initialKeyBits = sha1.ComputeHash(Encoding.UTF8.GetBytes(Key));

            // Both pads are 64 bytes, the SHA-1 block size; the 20-byte key hash fills only the
            // first 20 positions.
            var verifyBytes = new byte[64];
            var decryptBytes = new byte[64];

            for (int n = 0; n < 64; n++)
            {

                // Each pad starts as a fixed byte, 0x36 or 0x5c, and positions 20 to 63 keep that
                // plain value.
                verifyBytes[n] = 0x36;
                decryptBytes[n] = 0x5c;

                if (n < initialKeyBits.Length)
                {
                    verifyBytes[n] = (byte)(verifyBytes[n] ^ initialKeyBits[n]);
                    decryptBytes[n] = (byte)(decryptBytes[n] ^ initialKeyBits[n]);
                }
            }

            // Each pad is hashed separately, giving two 20-byte digests, 40 bytes in all.
            var sessionKeyBits = sha1.ComputeHash(verifyBytes);
            var encryptKeyBits = sha1.ComputeHash(decryptBytes);

            // Only the first 16 bytes are kept, so the result is always a 128-bit key taken
            // entirely from the first digest; the second digest never reaches the output.
            return sessionKeyBits.Concat(encryptKeyBits).Take(16).ToArray();
        }
    }
    /// <summary>
    /// Exposes public interface to C#, VB, and COM.
    /// </summary>
    [ComVisible(true)]
    [Guid("06AD022C-B230-47FA-B9A3-93C5706B470B")]
    [ProgId("DorroRio.Security.Cryptography04.KeyDerivationCOM")]
    public class KeyDerivationCOM
    {
        #region Key Derivation
        /// <summary>
        /// AES generates the key bytes.
        /// </summary>
        /// <param name="numBits">The number bits.</param>
        /// <returns>System.Byte[].</returns>
        public byte[] AesGenerateKeyBytes(int numBits)
        {
            return KeyDerivation.AesGenerateKeyBytes(numBits);
        }
        /// <summary>
        /// Pbkdf2s the specified salt.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="salt">The salt.</param>
        /// <param name="iterations">The iterations.</param>
        /// <param name="keylength">The keylength.</param>
        /// <returns>System.Byte[].</returns>
        public byte[] PBKDF2(string password, byte[] salt, int iterations = 4000, int keylength = 128)
        {
            // COM callers get the same validation and exceptions as the static method, since this
            // only forwards the call.
            return KeyDerivation.PBKDF2(password, salt, iterations, keylength);
        }
        /// <summary>
        /// Cryptoes the derive key.
        /// </summary>
        /// <param name="Key">The key.</param>
        /// <returns>System.Byte[].</returns>
        public byte[] CryptDeriveKey(string Key)
        {
            return KeyDerivation.CryptDeriveKey(Key);
        }
        #endregion
    }
}
