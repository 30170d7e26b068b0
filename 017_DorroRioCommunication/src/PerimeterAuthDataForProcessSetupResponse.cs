using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// A class for perimeter auth data to the process setup response.
    /// </summary>  
    [DataContract]
    public sealed class PerimeterAuthDataForProcessSetupResponse
    {
        /// <summary>
        /// Plain strings; this class neither checks nor changes either token.
        /// </summary>
        [DataMember]
        public string ClientToken { get; set; }

        [DataMember]
        public string UserToken { get; set; }
    }
}
