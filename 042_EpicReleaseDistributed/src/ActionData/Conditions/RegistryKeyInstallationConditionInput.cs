using System;
using System.Runtime.Serialization;
using Epic.Release.Versioning;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    [Epic.Generation.GenerateWorkflow]
    [Epic.Generation.GeneratePowerShell(Description = StringConstants.RegistryKeyInstallationCondition)]
    [DataContract(IsReference = true)]
    [Serializable]
    public class RegistryKeyInstallationConditionInput
    {
        [DataMember(IsRequired = true)]
        public string InstallVersionRegKeyPath { get; set; }

        [DataMember(IsRequired = true)]
        public string InstallVersionRegValueName { get; set; }

        [DataMember(IsRequired = true)]
        public bool Use64BitRegistryIfAvailable { get; set; }

        [DataMember(IsRequired = true)]
        public PackageVersion ExpectedVersion { get; set; }
    }
}
