/*
 * Encrypts and decrypts byte arrays with AES using an initialization vector fixed at construction
 * and a key fetched from a delegate. The IV is checked once in the constructor. The key is fetched
 * and checked on every transform, so the key source can return a different key between calls. Both
 * interface methods route through TransformAll, which builds a fresh AES instance and asks the
 * supplied factory for an encryptor or a decryptor. It then runs the whole array through that
 * transform in a single final-block call.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Epic.Release.Text;

namespace Epic.Release.Security
{
    public class AesEncryptAdapter : IEncryptor<byte[], byte[]>
    {
        /// <summary>
        /// Allowed lengths in bits. Array lengths are multiplied by 8 before lookup, so a 32-byte
        /// key (256 bits) passes and a 20-byte key (160 bits) fails.
        /// </summary>
        private static readonly HashSet<int> ValidEncryptionKeyBitLength = new HashSet<int>(){ 128, 192, 256 };
        private static readonly HashSet<int> ValidInitializationVectorBitLength = new HashSet<int>(){ 128 };

        private const int ByteLengthToBitLength = 8;

        private readonly byte[] _initializationVector;
        private readonly Func<byte[]> _getEncryptionKey;

        public AesEncryptAdapter(Func<byte[]> getKey, byte[] iv)
        {
            // The IV is validated before getKey is checked, so a bad IV is reported even when
            // getKey is also null.
            ValidateLength("Initialization Vector", "iv", iv, ValidInitializationVectorBitLength);

            _getEncryptionKey = getKey ?? throw new ArgumentNullException("getKey");
            _initializationVector = iv;
        }

        byte[] IEncryptor<byte[], byte[]>.Encrypt(byte[] plain)
        {
            return TransformAll(plain, aes => aes.CreateEncryptor());
        }

        byte[] IEncryptor<byte[], byte[]>.Decrypt(byte[] encrypted)
        {
            return TransformAll(encrypted, aes => aes.CreateDecryptor());
        }

        private byte[] TransformAll(byte[] array, Func<Aes, ICryptoTransform> getTransformer)
        {
            // The key is not cached; the delegate runs again on each Encrypt or Decrypt.
            var key = _getEncryptionKey.Invoke();
            ValidateKey(key);

            using (Aes aes = new AesCryptoServiceProvider() { Key = key, IV = _initializationVector })
            using (var transformer = getTransformer(aes))
            {
                return TransformAll(array, transformer);
            }
        }

        private byte[] TransformAll(byte[] array, ICryptoTransform transformer)
        {
            // TransformFinalBlock processes the entire array in one call, adding padding when
            // encrypting and removing it when decrypting.
            return transformer.TransformFinalBlock(array, 0, array.Length);
        }

        private void ValidateKey(byte[] key)
        {
            ValidateLength("Key", "key", key, ValidEncryptionKeyBitLength);
        }

        private void ValidateLength(string displayName, string argumentName, byte[] array, HashSet<int> validLengths)
        {
            // A null array fails the same test as a wrong length, so both raise ArgumentException
            // rather than ArgumentNullException.
            if (array == null || !validLengths.Contains(array.Length * ByteLengthToBitLength))
            {
                throw new ArgumentException(displayName + " needs to be " + StringFormatter.FormatCommaDelimitedOr(validLengths) + " bits", argumentName);
            }
        }
    }
}
