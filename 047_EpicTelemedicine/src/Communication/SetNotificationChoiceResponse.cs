/*
 * Result of saving notification choices; beyond the MyChartDatabaseResponse base it holds only an
 * Error, which here is a DataMember.
 */
using System.Runtime.Serialization;

using Epic.PatientEngagement.Core.Database.Services;
using Epic.Telemedicine.Model;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class SetNotificationChoiceResponse : MyChartDatabaseResponse
    {
        [DataMember]
        public Model.Error Error { get; set; }
    }
}
