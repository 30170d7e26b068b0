/*
 * Result of the clear command. It adds a serialized success flag and an Error to the base database
 * response.
 */
using System.Runtime.Serialization;
using Epic.PatientEngagement.Core.Database.Services;
using Epic.Telemedicine.Model;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class ClearLocalLVVResponse : MyChartDatabaseResponse
    {
        [DataMember]
        public bool Success { get; set; }

        [DataMember]
        public Error Error { get; set; }
    }
}
