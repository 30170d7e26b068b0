using System;

namespace Epic.Generation
{
    /// <summary>
    /// Marks a type for the PowerShell generator (a build-time code generator, not part of this repository), with the
    /// description its generated help shows; it changes nothing at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Property, Inherited = false)]
    public sealed class GeneratePowerShellAttribute : Attribute
    {
        public string Description { get; set; }

        public bool GenerateEnum { get; set; } = true;

        public string ForceNamespace { get; set; }
    }
}
