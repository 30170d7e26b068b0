using System.Collections.Generic;

using DorroRio.Attributes;
using DorroRio.Communication.Configuration;

namespace DorroRio.Communication.Internal.CommandObjects
{
    /// <summary>
    /// Revokes the keys corresponding to a collection of client guids
    /// </summary>
    [DataSynchronizationContractAttribute(ClientSynchronizationMode.ClassicOnly | ClientSynchronizationMode.NewOnlyExcludePathwayDeployments, DatabaseSynchronizationMode.ClassicOnly | DatabaseSynchronizationMode.PBPSOnly)]
    internal sealed class RevokeKeysForGuidsRequest
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public RevokeKeysForGuidsRequest()
        {
        }

        /// <summary>
        /// An enumerable of Guids to revoke
        /// </summary>
        [DataSynchronizationMember]
        public IReadOnlyList<string> ClientGuids { get; set; }
    }
}
