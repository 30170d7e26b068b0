using System;
using System.Linq;
using System.Security.Cryptography;

namespace DorroRio.Security.KeyExchange
{
    /// <summary>
    /// Each instance holds one P-384 key pair. Secrets come out as Base64 SHA-256 hashes of the
    /// ECDH shared value, so they are always 32 bytes.
    /// </summary>
    public class ECDiffieHellman : IEECDiffieHellman, IDisposable
    {
        //Key instance
        private ECDiffieHellmanCng _key;
        //Dispose condition
        private bool _disposed = false;

        //Appended to the shared secret during the hashing process
        private readonly byte[] _append = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        //standard algorithm as defined in FIPS documentation.
        private readonly CngAlgorithm _curve = CngAlgorithm.ECDiffieHellmanP384;

        //Magic number - used MS to denote if key is a pub/pvt key for Nist
        private readonly byte[] _msMagicNumber = { 0x45, 0x43, 0x4B, 0x33 };

        /* 
         * Length - should be always 48 considering that we use 384 bit curve -
         * 384 bits = 48 bytes
         */
        private readonly byte[] _msLength = { 0x30, 0x00, 0x00, 0x00 };

        //Header length - 4 bytes for magic #, 4 bytes for length
        private readonly int _msHeaderLen = 8;

        //On the respective openssl side, this denotes that it is a public key
        private readonly byte[] _openSSLCompression = { 0x04 };
        private readonly int _openSSLHeaderLen = 1;

        public ECDiffieHellman()
        {
            // A null name creates an ephemeral key that is not kept in the key store.
            _key = new ECDiffieHellmanCng(CngKey.Create(_curve, null, new CngKeyCreationParameters()
            { 
                KeyCreationOptions = CngKeyCreationOptions.MachineKey
            }));
            // These settings apply to every DeriveKeyMaterial call. SHA-256 yields the 32-byte key
            // that decrypt needs for its 256-bit AES size.
            _key.KeyDerivationFunction = ECDiffieHellmanKeyDerivationFunction.Hash;
            _key.HashAlgorithm = CngAlgorithm.Sha256;
            _key.SecretAppend = _append;
            // Published in the one-byte-header form that convertOpenSSLKeytoMS accepts back.
            PublicKey = convertMSKeyToOpenSSL(_key.PublicKey.ToByteArray());
        }

        public string GetSecretKeyWithExisting(string pubKey, string existingKey)
        {
            if (_disposed)
                throw new ObjectDisposedException("DorroRio.Security.ECDH");

            byte[] iv = new byte[16];
            var publicKeyBytes = convertOpenSSLKeytoMS(pubKey);
            var derivedPubKeyObj = ECDiffieHellmanCngPublicKey.FromByteArray(publicKeyBytes, CngKeyBlobFormat.EccPublicBlob);
            var derivedSecret = _key.DeriveKeyMaterial(derivedPubKeyObj);

            // With an existing key, the derived secret becomes the AES key that unwraps it, and
            // the unwrapped bytes are returned instead. Null or empty returns the hash itself.
            if (!String.IsNullOrEmpty(existingKey))
            {
                byte[] key = derivedSecret;
                derivedSecret = decrypt(Convert.FromBase64String(existingKey), key, iv, 256);
            }
            return Convert.ToBase64String(derivedSecret);
        }

        public String GetSecretKey(String pubKey)
        {
            return GetSecretKeyWithExisting(pubKey, String.Empty);
        }

        public string PublicKey { get; private set; }

        public int Curve
        {
            // Matches ECDHCurve.NIST384 so callers holding only the interface can compare the int.
            get { return (int)ECDHCurve.NIST384; }
        }

