using System;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Specifies a specific behavior for serializing in the MML when using the Legacy Reporting Services Module.
    /// Marking the property will cause the MML for that property and all subsequent objects to be omitted from the MML resulting in UIC.RenderXml.SendFullClassScripts to no longer send class definitions.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class SkipScriptLoadingAttribute : Attribute
    { }
}
