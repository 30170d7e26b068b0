/*
 * Result of a connection status update: the telemed user ID, a status code and the device; Error,
 * set on failure, is not a DataMember.
 */
using System.Runtime.Serialization;

using Epic.Telemedicine.Model;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class SetConnectionStatusResponse
    {
        [DataMember]
        public string TelemedUserID { get; set; }
        [DataMember]
        public int Status { get; set; }
        [DataMember]
        public Device Device { get; set; }

        public Model.Error Error { get; set; }
    }
}
