using System;
using DorroRio.Security.Cryptography;

namespace DorroRio.Communication.Security
{
    /// <summary>
    /// Wrapper implementation of <see cref="IEDBCommCryptWrapper"/> around
    /// <see cref="DBCommCrypt"/> using specific Mdp specific functionality 
    /// with encoding.
    /// </summary>
    internal class AESEncryption : IEDBCommCryptWrapper, IDisposable
    {
        /// <summary>
        /// The underlying crypto class the <see cref="IEDBCommCryptWrapper"/>
        /// uses for encryption and decryption.
        /// </summary>
        private IEDBCommCrypt _crypto;

        /// <summary>
        /// Constructs an instance of <see cref="AESEncryption"/> with the given
        /// key.
        /// </summary>
        /// <param name="key">The key to use for the crypto instance.</param>
        public AESEncryption(byte[] key)
        {
            // The wrapper owns this DBCommCrypt instance and releases it in Dispose, so the key
            // lives only as long as the wrapper.
            _crypto = new DBCommCrypt(key);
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
        /// <param name="plainText">The data to encrypt.</param>
        /// <returns>The encrypted data in plain text.</returns>
        string IEDBCommCryptWrapper.Encrypt(string plainText)
        {
            return _crypto.Encrypt(plainText);
        }

        /// <summary>
        /// Gets the length of data for an encrypted string of the given length.
        /// </summary>
        /// <param name="dataLength">The length of data.</param>
        /// <returns>The length of the encrypted data.</returns>
        int IEDBCommCryptWrapper.GetEncryptedLength(int dataLength)
        {
            // when encrypting, the data is extended out to 16 bytes.
            if (dataLength == 0)
            {
                // An empty value takes no space, so it is not padded out to a whole block.
                return 0;
            }

            // Get bytes to extend to 16 byte boundary.
            dataLength = dataLength - (dataLength % 16) + 16;

            // Use integer division value + 1 if we have a remainder.
            dataLength = 4 * ((dataLength / 3) + ((dataLength % 3 == 0) ? 0 : 1));

            // For 20 bytes: 20 - 4 + 16 = 32, then 4 * (10 + 1) = 44 characters. An exact multiple
            // still grows by a whole block: 16 becomes 32, which also gives 44.
            return dataLength;
        }

        /// <summary>
        /// Gets the maximum number of characters for an encrypted string of the
        /// given length.
        /// </summary>
        /// <param name="encryptedLength">The length of encrypted data.</param>
        /// <returns>The maximum number of characters available.</returns>
        int IEDBCommCryptWrapper.GetMaxCharsForEncryptedLength(int encryptedLength)
        {
            // Reverses GetEncryptedLength. For 44 characters: 44 / 4 * 3 = 33 bytes, trimmed to 32
            // whole bytes of blocks, less the size byte, which leaves 31 characters.
            encryptedLength = encryptedLength / 4 * 3;
            encryptedLength -= encryptedLength % 16;
            encryptedLength--; // Compensate for the byte used to store the data size

            // Any input under 24 characters holds no whole 16-byte block and comes out as -1, so
            // it is clamped to zero.
            if (encryptedLength < 0)
            {
                return 0;
            }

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
