using System;
using System.Security.Cryptography.X509Certificates;

namespace DorroRio.Security
{
    /// <summary>
    /// Helper class for token signature verification. The Revocation version of <see cref="TokenSignatureHelper"/> with the initialization code moved to the constructor.
    /// </summary>
    [Obsolete("All TokenSignatureHelpers are now thread-safe and re-entrant.")]
    public class TokenSignatureHelperR : TokenSignatureHelper
    {
        /// <summary>
        /// Constructor for TokenSignatureHelperR
        /// </summary>
        /// <param name="serverCertFilename">Certificate file to use</param>
        /// <param name="caCertFilename">Certificate file of approved root CA</param>
        /// <exception cref="TokenSignatureHelperException">
        /// The factory could not load the certificates required to validate the EpicWebToken signatures based on the current chain validation policy configuration
        /// </exception>
        [Obsolete("All TokenSignatureHelpers are now thread-safe and re-entrant.")]
        public TokenSignatureHelperR(string serverCertFilename, string caCertFilename) : base(serverCertFilename, false, X509RevocationMode.Offline, X509ChainStatusFlags.NoError, caCertFilename)
        {
        }
    }
}
