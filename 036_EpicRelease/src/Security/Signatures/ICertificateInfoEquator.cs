using System.Security.Cryptography.X509Certificates;

namespace Epic.Release.Security.Signatures.Certificates
{
    /// <summary>
    /// Decides whether the certificate a file is signed with is one the caller accepts.
    /// </summary>
    public interface ICertificateInfoEquator
    {
        bool IsEquivalent(X509Certificate certificate);
    }
}
