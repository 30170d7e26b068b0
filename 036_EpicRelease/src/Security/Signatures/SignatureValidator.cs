using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace Epic.Release.Security.Signatures.Validation
{
    /// <summary>
    /// Checks a file's Authenticode signer: accepted by the input's equator and/or chaining to a trusted root, the
    /// checks combined as the input's <see cref="SignatureValidationMode"/> says. An unsigned file always fails.
    /// </summary>
    public class SignatureValidator : ISignatureValidator
    {
        private readonly SignatureValidatorInput _input;

        public SignatureValidator(SignatureValidatorInput input)
        {
            _input = input ?? throw new ArgumentNullException(nameof(input));
        }

        public void Validate()
        {
            X509Certificate certificate;
            try
            {
                certificate = X509Certificate.CreateFromSignedFile(_input.File.FullName);
            }
            catch (Exception e)
            {
                throw new SignatureValidationException(_input.File.FullName + " is not signed.", e);
            }

            var failures = new List<string>();
            var checks = 0;
            if (_input.ValidateSigner)
            {
                checks++;
                if (_input.CertificateInfoEquator == null || !_input.CertificateInfoEquator.IsEquivalent(certificate))
                {
                    failures.Add(_input.File.FullName + " is signed by " + certificate.Subject + ", which is not accepted.");
                }
            }

            if (_input.ValidateChain)
            {
                checks++;
                using (var chain = new X509Chain())
                {
                    if (!chain.Build(new X509Certificate2(certificate)))
                    {
                        failures.Add("The certificate of " + _input.File.FullName + " does not chain to a trusted root: "
                                     + string.Join("; ", chain.ChainStatus.Select(s => s.StatusInformation)));
                    }
                }
            }

            bool valid = _input.Mode == SignatureValidationMode.All ? failures.Count == 0 : checks == 0 || failures.Count < checks;
            if (!valid)
            {
                throw new SignatureValidationException(string.Join(Environment.NewLine, failures));
            }
        }
    }
}
