namespace Epic.Release.Security.Signatures.Validation
{
    /// <summary>
    /// How the checks a <see cref="SignatureValidatorInput"/> asks for combine.
    /// </summary>
    public enum SignatureValidationMode
    {
        /// <summary>
        /// One passing check is enough.
        /// </summary>
        Any = 0,

        /// <summary>
        /// Every check asked for must pass.
        /// </summary>
        All = 1
    }
}
