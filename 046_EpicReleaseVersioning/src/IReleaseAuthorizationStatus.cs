namespace Epic.Release.Versioning
{
    /// <summary>
    /// The XPG number and the PR number that identify one authorized release.
    /// </summary>
    public interface IReleaseAuthorizationIdentifiers
    {
        /// <summary>
        /// Gets the PR Number
        /// </summary>
        int DisplayId { get; }

        /// <summary>
        /// Gets the XPG Number, if authorized through the XPG-08 process.
        /// </summary>
        int? XpgId { get; }
    }

    public interface IReleaseAuthorizationStatus : IReleaseAuthorizationIdentifiers
    {
        /// <summary>
        /// Gets a value indicating whether this instance has been voided.
        /// </summary>
        bool IsVoided { get; }

        /// <summary>
        /// Gets a value indicating whether this instance has been released.
        /// </summary>
        bool IsComplete { get; }
    }
}
