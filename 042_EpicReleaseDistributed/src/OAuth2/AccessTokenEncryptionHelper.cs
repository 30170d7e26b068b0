using System;
using System.Diagnostics.CodeAnalysis;
using Epic.Release.Data;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.Distributed.RunContext.Settings;

namespace Epic.Release.Distributed.OAuth2
{
    /// <summary>
    /// A class to help with encryption and decryption of access tokens.
    /// </summary>
    [Obsolete("This class uses a hard-coded IV for its encryption, which is less secure than a randomly generated IV. "+
              "New consumers should use a form of encryption that uses the base AsymmetricHybridEncryptor class instead. "+
              "Existing consumers should either not migrate, or must figure out a way to ensure that prior versions of Satellite continue " +
              "to work after migration (which will prove difficult).")]
    public static class AccessTokenEncryptionHelper
    {
        /// <summary>
        /// Encrypts the given data in an access token.
        /// </summary>
        /// <param name="data">The data to be encrypted.</param>
        /// <param name="encryptionKey">The key with which to encrypt the AES key used to encrypt the data.</param>
        /// <returns>An encrypted access token that contains the encrypted data and the encrypted AES key.</returns>
        public static AccessToken Encrypt(object data, byte[] encryptionKey)
        {
            // A null key is rejected here, before any serialization work, and the exception names
            // the parameter.
            if (encryptionKey == null)
            {
                throw new ArgumentNullException("encryptionKey");
            }

            // The IV comes from SecurityModule.DefaultIVForDistributedTokens, and Decrypt supplies
            // the same value. A token made here decrypts only when both sides use that IV.
            Security.AsymmetricHybridEncryptorWithStaticIV rsaEncryptor =
                new Security.AsymmetricHybridEncryptorWithStaticIV(DistributedSecurityConstants.KeySize, encryptionKey, SecurityModule.DefaultIVForDistributedTokens);

            // The payload is serialized to JSON bytes, so Decrypt<T> must be called with a T that
            // this JSON maps back onto.
            byte[] jsonData = JsonSerializationHelper.ConvertToJsonBinary(data);
            var rsaCipher = rsaEncryptor.Encrypt(jsonData);

            // Only the encrypted symmetric key and the ciphertext travel in the token. The IV is
            // not stored and must be supplied again when decrypting.
            return new AccessToken(rsaCipher.SymmetricKey, rsaCipher.Data);
        }

        /// <summary>
        /// Decrypts the given access token.
        /// </summary>
        /// <typeparam name="T">The type of the object stored in the encrypted access token.</typeparam>
        /// <param name="encryptedToken">The access token to be decrypted.</param>
        /// <param name="decryptionKey">The RSA key used to decrypt the encrypted data.</param>
        /// <returns>The decrypted object stored in the access token.</returns>
        public static T Decrypt<T>(AccessToken encryptedToken, byte[] decryptionKey)
        {
            // A token without a key cannot be decrypted, so it is rejected the same way as a null
            // token.
            if (encryptedToken?.Key == null)
            {
                throw new ArgumentNullException("encryptedToken");
            }

            if (decryptionKey == null)
            {
                throw new ArgumentNullException("decryptionKey");
            }

            Security.AsymmetricHybridEncryptor rsaEncryptor = new Security.AsymmetricHybridEncryptor(DistributedSecurityConstants.KeySize, decryptionKey);

            // Rebuilds the cipher from the token's key and data plus the IV that Encrypt used.
            var rsaCipher = new Security.AsymmetricHybridCipherData
                            {
                                SymmetricKey = encryptedToken.Key,
                                Data = encryptedToken.Data,
                                SymmetricIV = SecurityModule.DefaultIVForDistributedTokens
                            };

            var jsonData = rsaEncryptor.Decrypt(rsaCipher);

            return JsonSerializationHelper.ConvertFromJsonBinary<T>(jsonData);
        }
    }
}
