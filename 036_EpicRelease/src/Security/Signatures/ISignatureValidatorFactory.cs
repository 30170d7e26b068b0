using Epic.Release.Security.Signatures.Validation;

namespace Epic.Release.Security.Signatures.ValidatorFactories
{
    public interface ISignatureValidatorFactory
    {
        ISignatureValidator GetValidator(IGetValidatorInput input);
    }
}
