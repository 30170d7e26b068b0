using System;
using Epic.Release.IO;
using Epic.Release.Security.Signatures.Certificates;

namespace Epic.Release.Security.Signatures.Validation
{
    /// <summary>
    /// The file a <see cref="SignatureValidator"/> checks, the certificates it accepts and which checks it runs.
    /// </summary>
    public class SignatureValidatorInput
    {
        /// <param name="certificateInfoEquator">Decides whether the signer's certificate is accepted.</param>
        /// <param name="file">The signed file.</param>
        /// <param name="validateSigner">Whether the signer's certificate must be one the equator accepts.</param>
        /// <param name="validateChain">Whether the signer's certificate must chain to a trusted root.</param>
        public SignatureValidatorInput(ICertificateInfoEquator certificateInfoEquator, IFileInfo file, bool validateSigner, bool validateChain)
        {
            CertificateInfoEquator = certificateInfoEquator;
            File = file ?? throw new ArgumentNullException(nameof(file));
            ValidateSigner = validateSigner;
            ValidateChain = validateChain;
        }

        public ICertificateInfoEquator CertificateInfoEquator { get; }

        public IFileInfo File { get; }

        public bool ValidateSigner { get; }

        public bool ValidateChain { get; }

        public SignatureValidationMode Mode { get; set; } = SignatureValidationMode.All;
    }
}
