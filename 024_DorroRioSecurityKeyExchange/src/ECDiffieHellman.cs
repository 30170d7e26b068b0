using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace DorroRio.Security.KeyExchange
{
    /// <summary>
    /// Formatted for Object Identifier (OID) at https://tools.ietf.org/html/rfc5480#section-2.1.1
    /// </summary>
    public class ECDiffieHellman : IEECDiffieHellman, IDisposable
    {
        /// <summary>
        /// Created only on Windows, so this stays null elsewhere; Dispose checks for null before
        /// disposing it.
        /// </summary>
        private ECDiffieHellmanCng _frameworkKey;
        private bool _disposed;

        //This is the returned B1.. bytes in the KeyBlob at https://msdn.microsoft.com/en-us/library/windows/desktop/bb905670.aspx
        //This prepend byte array buffer is required to ensure the public key we receive 
        //is in a valid format for MS framework's ECDiffieHellman
        private readonly byte[] _msMagicNumber = new byte[] { 0x45, 0x43, 0x4B, 0x33 };
        private readonly byte[] _msLength = new byte[] { 0x30, 0x00, 0x00, 0x00 };
        /// <summary>
        /// The sum of the two 4-byte arrays above. It must stay equal to _msMagicNumber.Length +
        /// _msLength.Length, or the conversions below copy from the wrong offset.
        /// </summary>
        private readonly int _msHeaderLen = 8;

        //Inorder to be compatible with OpenSSL and Mono's compiled version requires this extra data added to the shared secret
        private readonly byte[] _append = new byte[] { 0xC5, 0x79, 0x71, 0xD5, 0xCB, 0x74, 0xBE, 0x2E, 0x08, 0x44, 0x90, 0x32, 0x8D, 0xC6, 0x36, 0x65 };

        //Uncompressed point prefix that OpenSSL expects in front of the public key coordinates
        private readonly byte[] _openSSLCompression = new byte[] { 0x04 };
        /// <summary>
        /// Must equal _openSSLCompression.Length.
        /// </summary>
        private readonly int _openSSLHeaderLen = 1;

        public ECDiffieHellman()
        {
            // A key is created only on Windows. On other platforms _frameworkKey and PublicKey
            // stay null.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                ECDiffieHellmanCng ecdh;
                CngKeyCreationParameters cngKeyCreationParameters = new CngKeyCreationParameters { KeyCreationOptions = CngKeyCreationOptions.MachineKey };
                ecdh = new ECDiffieHellmanCng(CngKey.Create(CngAlgorithm.ECDiffieHellmanP384, null, cngKeyCreationParameters));

                // The shared secret plus SecretAppend is hashed with SHA-256. This gives 32 bytes,
                // the 256-bit key that decrypt below expects. The peer must append the same bytes,
                // or the two sides derive different keys.
                ecdh.KeyDerivationFunction = ECDiffieHellmanKeyDerivationFunction.Hash;
                ecdh.HashAlgorithm = CngAlgorithm.Sha256;
                ecdh.SecretAppend = _append;

                //Create our public key that can send to clients converted to a form C/OpenSSL accepts
                this.PublicKey = convertMSKeyToOpenSSL(ecdh.PublicKey.ToByteArray());

                //Storing this key for use by local ECDiffieHellman object in .Net
                _frameworkKey = ecdh;
            }
        }

        /// <summary>
        /// This method takes the pubKey parameter, assuming it is a public key string from a client
        /// converting it to proper format, and then calculates the very same symmetric key on the server side
        /// </summary>
        /// <param name="pubKey"></param>
        /// <param name="existingKey"></param>
        /// <returns></returns>
        public string GetSecretKeyWithExisting(string pubKey, string existingKey)
        {
            // _frameworkKey has been disposed at this point, so deriving from it must not be
            // attempted.
            if (this._disposed)
            {
                throw new ObjectDisposedException("DorroRio.Security.ECDH");
            }

            byte[] generatedKey = null;
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                byte[] convertedClientPubKey = convertOpenSSLKeytoMS(pubKey);
                // The blob built by convertOpenSSLKeytoMS only parses if the format here matches
                // the header it prepends.
                ECDiffieHellmanPublicKey clientPubKey = ECDiffieHellmanCngPublicKey.FromByteArray(convertedClientPubKey, CngKeyBlobFormat.EccPublicBlob);
                generatedKey = _frameworkKey.DeriveKeyMaterial(clientPubKey);
            }

            //Can supply an existing key to combine shared secrets together
            //Use this when combining keys from multiple sources ECDH and PBKDF
            if (!string.IsNullOrEmpty(existingKey))
            {
                // existingKey is base64 cipher text. It is decrypted with the 32-byte derived key
                // and a new 16-byte IV, so the other side must encrypt with that same IV. The
                // plaintext then replaces the derived key. A wrong key normally fails PKCS7
                // unpadding and throws.
                byte[] b = generatedKey;
                generatedKey = decrypt(Convert.FromBase64String(existingKey), b, new byte[16], 256);
            }

            return Convert.ToBase64String(generatedKey);
        }

        public string GetSecretKey(string pubKey)
        {
            // An empty existingKey skips the combining step.
            return GetSecretKeyWithExisting(pubKey, "");
        }

        public string PublicKey { get; private set; }

        /// <summary>
        /// NIST384
        /// </summary>
        public int Curve { get { return (int)ECDHCurve.NIST384; } }

        /// <summary>
        /// This removes the 8-byte header and prepends the 1-byte prefix. For example, a 104-byte
        /// blob becomes 104 - 8 + 1 = 97 bytes.
        /// </summary>
        private string convertMSKeyToOpenSSL(byte[] msKey)
        {
            //Take our MS key and convert it to be OpenSSL acceptable
            byte[] newKey = new byte[msKey.Length - _msHeaderLen + _openSSLHeaderLen];
            Array.Copy(_openSSLCompression, 0, newKey, 0, _openSSLHeaderLen);
            Array.Copy(msKey, _msHeaderLen, newKey, _openSSLHeaderLen, msKey.Length - _msHeaderLen);
            return Convert.ToBase64String(newKey);
        }

        /// <summary>
        /// This is the inverse of convertMSKeyToOpenSSL. A 97-byte input becomes 97 - 1 + 8 = 104
        /// bytes. The first input byte is dropped without being checked.
        /// </summary>
        private byte[] convertOpenSSLKeytoMS(string openSSLKey)
        {
            //Converting the OpenSSL string (base64 encoded octal) to byte array
            byte[] bytes = Convert.FromBase64String(openSSLKey);
            byte[] newKey = new byte[bytes.Length - _openSSLHeaderLen + _msHeaderLen];
            Array.Copy(_msMagicNumber, 0, newKey, 0, _msMagicNumber.Length);
            Array.Copy(_msLength, 0, newKey, _msMagicNumber.Length, _msLength.Length);
            Array.Copy(bytes, _openSSLHeaderLen, newKey, _msHeaderLen, bytes.Length - _openSSLHeaderLen);
            return newKey;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Repeated calls do nothing once _disposed is set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    if (_frameworkKey != null)
                    {
                        _frameworkKey.Dispose();
                    }
                }

                _disposed = true;
            }
        }

        private byte[] decrypt(byte[] cipherText, byte[] key, byte[] IV, int keySize)
        {
            using (AesCryptoServiceProvider cryptoProvider = new AesCryptoServiceProvider())
            {
                // KeySize is set before Key. The key passed in must be 32 bytes to match 256.
                cryptoProvider.KeySize = keySize;
                cryptoProvider.Key = key;
                cryptoProvider.IV = IV;
                cryptoProvider.Padding = PaddingMode.PKCS7;
                cryptoProvider.Mode = CipherMode.CBC;

                // Get decryptor
                ICryptoTransform transform = cryptoProvider.CreateDecryptor(cryptoProvider.Key, cryptoProvider.IV);

                using (MemoryStream memStream = new MemoryStream())
                {
                    // Decrypt data
                    using (var crStream = new CryptoStream(memStream, transform, CryptoStreamMode.Write))
                    {
                        // Leaving this using block flushes the final padded block into memStream,
                        // so ToArray must come after it.
                        crStream.Write(cipherText, 0, cipherText.Length);
                    }

                    return memStream.ToArray();
                }
            }
        }
    }

}
