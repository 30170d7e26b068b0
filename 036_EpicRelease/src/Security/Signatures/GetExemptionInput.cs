using System;

namespace Epic.Release.Security.Signatures.Exemptions
{
    public class GetExemptionInput : IGetExemptionInput
    {
        public GetExemptionInput(IReferenceHashProvider referenceHashProvider)
        {
            ReferenceHashProvider = referenceHashProvider ?? throw new ArgumentNullException(nameof(referenceHashProvider));
        }

        public IReferenceHashProvider ReferenceHashProvider { get; }
    }
}
