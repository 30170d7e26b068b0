namespace DorroRio.Communication.Security
{
    using System;
    using System.Security.Principal;
    using DorroRio.Communication.Internal;

    /// <summary>
    /// Purposed to create <see cref="IEDBCommCryptWrapper"/> instances from provided keys.
    /// </summary>
    internal static class CryptoFactory
    {
        /// <summary>
        /// Creates a <see cref="IEDBCommCryptWrapper"/> using provided RC4 Key and IV.
        ///
        /// Throws an exception when not running on Windows.
        /// </summary>
        /// <param name="key">
        /// Non-null RC4 key to use.
        /// </param>
        /// <param name="iv">
        /// Non-null/empty RC4 IV to use.
        /// </param>
        /// <returns>
        /// Created <see cref="IEDBCommCryptWrapper"/> configured with requested key and IV.
        /// </returns>
        public static IEDBCommCryptWrapper Create(string key, string iv)
        {
            // RC4 is only available on Windows. On other platforms callers must use the byte-array
            // overload, which has no platform check.
            if (!RuntimeInfo.IsWindows)
            {
                EcfConnection.ThrowAssertInconclusiveIfUnitTest();
                throw new Exception(Properties.Resources.EcfConnection_AESEncryptionOnly);
            }

            return new RC4Encryption(key, iv);
        }

        /// <summary>
        /// Creates a <see cref="IEDBCommCryptWrapper"/> using provided AES Key.
        /// </summary>
        /// <param name="key">
        /// Non-null AES key to use.
        /// </param>
        /// <returns>
        /// Created <see cref="IEDBCommCryptWrapper"/> configured with requested AES key.
        /// </returns>
        public static IEDBCommCryptWrapper Create(byte[] key)
        {
            // No key validation happens here; the key goes straight to AESEncryption.
            return new AESEncryption(key);
        }
    }
}
