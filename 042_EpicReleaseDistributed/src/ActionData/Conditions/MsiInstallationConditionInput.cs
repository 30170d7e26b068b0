using System;
using System.Runtime.Serialization;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    [Epic.Generation.GenerateWorkflow]
    [Epic.Generation.GeneratePowerShell(Description = StringConstants.MsiInstallationCondition)]
    [DataContract(IsReference = true)]
    [Serializable]
    public class MsiInstallationConditionInput
    {
        [DataMember(IsRequired = true)]
        public Guid ProductCode { get; set; }

        [DataMember(IsRequired = true)]
        public Guid PackageCode { get; set; }

        [DataMember(IsRequired = true)]
        public bool CanPassConditionWithPatches { get; set; }

        public MsiInstallationConditionInput() { }
    }
}
