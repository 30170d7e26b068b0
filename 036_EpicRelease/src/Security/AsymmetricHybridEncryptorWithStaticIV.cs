using System;
using System.Security.Cryptography;

namespace Epic.Release.Security
{
    /// <summary>
    /// The hybrid encryptor with one IV given up front for every encryption, for receivers that know the IV already.
    /// </summary>
    public class AsymmetricHybridEncryptorWithStaticIV : AsymmetricHybridEncryptor
    {
        private readonly byte[] _iv;

        public AsymmetricHybridEncryptorWithStaticIV(int keySize, byte[] rsaKey, byte[] iv) : base(keySize, rsaKey)
        {
            _iv = iv ?? throw new ArgumentNullException(nameof(iv));
        }

        protected override byte[] GetIV(SymmetricAlgorithm algorithm) => (byte[])_iv.Clone();
    }
}
