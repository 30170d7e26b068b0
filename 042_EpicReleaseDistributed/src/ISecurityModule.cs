using Epic.Release.Security;

namespace Epic.Release.Distributed
{
    public interface ISecurityModule
    {
        void DoInstalledSetup(byte[] activationKey, byte[] publicKey);

        void DoInitialSetup();
        
        AsymmetricHybridCipherData EncryptForKuiper(byte[] data);

        byte[] DecryptUsingPrivateKey(AsymmetricHybridCipherData cipherData);

        byte[] GetEncryptedIV();
    }
}
