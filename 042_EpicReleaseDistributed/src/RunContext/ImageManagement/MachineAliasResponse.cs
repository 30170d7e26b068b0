using System.Runtime.Serialization;

namespace Epic.Release.Distributed.RunContext.ImageManagement
{
    /// <summary>
    /// The constructor sets Success to true, so a payload without a Success field deserializes as
    /// success. Successful() relies on these defaults.
    /// </summary>
    [DataContract]
    public class MachineAliasResponse
    {
        /// <summary>
        /// Default constructor (used by Newtonsoft.Json)
        /// </summary>
        public MachineAliasResponse()
        {
            Success = true;
            Error = null;
        }

        [DataMember]
        public bool Success { get; set; }

        [DataMember]
        public string? Error { get; set; }

        /// <summary>
        /// Factory method for returning a success result
        /// </summary>
        /// <returns><see cref="MachineAliasResponse"/></returns>
        public static MachineAliasResponse Successful() => new MachineAliasResponse();
    }
}
