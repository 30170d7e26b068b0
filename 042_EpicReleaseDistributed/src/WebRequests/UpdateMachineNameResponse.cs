using System.Runtime.Serialization;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// The constructor sets Success to true, so a payload without Success deserializes as success.
    /// </summary>
    [DataContract]
    public class UpdateMachineNameResponse
    {
        /// <summary>
        /// Default constructor (used by Newtonsoft.Json)
        /// </summary>
        public UpdateMachineNameResponse()
        {
            Success = true;
            Error = null;
        }

        [DataMember]
        public bool Success { get; set; }

        /// <summary>
        /// Null on success. Failed stores the given message, which may itself be null.
        /// </summary>
        [DataMember]
        public string? Error { get; set; }

        /// <summary>
        /// Factory method for returning a success result
        /// </summary>
        /// <returns><see cref="UpdateMachineNameResponse"/></returns>
        public static UpdateMachineNameResponse Successful() => new UpdateMachineNameResponse();

        /// <summary>
        /// Factory method for returning a failure result
        /// </summary>
        /// <returns><see cref="UpdateMachineNameResponse"/></returns>
        public static UpdateMachineNameResponse Failed(string errorMessage) => new UpdateMachineNameResponse
        {
            Success = false,
            Error = errorMessage
        };
    }
}
