using System;
using System.IO;
using System.Security.Cryptography;

namespace Epic.Release.Security
{
    /// <summary>
    /// Hybrid encryption: each Encrypt makes a new AES key and IV, encrypts the data with them and the key with the RSA
    /// key given (a CSP key blob: the public one to encrypt, the private one to decrypt).
    /// </summary>
    public class AsymmetricHybridEncryptor
    {
        private readonly int _keySize;
        private readonly byte[] _rsaKey;

        public AsymmetricHybridEncryptor(int keySize, byte[] rsaKey)
        {
            _keySize = keySize;
            _rsaKey = rsaKey ?? throw new ArgumentNullException(nameof(rsaKey));
        }

        public AsymmetricHybridCipherData Encrypt(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            using (var aes = Aes.Create())
            {
                aes.GenerateKey();
                aes.IV = GetIV(aes);
                using (var rsa = CreateRsa())
                {
                    return new AsymmetricHybridCipherData
                    {
                        SymmetricKey = rsa.Encrypt(aes.Key, true),
                        SymmetricIV = aes.IV,
                        Data = Transform(aes.CreateEncryptor(), data),
                    };
                }
            }
        }

        public byte[] Decrypt(AsymmetricHybridCipherData cipherData)
        {
            if (cipherData == null)
            {
                throw new ArgumentNullException(nameof(cipherData));
            }

            using (var rsa = CreateRsa())
            using (var aes = Aes.Create())
            {
                aes.Key = rsa.Decrypt(cipherData.SymmetricKey, true);
                aes.IV = cipherData.SymmetricIV;
                return Transform(aes.CreateDecryptor(), cipherData.Data);
            }
        }

        /// <summary>
        /// The IV of one encryption: a new random one here.
        /// </summary>
        protected virtual byte[] GetIV(SymmetricAlgorithm algorithm)
        {
            algorithm.GenerateIV();
            return algorithm.IV;
        }

        private RSACryptoServiceProvider CreateRsa()
        {
            var rsa = new RSACryptoServiceProvider(_keySize);
            rsa.ImportCspBlob(_rsaKey);
            return rsa;
        }

        private static byte[] Transform(ICryptoTransform transform, byte[] data)
        {
            using (transform)
            using (var output = new MemoryStream())
            {
                using (var crypto = new CryptoStream(output, transform, CryptoStreamMode.Write))
                {
                    crypto.Write(data, 0, data.Length);
                }

                return output.ToArray();
            }
        }
    }
}
