// Request of DorroRio.Communication.UpdateAppMnemonicsPerGuid that EkiMethodsWrapper sends.
using System.Collections.Generic;
using DorroRio.Attributes;
using DorroRio.Communication.Security;

namespace DorroRio.Communication.Internal.CommandObjects
{
    [DataSynchronizationContractAttribute(ClientSynchronizationMode.ClassicOnly | ClientSynchronizationMode.NewOnlyExcludePathwayDeployments, DatabaseSynchronizationMode.ClassicOnly | DatabaseSynchronizationMode.PBPSOnly)]
    internal sealed class UpdateAppMnemonicsPerGuidRequest
    {
        [DataSynchronizationMember]
        public IList<GuidAppMnemonicPair> GuidAppMnemonicPairs { get; set; }
    }
}
