namespace DorroRio.Communication.Security
{
    /// <summary>
    /// A factory that constructs and works with the core crypto classes
    /// and objects.
    /// </summary>
    internal static class CryptoFactory
    {
        /// <summary>
        /// Creates the legacy encryption object with the given key.
        /// </summary>
        /// <param name="key">The key to utilize in the encryption object.</param>
        /// <param name="iv">The initialization vector.</param>
        /// <returns>An instance of the encryption.</returns>
        public static IEDBCommCryptWrapper Create(string key, string iv)
        {
            // A string key and IV select the RC4 wrapper.
            return new RC4Encryption(key, iv);
        }

        /// <summary>
        /// Creates a new instance of the AES encryption with the given key.
        /// </summary>
        /// <param name="key">The key to utilize in the encryption object.</param>
        /// <returns>An instance of the encryption.</returns>
        public static IEDBCommCryptWrapper Create(byte[] key)
        {
            // A byte-array key selects the AES wrapper.
            return new AESEncryption(key);
        }
    }
}
