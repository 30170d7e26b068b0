using System;
using System.Security.Cryptography;

namespace DorroRio.Security.KeyInfrastructure
{
    /// <summary>
    /// Updates to the config file and the key pair stores are shared by more than one process. They
    /// run only while holding the releaser from TryObtainLock, and GetPublicKey(true) is the only
    /// read described as lock-free. Disposing this instance is separate from disposing that
    /// releaser.
    /// </summary>
    public interface IKeyInfrastructure : IDisposable
    {
        /// <summary>
        /// Gets this machine's MachineGuid.
        /// </summary>
        string MachineGuid { get; }

        /// <summary>
        /// Read-only; this contract offers no setter, so the mapping changes only through the
        /// create and reset methods below.
        /// </summary>
        bool IsMappedToDefaultGuidKeyPair { get; }

        /// <summary>
        /// Acquires a lock which must be released to indicate completion of an operation involving synchronized updates 
        /// to config file (modified by more than one process) and guid key pair stores.
        /// It is acceptable in any case for clients to retrieve GuidPublicKey instead of GuidPrivateKey in 'lock-less' situations.
        /// </summary>
        /// <param name="lockReleaser">Client needs to call lockReleaser.Dispose upon completion of requiring lock scenario.</param>
        /// <returns>If successfully obtained lock, returns true, otherwise returns false.</returns>
        bool TryObtainLock(out IDisposable lockReleaser);

        /// <summary>
        /// Return the public key retrieved from cert store corresponding to the guid in config. This method is safe to call concurrently
        /// because it does not need to make and persist changes to the config file and guid key pair stores.
        /// </summary>
        /// <param name="getLatestPubKey">
        /// This option can be false only in a "locked" scenario. When true, it can be used even without a lock.
        /// </param>
        /// <returns>The public key of the current guid key pair.</returns>
        string GetPublicKey(bool getLatestPubKey = true);

        /// <summary>
        /// Attempt to create a guid key pair or use prev guid and key pair. This method can be called by many processes simultaneously.
        /// Since an operation is involved on the cert store and writing both the new guid and pub key in config,
        /// this component will need to lock. So if the write action can not be obtained immediately, return without blocking thread.
        /// </summary>
        void CreateAndSaveGuidKeyPair();

        /// <summary>
        /// Reset policy component:
        /// 1) Create a new guid key pair.
        /// 2) Save the new guid in config.
        /// 3) Create a new key pair.
        /// 4) Persist keypair according to GuidKeyStoreType policy:
        ///     a) Save new keypair in cert store
        ///     b) Delete old keypair in cert store
        /// </summary>
        void CreateAndSaveKeyPairForGuid();

        /// <summary>
        /// This method will create a brand new Guid Key Pair. This method is safe to call concurrently because no persistence layer
        /// access here. New Guid and Key Pair NOT persisted to config file or cert store.
        /// </summary>
        void CreateGuidKeyPair(out Guid guid, out string publicKey);

        /// <summary>
        /// Persist new guid to KMS config file.
        /// </summary>
        void SaveGuidToConfig(Guid guid);

        /// <summary>
        /// Determine if guid or pub key for guid has changed.
        /// </summary>
        bool DidGuidOrPubKeyChange();

        /// <summary>
        /// Get authentication details to transport with 'data'. Whether tranporting over HTTP communications or during login phase during protocol or game connection phase, Epic components expect the same structure.
        /// </summary>
        /// <param name="data">Data to be transported and signed so receiving parties can verify if it has been tampered with.</param>
        /// <returns>All fields required to safely transport 'data' and ensure that recipient considers valid and was not tampered with.</returns>
        AuthenticationData GetAuthenticationData(string data);
    }
}
