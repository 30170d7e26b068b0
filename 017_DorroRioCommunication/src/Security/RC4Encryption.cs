namespace DorroRio.Communication.Security
{
    using System;
    using DorroRio.Security.Cryptography;

    /// <summary>
    /// Rivest Cipher 4 Encryption.
    /// </summary>
    internal class RC4Encryption : IEDBCommCryptWrapper
    {
        /// <summary>
        /// _crypto.
        /// </summary>
        private IEDBCommCrypt _crypto;

        /// <summary>
        /// Initializes a new instance of the <see cref="RC4Encryption"/> class.
        /// </summary>
        /// <param name="key">String with key in it.</param>
        /// <param name="iv">String with IV is in it.</param>
        public RC4Encryption(string key, string iv)
        {
            // Through CryptoFactory this is only constructed on Windows.
            _crypto = new StringCrypto(key, iv);
        }

        /// <summary>
        /// Decrypt encrypted data.
        /// </summary>
        /// <param name="encrypted">
        /// The encrypted data to decrypt (base64-encoded).
        /// </param>
        /// <returns>
        /// Returned unencrypted data.
        /// </returns>
        string IEDBCommCryptWrapper.Decrypt(string encrypted)
        {
            // Both directions use the same StringCrypto instance built from the constructor's key
            // and IV.
            return _crypto.Decrypt(encrypted);
        }

        /// <summary>
        /// Encrypt plain text.
        /// </summary>
        /// <param name="plain">
        /// The data to encrypt.
        /// </param>
        /// <returns>
        /// Encrypted data.
        /// </returns>
        string IEDBCommCryptWrapper.Encrypt(string plain)
        {
            return _crypto.Encrypt(plain);
        }

        /// <summary>
        /// Get the length of this data once it has been RC4 encrypted.
        /// </summary>
        /// <param name="dataLength">Length of data to encrypt.</param>
        /// <returns>The length of the encrypted data, including Base64 padding.</returns>
        int IEDBCommCryptWrapper.GetEncryptedLength(int dataLength)
        {
            // Base64 of 'n' bytes adds ceiling((n * 8) / 6) bytes
            return 4 * ((dataLength / 3) + ((dataLength % 3) != 0 ? 1 : 0));
        }

        /// <summary>
        /// Get the maximum data length allowed for a specified (encrypted) packet length.
        /// </summary>
        /// <param name="encryptedLength">Length of the (encrypted) packet.</param>
        /// <returns>Maximum data length for the packet.</returns>
        int IEDBCommCryptWrapper.GetMaxCharsForEncryptedLength(int encryptedLength)
        {
            // Do the Base64 decode length q, no null terminator junk
            encryptedLength = encryptedLength / 4 * 3;

            // RC4 output is as long as its input, so only Base64 is undone, with no block rounding
            // or terminator unlike AESEncryption. Example: 44 characters give 33; anything under 4
            // gives 0.
            return encryptedLength;
        }

        /// <summary>
        /// Dispose method.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// Actual Dispose method.
        /// </summary>
        /// <param name="fromDispose">Are we disposing from the user facing method, or a finalizer.</param>
        private void Dispose(bool fromDispose)
        {
            // Repeated Dispose calls do nothing once _crypto is null.
            if (fromDispose && _crypto != null)
            {
                _crypto.Dispose();
                _crypto = null;
            }
        }
    }
}
