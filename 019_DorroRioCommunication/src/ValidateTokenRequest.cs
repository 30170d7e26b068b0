using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Represents a request to validate a non-expired token.
    /// </summary>
    [DataContract]
    public class ValidateTokenRequest
    {
        /// <summary>
        /// The user's EGA Token.
        /// </summary>
        [DataMember]
        public string EGAUTHToken { get; set; }
    }
}
