using System.Collections.Generic;

using DorroRio.Attributes;
using DorroRio.Communication.Configuration;
using DorroRio.Communication.Security;

namespace DorroRio.Communication.Internal.CommandObjects
{
    /// <summary>
    /// Gets the latest expiration instants for a client ID
    /// </summary>
    [DataSynchronizationContractAttribute(ClientSynchronizationMode.ClassicOnly | ClientSynchronizationMode.NewOnlyExcludePathwayDeployments,
                                          DatabaseSynchronizationMode.Helper)]
    internal class GetExpInstantsForGuidsResponse : GenericEkiCommandResponse, IGetExpInstantsForGuidsResult
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GetExpInstantsForGuidsResponse()
        {
        }

        /// <summary>
        /// Returns the Guid to ExpInstant result
        /// </summary>
        [DataSynchronizationMember]
        public Dictionary<string, System.DateTime> GuidToExpInstantDict { get; set; }
    }
}
