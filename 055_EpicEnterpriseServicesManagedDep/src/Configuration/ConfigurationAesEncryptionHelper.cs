using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// A helper class to encrypt and decrypt to and from AES256 encrypted and Base64 encoded strings
    /// </summary>
    internal class ConfigurationAesEncryptionHelper
    {
        /// <summary>
        /// The salt used for key derivation, in the form of a string.
        /// </summary>
        private const string EncryptionIV = "SALT_PLACEHOLDER";

        /// <summary>
        /// Encrypts and encodes a sensitive string and encodes it from AES256 to base 64.
        /// </summary>
        /// <param name="plaintext">The cleartext to encrypt.</param>
        /// <param name="encryptionPassword">The password used for encryption.</param>
        /// <returns>The encrypted cleartext.</returns>
        internal static string AES256EncryptString(string plaintext, string encryptionPassword)
        {
            // The salt in the form of a byte array
            byte[] encryptionIVBytes = Encoding.Default.GetBytes(EncryptionIV);

            // Derive the encryption key and initialization vector.
            Rfc2898DeriveBytes encodeDeriv =
                new Rfc2898DeriveBytes(encryptionPassword, encryptionIVBytes);

            // Perform the AES256 Encryption and convert the bytes to base 64.
            return AES256EncryptString(plaintext, encodeDeriv.GetBytes(32), encodeDeriv.GetBytes(16));
        }

        /// <summary>
        /// Encrypts and encodes a sensitive string and encodes it from AES256 to a base 64 string.
        /// </summary>
        /// <param name="plaintext">The cleartext to encrypt.</param>
        /// <param name="key">The key used for encryption.</param>
        /// <returns>The encrypted cleartext.</returns>
        internal static string AES256EncryptString(string plaintext, byte[] key)
        {
            // The initialization vector in the form of a byte array
            byte[] iv = new byte[16];

            // The IV is 16 zero bytes. The key-only decrypt overload uses the same IV, so data
            // encrypted here must be decrypted through that overload.
            return AES256EncryptString(plaintext, key, iv);
        }

        /// <summary>
        /// Encodes a sensitive string from AES256 to a base 64 string.
        /// </summary>
        /// <param name="plaintext">The cleartext to encrypt.</param>
        /// <param name="key">The key used for encryption.</param>
        /// <param name="iv">The intialization vector for encryption.</param>
        /// <returns>The encrypted cleartext.</returns>
        internal static string AES256EncryptString(string plaintext, byte[] key, byte[] iv)
        {
            // Throw if the plaintext is null or empty.
            if (string.IsNullOrEmpty(plaintext))
            {
                // An empty string is rejected too, with the same exception type as null.
                throw new ArgumentNullException("plaintext");
            }

            // Only a 32-byte (AES-256) key is accepted. A wrong length is reported as
            // ArgumentNullException as well.
            if (key == null || key.Length != 32)
            {
                throw new ArgumentNullException("key");
            }

            // The IV must be exactly 16 bytes, the AES block size.
            if (iv == null || iv.Length != 16)
            {
                throw new ArgumentNullException("iv");
            }

            // Encrypted bytes
            byte[] encrypted;

            // Encrypt with AES256
            using (var rijAlg = new AesManaged())
            {
                rijAlg.Key = key;
                rijAlg.IV = iv;

                // Create a encryption object to perform the stream transform.
                var encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);

                // Create the streams used for encryption.
                using (var msEncrypt = new MemoryStream())
                {
                    // AesManaged defaults to CBC with PKCS7 padding, so output is padded to whole
                    // 16-byte blocks. For example, a 5-byte plaintext becomes 16 ciphertext bytes,
                    // which is 24 Base64 characters.
                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        // StreamWriter writes UTF-8 here, matching the StreamReader default on
                        // decrypt. Disposing it closes the CryptoStream and writes the final
                        // padded block, so ToArray must come after this block.
                        using (var swEncrypt = new StreamWriter(csEncrypt))
                        {
                            // Write all data to the stream.
                            swEncrypt.Write(plaintext);
                        }

                        // Convert to a byte array.
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }

            // Convert to base 64
            return Transform.ConvertBytesToBase64(encrypted);
        }

        /// <summary>
        /// Decodes and decrypts a sensitive string from a base64 string to AES256.
        /// </summary>
        /// <param name="encrypted">The encrypted cleartext.</param>
        /// <param name="encryptionPassword">The password used for encryption.</param>
        /// <returns>The decrypted cleartext.</returns>
        internal static string AES256DecryptString(string encrypted, string encryptionPassword)
        {
            // The salt in the form of a byte array
            byte[] encryptionIVBytes = Encoding.Default.GetBytes(EncryptionIV);

            // Derive the decryption key and initialization vector from the same key.
            var derivedBytes = new Rfc2898DeriveBytes(encryptionPassword, encryptionIVBytes);

            // Perform the AES256 decryption.
            return AES256DecryptString(encrypted, derivedBytes.GetBytes(32), derivedBytes.GetBytes(16));
        }

        /// <summary>
        /// Decodes and decrypts a sensitive string from a base64 string to AES256.
        /// </summary>
        /// <param name="encrypted">The encrypted cleartext.</param>
        /// <param name="key">The key used for decryption.</param>
        /// <returns>The decrypted cleartext.</returns>
        internal static string AES256DecryptString(string encrypted, byte[] key)
        {
            // The initialization vector in the form of a byte array
            byte[] iv = new byte[16];

            // The same zero IV as the key-only encrypt overload; both sides must match.
            return AES256DecryptString(encrypted, key, iv);
        }

        /// <summary>
        /// Decodes and decrypts a sensitive string from a base64 string to AES256.
        /// </summary>
        /// <param name="encrypted">The encrypted cleartext.</param>
        /// <param name="key">The key used for decryption.</param>
        /// <param name="iv">The intialization vector for decryption.</param>
        /// <returns>The decrypted cleartext.</returns>
        internal static string AES256DecryptString(string encrypted, byte[] key, byte[] iv)
        {

            // Only the key and IV are checked here. A null encrypted string fails in
            // Convert.FromBase64String, and text that is not Base64 throws FormatException.
            if (key == null || key.Length != 32)
            {
                throw new ArgumentNullException("key");
            }

            if (iv == null || iv.Length != 16)
            {
                throw new ArgumentNullException("iv");
            }

            // Declare the string used to hold the decrypted text.
            string plaintext = string.Empty;

            // Convert all the string back
            byte[] convertedEncrypted = Convert.FromBase64String(encrypted);

            // Decrypt 
            using (var rijAlg = new AesManaged())
            {
                // A wrong key or IV usually surfaces as a padding CryptographicException from
                // ReadToEnd, not as garbled text.
                rijAlg.Key = key;
                rijAlg.IV = iv;

                // Create a decryto object.
                var decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);

                // Create the streams used for decryption.
                using (var msDecrypt = new MemoryStream(convertedEncrypted))
                {
                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (var srDecrypt = new StreamReader(csDecrypt))
                        {

                            // Read the decrypted bytes from the decrypting stream
                            // and place them in a string.
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }

            // Failures propagate as exceptions; an empty string is returned only when the
            // decrypted content is empty.
            return plaintext;
        }
    }
}
