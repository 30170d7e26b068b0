/*
 * Asks for a named command to run, with a token and a payload.
 */
using System.Runtime.Serialization;

namespace DorroRio.Communication.Internal.Proxy
{
    [DataContract]
    class ProxyExecuteCommandRequest
    {
        [DataMember]
        public string CommandName { get; set; }
        [DataMember]
        public string ProxyToken { get; set; }
        /// <summary>
        /// Declared as object, so the serializer must know its runtime type.
        /// </summary>
        [DataMember] 
        public object CommandRequest { get; set; }
    }
}
