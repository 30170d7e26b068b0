using System;
using System.Security.Cryptography.X509Certificates;

namespace Epic.Release.Security.Signatures.Certificates
{
    /// <summary>
    /// Accepts any certificate of the maker: one whose organization (O=) is that of the certificate these libraries
    /// are themselves signed with. Where these libraries are unsigned, no certificate is accepted.
    /// </summary>
    public class AllEpicCertificatesEquator : ICertificateInfoEquator
    {
        private static readonly Lazy<string> OwnOrganization = new Lazy<string>(() =>
        {
            try
            {
                return GetOrganization(X509Certificate.CreateFromSignedFile(typeof(AllEpicCertificatesEquator).Assembly.Location).Subject);
            }
            catch (Exception)
            {
                return null;
            }
        });

        public bool IsEquivalent(X509Certificate certificate)
        {
            if (certificate == null || OwnOrganization.Value == null)
            {
                return false;
            }

            return string.Equals(GetOrganization(certificate.Subject), OwnOrganization.Value, StringComparison.OrdinalIgnoreCase);
        }

        private static string GetOrganization(string subject)
        {
            foreach (var part in new X500DistinguishedName(subject).Decode(X500DistinguishedNameFlags.UseNewLines).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (part.StartsWith("O=", StringComparison.OrdinalIgnoreCase))
                {
                    return part.Substring(2).Trim().Trim('"');
                }
            }

            return null;
        }
    }
}
