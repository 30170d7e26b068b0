/*
 * Response of EnqueuePatientRequest.Execute. It extends the base database response with a CSN, an
 * IsECheckInAvailable flag, an Error, a DxoId and a GuestProxyWprId, all serialized.
 */
using Epic.PatientEngagement.Core.Database.Services;
using Epic.Telemedicine.Model;
using System.Runtime.Serialization;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class EnqueuePatientResponse : MyChartDatabaseResponse
    {
        [DataMember]
        public string CSN { get; set; }

        [DataMember]
        public bool IsECheckInAvailable { get; set; }

        [DataMember]
        public Error Error { get; set; }

        [DataMember]
        public string DxoId { get; set; }
        [DataMember]
        public string GuestProxyWprId { get; set; }
    }
}
