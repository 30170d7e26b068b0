namespace Epic.Release.Security.Signatures.Exemptions
{
    /// <summary>
    /// What decides whether a file is exempt from the signature check: a file whose hash is the reference hash is exempt.
    /// </summary>
    public interface IGetExemptionInput
    {
        IReferenceHashProvider ReferenceHashProvider { get; }
    }
}
