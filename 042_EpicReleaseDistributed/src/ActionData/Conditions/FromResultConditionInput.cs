using Epic.Generation;
using System;
using System.Runtime.Serialization;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    [GenerateWorkflow]
    [GeneratePowerShell]
    [DataContract(IsReference = true)]
    [Serializable]
    public class FromResultConditionInput
    {
        [DataMember(IsRequired = true)]
        public bool SkipResult { get; set; }

        [DataMember(IsRequired = false)]
        public string LogMessage { get; set; }
    }
}
