/*
 * Data contract whose single member is a list of strings sent as a registration request.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.EcfCommands
{
    [DataContract]
    public class ClientRegistrationRequest
    {
        [DataMember]
        public List<string> Value { get; set; }
    }
}
