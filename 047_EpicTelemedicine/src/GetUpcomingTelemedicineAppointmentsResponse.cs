/*
 * Holds the appointment list and queue flag that Services.GetUpcomingTelemedicineAppointments
 * copies from the remote result; it has no Error field.
 */
namespace Epic.Telemedicine
{
    using System.Collections.Generic;
    using System.ServiceModel;

    
    public class GetUpcomingTelemedicineAppointmentsResponse
    {
        public List<Epic.Telemedicine.Model.TelemedicineAppointment> Appointments { get; set; }

        public bool IsPatientInQueue { get; set; }

    }
}
