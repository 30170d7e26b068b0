using System;

namespace Epic.Release.Generation.Attributes
{
    /// <summary>
    /// The unit a generated settings form shows after a property's input (for example "minutes").
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class UnitLabelAttribute : Attribute
    {
        public UnitLabelAttribute(string unit)
        {
            Unit = unit;
        }

        public string Unit { get; }
    }
}
