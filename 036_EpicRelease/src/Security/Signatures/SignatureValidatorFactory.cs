using System;
using System.Security.Cryptography.X509Certificates;
using Epic.Release.Security.Signatures.Validation;

namespace Epic.Release.Security.Signatures.ValidatorFactories
{
    /// <summary>
    /// Gives a validator that accepts a file exempted by its reference hash, else requires the file to be signed with
    /// a certificate the input's equator accepts.
    /// </summary>
    public class SignatureValidatorFactory : ISignatureValidatorFactory
    {
        public ISignatureValidator GetValidator(IGetValidatorInput input)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            return new CertificateSignatureValidator(input);
        }

        private class CertificateSignatureValidator : ISignatureValidator
        {
            private readonly IGetValidatorInput _input;

            public CertificateSignatureValidator(IGetValidatorInput input)
            {
                _input = input;
            }

            public void Validate()
            {
                var referenceHashProvider = _input.ExemptionInput.ReferenceHashProvider;
                if (!string.IsNullOrEmpty(referenceHashProvider.GetReferenceHash())
                    && new FileHashVerifier(new HexStringHashVerifier(referenceHashProvider, new HashAlgorithmFactory()), _input.File).VerifyHash())
                {
                    return;
                }

                X509Certificate certificate;
                try
                {
                    certificate = X509Certificate.CreateFromSignedFile(_input.File.FullName);
                }
                catch (Exception e)
                {
                    throw new SignatureValidationException(_input.File.FullName + " is not signed.", e);
                }

                if (_input.CertificateInfoEquator == null || !_input.CertificateInfoEquator.IsEquivalent(certificate))
                {
                    throw new SignatureValidationException(_input.File.FullName + " is signed by " + certificate.Subject + ", which is not accepted.");
                }
            }
        }
    }
}
