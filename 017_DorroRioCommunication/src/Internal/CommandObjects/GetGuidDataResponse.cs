using System.Collections.Generic;
using System.Runtime.Serialization;
using DorroRio.Communication.Configuration;
using DorroRio.Communication.Security;

namespace DorroRio.Communication.Internal.CommandObjects
{
    /// <summary>
    /// Response holding the client data for each requested guid.
    /// </summary>
    [DataContract]
    internal class GetGuidDataResponse : GenericEkiCommandResponse, IGetGuidDataResult
    {
        /// <summary>
        /// The results of the guid -> client
        /// </summary>
        [DataMember]
        public Dictionary<string, ClientData> GuidData { get; set; }
    }
}
