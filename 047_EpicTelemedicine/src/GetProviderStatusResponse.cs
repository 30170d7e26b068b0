/*
 * Data-contract result that holds only the provider-connected flag and has no Error field.
 */
namespace Epic.Telemedicine
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract]
    public class GetProviderStatusResponse
    {
        [DataMember]
        public bool IsProviderConnected { get; set; }
    }
}
