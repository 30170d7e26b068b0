using System;

namespace Epic.Release.Generation.Attributes
{
    /// <summary>
    /// The input control a generated settings form shows for a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class InputTypeAttribute : Attribute
    {
        public InputTypeAttribute(InputType inputType)
        {
            InputType = inputType;
        }

        public InputType InputType { get; }
    }
}
