/*
 * Result of a hardware status update: a status code, and an Error set on failure that sits outside
 * the data contract.
 */
using System.Runtime.Serialization;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class UpdateHardwareStatusResponse
    {
        [DataMember]
        public int Status { get; set; }

        public Model.Error Error { get; set; }
    }
}
