/*
 * Serializable record of one device: its portal address, login, owner, group, extension,
 * conference and configuration identifiers.
 */
using System.Runtime.Serialization;

namespace Epic.Telemedicine.Model
{
    [DataContract]
    public class Device
    {
        [DataMember]
        public string DeviceID { get; set; }

        [DataMember]
        public string PortalAddress { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string Owner { get; set; }

        [DataMember]
        public string Group { get; set; }

        [DataMember]
        public string Extension { get; set; }

        /// <summary>
        /// Kept as a plain int, like SpecialType, with no range check or named values in this
        /// class.
        /// </summary>
        [DataMember]
        public int CameraType { get; set; }

        [DataMember]
        public string ConferenceID { get; set; }

        [DataMember]
        public string ConfigurationDeviceID { get; set; }

        [DataMember]
        public int SpecialType { get; set; }
    }
}
