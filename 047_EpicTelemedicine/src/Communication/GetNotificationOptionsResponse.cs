/*
 * Carries the notification settings from the options lookup: which channels to show and pre-check,
 * plus the email and phone on file, on top of the MyChartDatabaseResponse base.
 */
using System.Runtime.Serialization;

using Epic.PatientEngagement.Core.Database.Services;
using Epic.Telemedicine.Model;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class GetNotificationOptionsResponse : MyChartDatabaseResponse
    {
        [DataMember]
        public bool CheckEmailOption { get; set; }

        [DataMember]
        public bool CheckSMSOption { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        /// <summary>
        /// Lacks DataMember, so a data contract serializer leaves it out; the request's catch block
        /// sets it directly.
        /// </summary>
        public Model.Error Error { get; set; }

        [DataMember]
        public string PhoneNumber { get; set; }

        [DataMember]
        public bool ShowEmailOption { get; set; }

        [DataMember]
        public bool ShowSMSOption { get; set; }
    }
}
