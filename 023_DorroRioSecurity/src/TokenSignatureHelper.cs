using System;
using DorroRio.Security.Properties;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace DorroRio.Security {
    /// <summary>
    /// An instance holds only a readonly key string, and each VerifySignature call builds its own
    /// provider, so calls share no mutable state.
    /// </summary>
    public class TokenSignatureHelper
    {
        readonly string _publicKeyXML;

        /// <summary>
        /// Instantiates a new TokenSignatureHelper, which uses the public key in the server certificate to
        /// verify signatures generated with a matching private key.
        /// </summary>
        /// <param name="serverCertFilename">File name of a .cer file containing the public key</param>
        /// <param name="dontValidate">Should we skip certificate validation? This can be used if you don't want to ship a CA cert because it changes too often</param>
        /// <param name="revocationCheckMode">What method should we use to check for revocation status (e.g. do we need internet access?)</param>
        /// <param name="ignoreStatus">Which problems can we ignore and still consider the certificate good?</param>
        /// <param name="caCertFilename">File name of a .cer file containing the CA cert (optional, but needed to make use of verification of intermediate certificates)</param>
        public TokenSignatureHelper(
            string serverCertFilename,
            bool dontValidate = false,
            X509RevocationMode revocationCheckMode = X509RevocationMode.Online,
            X509ChainStatusFlags ignoreStatus = X509ChainStatusFlags.NoError, // do not forget to mask out X509ChainStatusFlags.RevocationStatusUnknown and X509ChainStatusFlags.OfflineRevocation if you want to use it
            string caCertFilename = "")
        {
            // An empty name is rejected the same way as null.
            if (string.IsNullOrEmpty(serverCertFilename))
                throw new ArgumentNullException("serverCertFilename");

            X509Certificate2 caCert = null;
            X509Certificate2 serverCert = new X509Certificate2(serverCertFilename);
            if (!string.IsNullOrEmpty(caCertFilename))
                caCert = new X509Certificate2(caCertFilename);

            if (!dontValidate)
            {
                // Verify certificate chain
                X509Chain x509Chain = new X509Chain();
                if (caCert != null)
                    x509Chain.ChainPolicy.ExtraStore.Add(caCert);
                
                x509Chain.ChainPolicy.RevocationMode = revocationCheckMode;

                // The Build result is not used; the per-element statuses below decide acceptance.
                x509Chain.Build(serverCert);
                try
                {
                    var chainElements = x509Chain.ChainElements.GetEnumerator();
                    while (chainElements.MoveNext())
                    {
                        X509ChainElement element = chainElements.Current;
                        foreach (X509ChainStatus status in element.ChainElementStatus)
                        {
                            // A status passes only when every flag it carries is in ignoreStatus.
                            // With RevocationStatusUnknown | OfflineRevocation ignored,
                            // RevocationStatusUnknown alone passes but NotTimeValid throws.
                            if ((status.Status & ignoreStatus) != status.Status)
                                throw new ArgumentException(string.Format(Resources.TokenSignatureHelper_CertificateValidationError, element.Certificate.Thumbprint, status.StatusInformation));
                        }
                    }
                }
                catch (ArgumentException)
                {
                    // was it what we wanted to ignore?
                    bool found = false;
                    // This fallback applies only when a CA cert was supplied and it appears in the
                    // built chain. The chain's overall status is then rechecked with
                    // suppliedCaStatus also allowed.
                    if (caCert != null)
                    {
                        var chainElements = x509Chain.ChainElements.GetEnumerator();
                        while (chainElements.MoveNext())
                        {
                            if (!chainElements.Current.Certificate.Equals(caCert))
                                continue;
                            found = true;
                            break;
                        }

                        // the supplied CA may be untrusted locally and publish no revocation list; any other problem still counts
                        const X509ChainStatusFlags suppliedCaStatus = X509ChainStatusFlags.UntrustedRoot | X509ChainStatusFlags.PartialChain |
                            X509ChainStatusFlags.RevocationStatusUnknown | X509ChainStatusFlags.OfflineRevocation;
                        if (found)
                            foreach (X509ChainStatus status in x509Chain.ChainStatus)
                                if ((status.Status & (ignoreStatus | suppliedCaStatus)) != status.Status)
                                    found = false;
                    }

                    // A bare throw rethrows the first element error with its original message.
                    if (!found)
                        throw; // nope
                }
            }

            //Extract the public key
            _publicKeyXML = serverCert.PublicKey.Key.ToXmlString(false);
        }

        /// <summary>
        /// This overload checks revocation offline, unlike the Online default of the main
        /// constructor.
        /// </summary>
        [Obsolete("Use the 5-parameter constructor instead")]
        public TokenSignatureHelper(string serverCertFilename, string caCertFilename)
            : this(serverCertFilename, false, X509RevocationMode.Offline, X509ChainStatusFlags.NoError, caCertFilename)
        {
        }

        /// <summary>
        /// Verifies a signature in PKCS1 v1.5 standard (RSA)
        /// </summary>
        /// <param name="tokenB64">The original content in Base64 (to be decoded to get a hash)</param>
        /// <param name="signatureB64">Signature in Base64 format. A hash algorithm type can be specified as prefix like in $SHA1$iWGo at the start of the signature, which will be used for verification. Other than that, no interpretation of the signature is done</param>
        /// <returns>true, if signature is valid. False, if it doesn't match.</returns>
        public bool VerifySignature(string tokenB64, string signatureB64)
        {
            if (string.IsNullOrEmpty(tokenB64))
                throw new ArgumentNullException("tokenB64");
            if (string.IsNullOrEmpty(signatureB64))
                throw new ArgumentNullException("signatureB64");
            if (string.IsNullOrEmpty(_publicKeyXML))
                throw new InvalidOperationException();

            RSACryptoServiceProvider RSACryptoServiceProvider = new RSACryptoServiceProvider();
            RSACryptoServiceProvider.FromXmlString(_publicKeyXML);

            string hashType;
            // For example, "$SHA256$abc" gives endtag 7, hashType "SHA256", and leaves "abc". A
            // leading "$" with no second one makes Substring throw.
            if (signatureB64.StartsWith("$")) // e.g. $SHA1$
            {
                int endtag = signatureB64.IndexOf('$', 2);
                hashType = signatureB64.Substring(1, endtag - 1);
                signatureB64 = signatureB64.Remove(0, endtag + 1);
            }
            else
                hashType = "SHA1"; // keep backwards compatibility

            // The same name also supplies the OID passed to VerifyHash below, so it must be one
            // CryptoConfig maps.
            HashAlgorithm hasher = (HashAlgorithm)CryptoConfig.CreateFromName(hashType);


            //Make the provided strings (from the token) compliant with Base-64 encoding (replace missing /s and +s), so that it can be converted to Byte-Array
            string temp = tokenB64.Replace('-', '+').Replace('_', '/');
            // This restores padding: a 22-character string gets "==" and a 23-character one gets
            // "=". A length of 1 mod 4 gets three and still fails to decode.
            int padding = temp.Length % 4;
            if (padding > 0)
                for (int i = 0; i < 4 - padding; i++)
                    temp += "=";

            byte[] signedPlain = Convert.FromBase64String(temp);

            temp = signatureB64.Replace('-', '+').Replace('_', '/');
            padding = temp.Length % 4;
            if (padding > 0)
                for (int i = 0; i < 4 - padding; i++)
                    temp += "=";

            byte[] signature = Convert.FromBase64String(temp);

            // The decoded token is hashed here and the RSA check runs against that hash. Signer
            // and verifier must therefore use the hash named by the prefix, or SHA1 when there is
            // no prefix.
            return RSACryptoServiceProvider.VerifyHash(hasher.ComputeHash(signedPlain), CryptoConfig.MapNameToOID(hashType), signature);
        }
    }

    /// <summary>
    /// THIS CLASS IS DEPRECATED - ALL TOKENSIGNATUREHELPERS ARE NOW THREAD-SAFE AND RE-ENTRANT.
    /// </summary>
    [Obsolete("All TokenSignatureHelpers are now thread-safe and re-entrant.")]
    public class TokenSignatureHelperR : TokenSignatureHelper
    {
        /// <summary>
        /// Instantiates a new TokenSignatureHelperR.
        /// </summary>
        /// <param name="serverCertFilename">File name of a .cer file containing the public key</param>
        /// <param name="caCertFilename">File name of a .cer file containing the CA cert (optional, but needed to make use of verification of intermediate certificates)</param>
        [Obsolete("All TokenSignatureHelpers are now thread-safe and re-entrant.")]
        public TokenSignatureHelperR(string serverCertFilename, string caCertFilename)
            : base(serverCertFilename, false, X509RevocationMode.Offline, X509ChainStatusFlags.NoError, caCertFilename)
        {

        }
    }
}
