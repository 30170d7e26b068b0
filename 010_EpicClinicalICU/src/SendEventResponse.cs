using DorroRio;
using DorroRio.Security;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
    /// <summary>
    /// The SendEventResponse is returned after an event has been sent
    /// </summary>
    [DataContract]
    public class SendEventResponse : ECFResponse
    {
        #region Parameters

        /// <summary>
        /// True if the event host acknowledged it
        /// </summary>
        [DataMember]
        public bool Success { get; set; }

        /// <summary>
        /// Maybe an error or info message. UI can construct a user friendly text where needed if this is not user friendly
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// NOT USED CURRENTLY
        /// </summary>
        [DataMember]
        public string IEVID { get; set; }

        /// <summary>
        /// NOT USED CURRENTLY
        /// </summary>
        [DataMember]
        public string IEVLN { get; set; }
        #endregion
    }
}
