using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Epic.Release.Net
{
    /// <summary>
    /// Certificate validation callbacks for requests (a request's ServerCertificateValidationCallback).
    /// </summary>
    public static class GlobalCertificateValidationAdapter
    {
        /// <summary>
        /// Accepts every server certificate, whatever its errors.
        /// </summary>
        public static bool IgnoreValidation(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }
    }
}
