namespace DorroRio.Communication.Security
{
    using DorroRio.Security.Cryptography;

    /// <summary>
    /// AESEncryption.
    /// </summary>
    internal class AESEncryption : IEDBCommCryptWrapper
    {
        /// <summary>
        /// _crypto.
        /// </summary>
        private IEDBCommCrypt _crypto;

        /// <summary>
        /// Initializes a new instance of the <see cref="AESEncryption" /> class.
        /// </summary>
        /// <param name="key">
        /// AES key.
        /// </param>
        public AESEncryption(byte[] key)
        {
            _crypto = new DBCommCrypt(key);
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
            return _crypto.Decrypt(encrypted);
        }

        /// <summary>
        /// Encrypt plain text.
        /// </summary>
        /// <param name="plainText">
        /// The data to encrypt.
        /// </param>
        /// <returns>
        /// Encrypted data.
        /// </returns>
        string IEDBCommCryptWrapper.Encrypt(string plainText)
        {
            return _crypto.Encrypt(plainText);
        }

        /// <summary>
        /// Get the length of this data once it has been AES-128 encrypted.
        /// </summary>
        /// <param name="dataLength">Length of data to encrypt.</param>
        /// <returns>The length of the encrypted data, including Base64 padding.</returns>
        int IEDBCommCryptWrapper.GetEncryptedLength(int dataLength)
        {
            // An empty input gives 0, while every positive length is charged at least one full
            // 16-byte block.
            if (dataLength == 0)
            {
                return 0;
            }

            // Encryption add at most 16 bytes, including prepending an IV
            dataLength = dataLength - (dataLength % 16) + 16;

            // Base64 of 'n' bytes adds ceiling((n * 8) / 6) bytes
            dataLength = (4 * ((dataLength / 3) + ((dataLength % 3) != 0 ? 1 : 0)));

            // Example: 20 bytes round to 32, and Base64 of 32 bytes is 4 * 11 = 44 characters. An
            // exact multiple of 16 still gains a block, so 16 bytes also give 32 and then 44.
            return dataLength;
        }

        /// <summary>
        /// Get the maximum data length allowed for a specified (encrypted) packet length.
        /// </summary>
        /// <param name="encryptedLength">Length of the (encrypted) packet.</param>
        /// <returns>Maximum data length for the packet.</returns>
        int IEDBCommCryptWrapper.GetMaxCharsForEncryptedLength(int encryptedLength)
        {
            // Do the Base64 decode length q
            encryptedLength = encryptedLength / 4 * 3;

            // Do decrypted length
            encryptedLength -= encryptedLength % 16;

            // Add one for null terminator
            encryptedLength--;
            // Example: 44 characters decode to 33 bytes, round down to 32 and leave 31. Any length
            // under 24 falls short of one block and would yield -1, so it reports 0.
            if (encryptedLength < 0)
            {
                return 0;
            }

            return encryptedLength; //// This is actually MaxCCharsForFieldLength in C++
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
            // Dispose may be called more than once; the null check makes later calls do nothing.
            if (fromDispose && _crypto != null)
            {
                _crypto.Dispose();
                _crypto = null;
            }
        }
    }
}
