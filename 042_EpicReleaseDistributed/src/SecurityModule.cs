using System;
using System.Security.Cryptography;
using Epic.Release.Distributed.Registry;
using Epic.Release.Security;

namespace Epic.Release.Distributed
{
    /// <summary>
    /// The agent's keys: its own RSA key pair and IV (made once at install), the activation key and the server's
    /// public key (given at install), all kept DPAPI-encrypted in its registry key; and the hybrid encryption to and
    /// from the server with them.
    /// </summary>
    internal class SecurityModule : ISecurityModule
    {
        private const int KeySize = 2048;

        /// <summary>
        /// The IV that access tokens between agent and server are encrypted with (the token itself carries none).
        /// </summary>
        internal static readonly byte[] DefaultIVForDistributedTokens = new byte[16];

        private readonly IRegistryModule _registryModule;

        public SecurityModule(IRegistryModule registryModule)
        {
            _registryModule = registryModule ?? throw new ArgumentNullException(nameof(registryModule));
        }

        public void DoInitialSetup()
        {
            using (var rsa = new RSACryptoServiceProvider(KeySize) { PersistKeyInCsp = false })
            using (var aes = Aes.Create())
            {
                _registryModule.SetPublicPrivateKeyPair(rsa.ExportCspBlob(false), rsa.ExportCspBlob(true));
                _registryModule.SetIV(aes.IV);
            }

            _registryModule.ReadSecurityFromRegistry();
        }

        public void DoInstalledSetup(byte[] activationKey, byte[] publicKey)
        {
            _registryModule.SetActivationKey(activationKey);
            _registryModule.SetKuiperPublicKey(publicKey);
        }

        public AsymmetricHybridCipherData EncryptForKuiper(byte[] data) =>
            new AsymmetricHybridEncryptor(KeySize, _registryModule.ReadEncryptedValue<byte[]>("KuiperPublicKey")).Encrypt(data);

        public byte[] DecryptUsingPrivateKey(AsymmetricHybridCipherData cipherData) =>
            new AsymmetricHybridEncryptor(KeySize, _registryModule.ReadEncryptedValue<byte[]>("PrivateKey")).Decrypt(cipherData);

        /// <summary>
        /// This agent's IV, RSA-encrypted (OAEP) for the server.
        /// </summary>
        public byte[] GetEncryptedIV()
        {
            using (var rsa = new RSACryptoServiceProvider(KeySize) { PersistKeyInCsp = false })
            {
                rsa.ImportCspBlob(_registryModule.ReadEncryptedValue<byte[]>("KuiperPublicKey"));
                return rsa.Encrypt(_registryModule.ReadEncryptedValue<byte[]>("IV"), true);
            }
        }
    }
}
