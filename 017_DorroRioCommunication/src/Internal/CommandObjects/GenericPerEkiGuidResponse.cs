using System.Collections.Generic;

using DorroRio.Attributes;
using DorroRio.Communication.Configuration;
using DorroRio.Communication.Security;

namespace DorroRio.Communication.Internal.CommandObjects
{
    /// <summary>
    /// Class used to hold the response for a generic eki command where the results are a
    /// collection of <see cref="EkiResultWithGuid"/>
    /// </summary>
    [DataSynchronizationContractAttribute(ClientSynchronizationMode.ClassicOnly | ClientSynchronizationMode.NewOnlyExcludePathwayDeployments, 
                                          DatabaseSynchronizationMode.Helper)]
    internal class GenericPerEkiGuidResponse
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GenericPerEkiGuidResponse()
        {
        }

        /// <summary>
        /// Property returning list of result object
        /// </summary>
        [DataSynchronizationMember]
        public IEnumerable<EkiResultWithGuid> Results { get; set; }
    }
}
