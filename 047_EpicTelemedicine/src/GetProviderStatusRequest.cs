/*
 * Data-contract request that names the visit by CSN; the parameterless constructor leaves CSN
 * null, and the other one sets it directly.
 */
namespace Epic.Telemedicine
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract]
    public class GetProviderStatusRequest
    {
        [DataMember]
        public string CSN { get; set; }

        public GetProviderStatusRequest()
        { }

        public GetProviderStatusRequest(string CSN)
        {
            this.CSN = CSN;
        }
    }
}
