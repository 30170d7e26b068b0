using System;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Specifies a specific behavior for serializing in the MML when using the Legacy Reporting Services Module.
    /// Marking the property will cause the MML for that property and all subsequent objects to be omitted from the MML resulting in UIC.UIController.Trace from working.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class SkipTracingAttribute : Attribute
    {
        /// <summary>
        /// If true only the property will be skipped for tracing, if false all properties after this attribute will also be skipped for tracing.
        /// </summary>
        public Boolean OnlyOmitProperty { get; set; }
    }
}
