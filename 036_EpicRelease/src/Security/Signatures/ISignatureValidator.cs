namespace Epic.Release.Security.Signatures.Validation
{
    public interface ISignatureValidator
    {
        /// <exception cref="SignatureValidationException">If the signature is not valid.</exception>
        void Validate();
    }
}
