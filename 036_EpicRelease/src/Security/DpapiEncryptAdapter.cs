using System.Security.Cryptography;

namespace Epic.Release.Security
{
    /// <summary>
    /// Bytes protected with DPAPI, with the entropy and scope given.
    /// </summary>
    public class DpapiEncryptAdapter : IEncryptor<byte[], byte[]>
    {
        private readonly byte[] _entropy;
        private readonly DataProtectionScope _scope;

        public DpapiEncryptAdapter(byte[] entropy, DataProtectionScope scope)
        {
            _entropy = entropy;
            _scope = scope;
        }

        public byte[] Encrypt(byte[] plain) => ProtectedData.Protect(plain, _entropy, _scope);

        public byte[] Decrypt(byte[] encrypted) => ProtectedData.Unprotect(encrypted, _entropy, _scope);
    }
}
