namespace Epic.Release.Versioning
{
    /// <summary>
    /// A data container class for Release Authorization Identifiers
    /// </summary>
    public class ReleaseAuthorizationIdentifiers : IReleaseAuthorizationIdentifiers
    {
        /// <summary>
        /// The client product release ID.
        /// </summary>
        public int DisplayId { get; set; }

        /// <summary>
        /// The XPG product release ID.
        /// </summary>
        public int? XpgId { get; set; }
    }
}
