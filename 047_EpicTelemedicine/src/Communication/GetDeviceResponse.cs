/*
 * Result of the GetDevice call: the device found, or an Error set when the request failed.
 */
using System.Runtime.Serialization;

using Epic.Telemedicine.Model;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class GetDeviceResponse
    {
        [DataMember]
        public Device Device { get; set; }
        [DataMember]
        public Model.Error Error { get; set; }
    }
}
