using System;

namespace DorroRio.Attributes.TypingsGeneration
{
    /// <summary>
    /// What a <see cref="NonNullableAttribute"/> declares never null.
    /// </summary>
    public enum NonNullableMode
    {
        /// <summary>The property itself.</summary>
        Property = 0,

        /// <summary>The property and the values of its generic arguments (list items).</summary>
        WithGenerics = 1,

        /// <summary>The property and its elements.</summary>
        PropertyAndElements = 2,

        /// <summary>The property and everything it holds, all the way down.</summary>
        Recursive = 3,

        /// <summary>The items the property holds (the property itself may be null).</summary>
        Items = 4,
    }

    /// <summary>
    /// Declares a member never null, for the client typings generated from the synchronized
    /// classes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class NonNullableAttribute : Attribute
    {
        public NonNullableAttribute()
            : this(NonNullableMode.Property)
        {
        }

        public NonNullableAttribute(NonNullableMode mode)
        {
            Mode = mode;
        }

        public NonNullableMode Mode { get; private set; }
    }
}
