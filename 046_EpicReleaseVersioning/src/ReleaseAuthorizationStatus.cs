namespace Epic.Release.Versioning
{
    /// <summary>
    /// A data container class for Release Authorization Statuses
    /// </summary>
    public class ReleaseAuthorizationStatus : ReleaseAuthorizationIdentifiers, IReleaseAuthorizationStatus
    {
        /// <summary>
        /// Whether the release authorization is voided.
        /// </summary>
        public bool IsVoided { get; set; }

        /// <summary>
        /// Whether the release authorization is complete.
        /// </summary>
        public bool IsComplete { get; set; }
    }
}
