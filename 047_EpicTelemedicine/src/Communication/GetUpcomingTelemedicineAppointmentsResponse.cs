/*
 * Lists upcoming telemedicine appointments and flags whether the patient is already in a queue, on
 * top of the MyChartDatabaseResponse base fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Epic.PatientEngagement.Core.Database.Services;
using Epic.Telemedicine.Model;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class GetUpcomingTelemedicineAppointmentsResponse : MyChartDatabaseResponse
    {
        [DataMember]
        public List<TelemedicineAppointment> Appointments { get; set; }

        [DataMember]
        public bool IsPatientInQueue { get; set; }
    }
}
