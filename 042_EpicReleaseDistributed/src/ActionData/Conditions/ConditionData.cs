using System;
using System.Runtime.Serialization;
using Epic.Release.Data;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    [Epic.Generation.GenerateWorkflow]
    [DataContract(IsReference = true)]
    [Serializable]
    public class ConditionData
    {
        [DataMember(IsRequired = true)]
        public SerializedBuilderSpecification Data { get; set; }

        public ConditionData() { }
    }
}
