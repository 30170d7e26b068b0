/*
 * Result of a streaming status update: the status code, plus an Error that is set on failure and
 * is not a DataMember.
 */
using System.Runtime.Serialization;

using Epic.Telemedicine.Model;

namespace Epic.Telemedicine.Communication
{
    [DataContract]
    public class SetStreamingStatusResponse
    {
        [DataMember]
        public int StreamingStatus { get; set; }

        public Model.Error Error { get; set; }
    }
}