        #region formatting helpers
        /// <summary>
        /// Helper method to convert the MS key format to 
        /// openssl format. Required in cases where the openSSL
        /// format has to be used, notwithstanding the class.
        /// </summary>
        /// <returns>Base64 encoded string</returns>
        private string convertMSKeyToOpenSSL(byte[] msKey)
        {
            //384 bit (byte[x]) key will contain a 0x04 as the first byte. This header 
            //denotes generation of public key 
            byte[] keyWithSslHeader = new byte[msKey.Length - _msHeaderLen + _openSSLHeaderLen];
            // Example: a 104-byte blob (8-byte header, 48-byte X, 48-byte Y) becomes 1 + 96 = 97
            // bytes.
            Array.Copy(_openSSLCompression, 0, keyWithSslHeader, 0, _openSSLHeaderLen);
            Array.Copy(msKey, _msHeaderLen, keyWithSslHeader, _openSSLHeaderLen, msKey.Length - _msHeaderLen);
            return Convert.ToBase64String(keyWithSslHeader);
        }

        /// <summary>
        /// Helper method to convert the openssl nist key format to 
        /// MS format. Required in cases where the openSSL
        /// format has to be used, notwithstanding the class.
        /// </summary>
        /// <returns>byte array</returns>
        private byte[] convertOpenSSLKeytoMS(String openSSLKey)
        {
            byte[] formattedSSLKey = Convert.FromBase64String(openSSLKey);
            // The first input byte is dropped unread and the length field is always 48, so only a
            // 97-byte P-384 point yields a valid blob.
            byte[] keyWithMsHeader = new byte[formattedSSLKey.Length - _openSSLHeaderLen + _msHeaderLen];
            Array.Copy(_msMagicNumber, 0, keyWithMsHeader, 0, _msMagicNumber.Length);
            Array.Copy(_msLength, 0, keyWithMsHeader, _msMagicNumber.Length, _msLength.Length);
            Array.Copy(formattedSSLKey, _openSSLHeaderLen, keyWithMsHeader, _msHeaderLen, formattedSSLKey.Length - _openSSLHeaderLen);

            return keyWithMsHeader;
        }
        #endregion
        #region disposable members
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Nothing calls this with false, so the key is released only through Dispose. Repeat calls
        /// do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _key.Dispose();
                }
                _disposed = true;
            }
        }
        #endregion

        #region decryption methods

        /// <summary>
        /// This is a duplicate method that is included so
        /// that the ECDH class does not have any other dependencies 
        /// apart from that of basic cryptographic classes
        /// </summary>
        private byte[] decrypt(byte[] cipherText, byte[] key, byte[] IV, int keySize)
        {
            byte[] result;
            using (AesCryptoServiceProvider aes = new AesCryptoServiceProvider())
            {
                aes.KeySize = keySize;
                aes.Key = key;
                aes.IV = IV;
                aes.Padding = PaddingMode.PKCS7;
                aes.Mode = CipherMode.CBC;

                ICryptoTransform cryptoTransform = aes.CreateDecryptor(aes.Key, aes.IV);

                using (System.IO.MemoryStream memory = new System.IO.MemoryStream())
                {
                    // Disposing the CryptoStream flushes the final block and strips PKCS7 padding
                    // before the buffer is read. A wrong key or corrupt input throws here.
                    using (CryptoStream cryptoStream = new CryptoStream(memory, cryptoTransform, CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(cipherText, 0, cipherText.Length);
                    }
                    result = memory.ToArray();
                }
            }

            return result;
        }

        #endregion
    }
    #region Factory implementation
    public enum ECDHCurve : int
    {
        NIST384 = 0
    };

    public static class ECDiffieHellmanFactory{

        public static IEECDiffieHellman GetKeyObj(ECDHCurve type)
        {
            switch (type)
            { 
                case ECDHCurve.NIST384:
                    return new ECDiffieHellman();
            }
            // Any value other than NIST384, including casts of unknown integers, throws.
            throw new ArgumentOutOfRangeException("type");
        }

        public static IEECDiffieHellman GetKeyObj()
        {
            return GetKeyObj(ECDHCurve.NIST384);
        }
    }
    #endregion
}
