/*
 * Answer to GetProviderStatusRequest. It adds one serialized flag to the base database response.
 */
using System.Runtime.Serialization;
using Epic.PatientEngagement.Core.Database.Services;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class GetProviderStatusResponse : MyChartDatabaseResponse
    {
        [DataMember]
        public bool IsProviderConnected { get; set; }
    }
}
