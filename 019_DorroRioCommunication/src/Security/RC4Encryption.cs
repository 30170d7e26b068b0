using System;
using DorroRio.Security.Cryptography;

namespace DorroRio.Communication.Security
{
    /// <summary>
    /// Wrapper implementation of <see cref="IEDBCommCryptWrapper"/> around
    /// <see cref="StringCrypto"/> using Windows specific functionality.
    /// </summary>
    internal class RC4Encryption : IEDBCommCryptWrapper, IDisposable
    {
        private IEDBCommCrypt _crypto;

        /// <summary>
        /// Constructs an instance of <see cref="RC4Encryption"/> with the given
        /// key.
        /// </summary>
        /// <param name="key">The key to use for the crypto instance.</param>
        /// <param name="iv">The initialization vector.</param>
        public RC4Encryption(string key, string iv)
        {
            // The wrapper owns this StringCrypto instance and releases it in Dispose.
            _crypto = new StringCrypto(key, iv);
        }

        /// <summary>
        /// Delegates decryption from the wrapper to the underlying crypto class.
        /// </summary>
        /// <param name="encrypted">The data to decrypt.</param>
        /// <returns>The decrypted value.</returns>
        string IEDBCommCryptWrapper.Decrypt(string encrypted)
        {
            return _crypto.Decrypt(encrypted);
        }

        /// <summary>
        /// Delegates encryption from the wrapper to the underlying crypto class.
        /// </summary>
        /// <param name="plain">The data to encrypt.</param>
        /// <returns>The encrypted data in plain text.</returns>
        string IEDBCommCryptWrapper.Encrypt(string plain)
        {
            return _crypto.Encrypt(plain);
        }

        /// <summary>
        /// Returns the length of an encrypted string of a length
        /// of the given number of characters.
        /// </summary>
        /// <param name="dataLength">Number of characters of unencrypted data.</param>
        /// <returns>Length of the encrypted data in characters.</returns>
        int IEDBCommCryptWrapper.GetEncryptedLength(int dataLength)
        {
            // 4 chars contain 3 decrypted chars
            // we use #/3, and add 1 if there is a remainder
            return dataLength = (4 * ((dataLength / 3) + ((dataLength % 3 == 0) ? 0 : 1)));
        }

        /// <summary>
        /// Gets the max number of characters for an encrypted string of the
        /// given length.
        /// </summary>
        /// <param name="encryptedLength">The length of encrypted data.</param>
        /// <returns>The maximum number of characters of the decrypted data.</returns>
        int IEDBCommCryptWrapper.GetMaxCharsForEncryptedLength(int encryptedLength)
        {
            // Applies the Base64 ratio in reverse with no block rounding or size byte. For
            // example, 44 characters give 33. Leftover characters short of 4 are dropped, so 10
            // gives 6.
            encryptedLength = (encryptedLength / 4) * 3;

            return encryptedLength;
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, 
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Disposes the internal <see cref="IEDBCommCryptWrapper"/> 
        /// instance.
        /// </summary>
        /// <param name="fromDispose">True if called from IDispose.</param>
        private void Dispose(bool fromDispose)
        {
            // Setting the field to null makes a second Dispose call do nothing.
            if (fromDispose && _crypto != null)
            {
                _crypto.Dispose();
                _crypto = null;
            }
        }
    }
}
