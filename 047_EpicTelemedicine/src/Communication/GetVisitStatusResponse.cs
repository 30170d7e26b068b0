/*
 * Answer to GetVisitStatusRequest. It adds serialized Exists and IsActive flags and an Error to
 * the base database response.
 */
using System.Runtime.Serialization;
using Epic.PatientEngagement.Core.Database.Services;
using Epic.Telemedicine.Model;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class GetVisitStatusResponse : MyChartDatabaseResponse
    {
        [DataMember]
        public bool Exists { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public Error Error { get; set; }

    }
}
