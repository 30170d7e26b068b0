using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace DorroRio.Security.KeyInfrastructure
{
    /// <summary>
    /// AsymmetricAlgorithm is IDisposable, so callers must dispose the instances returned here,
    /// including each item from LoadAllKeyPairs.
    /// </summary>
    public interface IKeyStore<T> where T : AsymmetricAlgorithm
    {
        /// <summary>
        /// Unlike CreateKeyPairForGuid, nothing here is described as persisted.
        /// </summary>
        void CreateGuidKeyPair(out Guid guid, out T keyObject);

        // Creates a guid key pair and persists this action in the key store.
        T CreateKeyPairForGuid(Guid guid);

        /// <summary>
        /// Loads a key pair for guid. An overload of this method that loads the previous key pair may
        /// need to be provided in the future in use cases where prev pub key is expected.
        /// </summary>
        /// <param name="guid">Input: Guid to load key pair for</param>
        /// <param name="prevKeyPair">Output: KeyPair with same guid, but stored in a store that only stores one of each guid (persistent store)?
        /// Null otherwise</param>
        /// <returns>Returns a loaded key pair based on the supplied guid.</returns>
        T LoadKeyPairForGuid(Guid guid, out T prevKeyPair);

        List<T> LoadAllKeyPairs();

        /// <summary>
        /// Success is reported through the bool result.
        /// </summary>
        bool SaveGuidKeyPair(Guid guid, T keyObject);

        bool DeleteKeyPairForGuid(Guid guid);

        bool DeleteAllKeyPairs();
    }
}
