using System;

namespace Epic.Generation
{
    /// <summary>
    /// Marks a type for the workflow-activity generator (a build-time code generator, not part of this repository);
    /// it changes nothing at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Property, Inherited = false)]
    public sealed class GenerateWorkflowAttribute : Attribute
    {
        public bool GenerateEnum { get; set; } = true;

        public string ForceNamespace { get; set; }

        public bool IsUsedAsInputProperty { get; set; }

        public bool DoNotIncludeWorkflowActivity { get; set; }
    }
}
