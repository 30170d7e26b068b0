using System;
using Epic.Release.Distributed.RunContext.Settings;
using Epic.Release.Distributed.Settings;

namespace Epic.Release.Distributed.Registration
{
    /// <summary>
    /// Represents the format for requesting a client to be registered.
    /// This is sent to ECSM when registering a client, and this request
    /// will determine the data written to ECSM's operational database.
    /// Additionally, encrypted fields here will need to be revealed to
    /// ensure that they can be read.
    /// </summary>
    public class RegistrationRequestData
    {
        /// <summary>
        /// The hostname of the client.
        /// </summary>
        public string Hostname { get; set; }

        /// <summary>
        /// The RSA public key from the client.
        /// This is encrypted with ECSM's public key before given to the client.
        /// </summary>
        public byte[] ClientPublicKey { get; set; }

        /// <summary>
        /// Contains a one time string that identifies a successful RSA decryption on the client side.
        /// This is encrypted with the client's public key. The server will successfully
        /// authenticate this request if this data matches its own unencrypted value.
        /// This encrypted data then gets another layer of encryption with ECSM's public key before sent away to ECSM.
        /// </summary>
        public byte[] ActivationKey { get; set; }

        /// <summary>
        /// Used to store an encrypted version of <seealso cref="DataCryptor.IV"/> on the client.
        /// </summary>
        public byte[] EncryptedIV { get; set; }

        /// <summary>
        /// The Kuiper Version of the client.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// The Windows unique machine SID. This is used to let ECSM know
        /// whether it should generate a new GUID for this client, instead
        /// of re-using this GUID from the request.
        /// </summary>
        public Guid MachineGuid { get; set; }

        /// <summary>
        /// The MachineImageType that this machine was built with. This came
        /// with the release of Kuiper 7.2.0.0
        /// </summary>
        public MachineImageType ImageType { get; set; }

        /// <summary>
        /// An optional persistent hostname that may be applied and reported by the agent.
        /// </summary>
        public string PersistentHostname { get; set; }
    }
}
