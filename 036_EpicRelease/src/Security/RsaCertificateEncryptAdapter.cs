/*
 * Encrypts and decrypts byte arrays with the RSA keys of a certificate found by thumbprint in a
 * Windows certificate store. A Lazy wrapper delays reading the store until the certificate is
 * first used. Construction therefore only checks that a thumbprint was given. Encryption uses the
 * public key, and decryption first confirms the certificate holds a private key.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Epic.Release.Security
{
    public class RsaCertificateEncryptAdapter : IEncryptor<byte[], byte[]>
    {
        private readonly Lazy<X509Certificate2> _lazyCertificate;
        
        private X509Certificate2 _certificate => _lazyCertificate.Value;

        public RsaCertificateEncryptAdapter(string thumbprint, StoreName storeName, StoreLocation storeLocation)
        {
            if (string.IsNullOrEmpty(thumbprint))
            {
                throw new ArgumentNullException(nameof(thumbprint));
            }

            // With the default Lazy thread mode, the first result is cached. An exception from the
            // lookup is cached too, so later accesses rethrow it without searching the store
            // again.
            _lazyCertificate = new Lazy<X509Certificate2>(() => GetCertificateFromStore(thumbprint, storeName, storeLocation));
        }

        private X509Certificate2 GetCertificateFromStore(string thumbprint, StoreName storeName, StoreLocation storeLocation)
        {
            var notFoundException = new ArgumentException($"Certificate {thumbprint} was not found in {storeName}.");

            var store = new X509Store(storeName, storeLocation);
            try
            {
                store.Open(OpenFlags.ReadOnly);

                foreach (var candidate in store.Certificates)
                {
                    if (thumbprint.Equals(candidate.Thumbprint, StringComparison.OrdinalIgnoreCase))
                    {
                        // A certificate that matches the thumbprint but whose public key is not an
                        // RSACryptoServiceProvider raises the same not-found error as a missing
                        // one.
                        if (!(candidate.PublicKey.Key is RSACryptoServiceProvider))
                        {
                            throw notFoundException;
                        }

                        return candidate;
                    }
                }
            }
            finally
            {
                // The store is closed whether the loop returns a certificate or throws.
                store.Close();
            }
            throw notFoundException;
        }

        public bool CertificateExists()
        {
            try
            {
                // Any failure during the lookup, including no match, yields false instead of an
                // exception.
                return _certificate != null;
            }
            catch
            {
                return false;
            }
        }

        public byte[] Encrypt(byte[] plain)
        {
            // The true argument selects OAEP padding; Decrypt uses the same setting.
            return ((RSACryptoServiceProvider)_certificate.PublicKey.Key).Encrypt(plain, true);
        }

        public byte[] Decrypt(byte[] encrypted)
        {
            if (!_certificate.HasPrivateKey)
            {
                var subject = _certificate.GetNameInfo(X509NameType.DnsName, false);
                throw new Exception("Certificate " + subject + " does not contain a private key for decryption.");
            }

            return ((RSACryptoServiceProvider)_certificate.PrivateKey).Decrypt(encrypted, true);
        }
    }
}
