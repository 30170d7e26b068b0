namespace Epic.CommunityAccess.WebCorps.Administration.OperationalDatabase
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Model class for the response data of ECF Sso key command.
    /// </summary>
    [DataContract]
    public class SsoKeyResponse
    {
        /// <summary>
        /// Gets or sets the response code.
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the response messages.
        /// </summary>
        [DataMember]
        public string[] Messages { get; set; }
    }
}
