using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Container for OAuth2 data posted to the login service.
    /// </summary> 
    [DataContract]
    public sealed class OAuth2Data
    {
        [DataMember]
        public string ClientID { get; set; }

        /// <summary>
        /// The property name is the serialized name; renaming it changes the contract.
        /// </summary>
        [DataMember]
        public string RedirectURI { get; set; }
    }
}
