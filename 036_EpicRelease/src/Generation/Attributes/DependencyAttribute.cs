using System;

namespace Epic.Release.Generation.Attributes
{
    /// <summary>
    /// Ties a property of a generated settings form to another property of the same class: the behavior applies while
    /// that property equals (or, with <c>isEqual</c> false, differs from) the value. A property may carry several.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public sealed class DependencyAttribute : Attribute
    {
        public DependencyAttribute(string propertyName, object value, DependencyBehaviorType behavior)
            : this(propertyName, true, value, behavior)
        {
        }

        public DependencyAttribute(string propertyName, bool isEqual, object value, DependencyBehaviorType behavior)
        {
            PropertyName = propertyName;
            IsEqual = isEqual;
            Value = value;
            Behavior = behavior;
        }

        public string PropertyName { get; }

        public bool IsEqual { get; }

        public object Value { get; }

        public DependencyBehaviorType Behavior { get; }
    }
}
