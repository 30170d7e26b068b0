using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Request to validate an egauth token.
    /// </summary>
    [DataContract]
    public class ValidateTokenRequest
    {
        /// <summary>
        /// Egauth token.
        /// </summary>
        [DataMember]
        public string EGAUTHToken { get; set; }
    }

    /// <summary>
    /// Response to validate egauth token call.
    /// </summary>
    [DataContract]
    public class ValidateTokenResponse
    {
        /// <summary>
        /// The TRUE if the token is valid; otherwise, FALSE.
        /// </summary>
        [DataMember]
        public bool Valid { get; set; }
    }
}
