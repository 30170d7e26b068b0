namespace DorroRio.Communication
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Data returned from validating a broker token.
    /// </summary>
    [DataContract]
    public class BrokerCacheData
    {
        /// <summary>
        /// The wire names are the lowercase names given here, not the property names.
        /// </summary>
        [DataMember(Name = "expiration")]
        public long Expiration { get; set; }

        [DataMember(Name = "token")]
        public string Token { get; set; }
    }
}
