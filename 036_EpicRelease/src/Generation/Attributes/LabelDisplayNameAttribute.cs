using System;

namespace Epic.Release.Generation.Attributes
{
    /// <summary>
    /// The label a generated settings form shows for a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class LabelDisplayNameAttribute : Attribute
    {
        public LabelDisplayNameAttribute(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; }
    }
}
