using Epic.Release.Data;
using Epic.Release.Security;
using System;
using System.Net;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Decrypts an encrypted credential
    /// </summary>
    internal class CredentialDecryptor
    {
        /// <summary>
        /// Only the encrypted form is stored. Each GetDecryptedCredential call decrypts again and
        /// deserializes a new NetworkCredential.
        /// </summary>
        private readonly AsymmetricHybridCipherData _credentialData;
        private readonly ISecurityModule _securityModule;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="credentialData">The credential data to decrypt.</param>
        public CredentialDecryptor(AsymmetricHybridCipherData credentialData)
            : this (credentialData, ClientContextFactory.GetClientContext()?.SecurityModule)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="credentialData">The credential data to decrypt.</param>
        /// <param name="securityModule">The security module used to decrypt (should be the same one as used to encrypt).</param>
        internal CredentialDecryptor(AsymmetricHybridCipherData credentialData, ISecurityModule securityModule)
        {
            _credentialData = credentialData ?? throw new ArgumentNullException(nameof(credentialData));
            // The public constructor passes null when no client context is available, so that case
            // throws here rather than at decryption time.
            _securityModule = securityModule ?? throw new ArgumentNullException(nameof(securityModule));
        }

        /// <summary>
        /// Gets the decrypted credential.
        /// </summary>
        /// <returns>The credential.</returns>
        public NetworkCredential GetDecryptedCredential() =>
            JsonSerializationHelper.ConvertFromJsonBinary<NetworkCredential>(_securityModule.DecryptUsingPrivateKey(_credentialData));
    }
}
