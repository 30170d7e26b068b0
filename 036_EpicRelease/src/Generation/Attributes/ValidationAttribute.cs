using System;

namespace Epic.Release.Generation.Attributes
{
    /// <summary>
    /// The check a generated settings form makes on a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ValidationAttribute : Attribute
    {
        public ValidationAttribute(ValidationType validationType)
        {
            ValidationType = validationType;
        }

        public ValidationType ValidationType { get; }
    }
}
