using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Represents a response that validates whether a token is valid.
    /// </summary>
    [DataContract]
    public class ValidateTokenResponse
    {
        /// <summary>
        /// Indicates whether the requested token is valid.
        /// </summary>
        [DataMember]
        public bool Valid { get; set; }
    }
}
