/*
 * Serializable pair of an appointment CSN and a flag marking it as on demand.
 */
using System.Runtime.Serialization;

namespace Epic.Telemedicine.Model
{
    [DataContract]
    public class TelemedicineAppointment
    {
        [DataMember]
        public string CSN { get; set; }

        [DataMember]
        public bool IsOnDemand { get; set; }
    }
}
