using Epic.Release.IO;
using Epic.Release.Security.Signatures.Certificates;
using Epic.Release.Security.Signatures.Exemptions;

namespace Epic.Release.Security.Signatures.ValidatorFactories
{
    /// <summary>
    /// The file to validate, the certificates accepted for it and what exempts it.
    /// </summary>
    public interface IGetValidatorInput
    {
        ICertificateInfoEquator CertificateInfoEquator { get; }

        IFileInfo File { get; }

        IGetExemptionInput ExemptionInput { get; }
    }
}
