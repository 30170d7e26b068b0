using System;
using Epic.Release.IO;
using Epic.Release.Security.Signatures.Certificates;
using Epic.Release.Security.Signatures.Exemptions;

namespace Epic.Release.Security.Signatures.ValidatorFactories
{
    public class GetValidatorInput : IGetValidatorInput
    {
        public GetValidatorInput(ICertificateInfoEquator certificateInfoEquator, IFileInfo file, IGetExemptionInput exemptionInput)
        {
            CertificateInfoEquator = certificateInfoEquator;
            File = file ?? throw new ArgumentNullException(nameof(file));
            ExemptionInput = exemptionInput ?? throw new ArgumentNullException(nameof(exemptionInput));
        }

        public ICertificateInfoEquator CertificateInfoEquator { get; }

        public IFileInfo File { get; }

        public IGetExemptionInput ExemptionInput { get; }
    }
}
