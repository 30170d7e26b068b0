/*
 * Serializable error detail carried in responses, with a numeric ErrorID, a description and a
 * string ErrorCode.
 */
using System.Runtime.Serialization;

namespace Epic.Telemedicine.Model
{
    [DataContract]
    public class Error
    {
        [DataMember]
        public int ErrorID { get; set; }

        [DataMember]
        public string ErrorDescription { get; set; }

        [DataMember]
        public string ErrorCode { get; set; }
    }
}
