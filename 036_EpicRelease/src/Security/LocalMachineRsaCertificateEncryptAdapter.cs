/*
 * Fixes the RSA certificate adapter to look up its thumbprint in the local machine's personal (My)
 * certificate store.
 */
using System.Security.Cryptography.X509Certificates;

namespace Epic.Release.Security
{
    public class LocalMachineRsaCertificateEncryptAdapter : RsaCertificateEncryptAdapter
    {
        public LocalMachineRsaCertificateEncryptAdapter(string thumbprint)
            : base(thumbprint, StoreName.My, StoreLocation.LocalMachine)
        { }
    }
}
