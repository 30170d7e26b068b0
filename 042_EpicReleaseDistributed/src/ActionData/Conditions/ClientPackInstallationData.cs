using System;
using System.Runtime.Serialization;
using Epic.Release.Versioning;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class ClientPackInstallationData
    {
        [DataMember(IsRequired = true)]
        public Guid ProductCode { get; set; }

        [DataMember(IsRequired = true)]
        public Guid PatchCode { get; set; }

        [DataMember(IsRequired = true)]
        public Guid PackageCode { get; set; }

        [DataMember(IsRequired = true)]
        public PackageVersion PackageVersion { get; set; }
    }
}
