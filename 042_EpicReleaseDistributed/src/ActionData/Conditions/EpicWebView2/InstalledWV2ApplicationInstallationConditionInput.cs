using System;
using System.Runtime.Serialization;
using Epic.Release.Distributed.ClientApi;
using Epic.Generation;

namespace Epic.Release.Distributed.ActionData.Conditions.EpicWebView2
{
    [GenerateWorkflow]
    [GeneratePowerShell(Description = StringConstants.InstalledWV2ApplicationInstallationConditionGetApplicationBy + " for more details on Applications by Id (e.g. WV2).")]
    [DataContract(IsReference = true)]
    [Serializable]
    public class InstalledWV2ApplicationInstallationConditionInput
    {
        [DataMember(IsRequired = true)]
        public Application ApplicationId { get; set; }
    }
}
