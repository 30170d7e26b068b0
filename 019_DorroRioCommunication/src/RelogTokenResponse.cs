/*
 * Carries a single token string returned as a serialized data contract.
 */
namespace DorroRio.Communication
{
    [System.Runtime.Serialization.DataContract]
    public sealed class RelogTokenResponse
    {
        [System.Runtime.Serialization.DataMember]
        public string Token { get; set; }
    }
}
