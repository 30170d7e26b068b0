using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// This class complies with the OAuth 2.0 standard.
    /// </summary>
    [DataContract]
    public sealed class OAuth2Data
    {
        /// <summary>
        /// Client identifier used in the OAuth 2.0 exchange.
        /// </summary>
        [DataMember]
        public string ClientID { get; set; }
        /// <summary>
        /// Redirect URI registered for the client.
        /// </summary>
        [DataMember]
        public string RedirectURI { get; set; }        
    }
}
