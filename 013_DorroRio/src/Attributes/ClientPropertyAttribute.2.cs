using System;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Used to specify an alternate name for serializing to a Client side property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple=false, Inherited=true)]
    public sealed class ClientPropertyAttribute : Attribute
    {
        /// <summary>
        /// Constructs a new attribute.
        /// </summary>
        public ClientPropertyAttribute()
        { }

        /// <summary>
        /// Constructs a new attribute with the specified property name.
        /// </summary>
        /// <param name="propertyName">Name of property to be used instead of object property name when serializing.</param>
        public ClientPropertyAttribute(string propertyName) : this()
        {
            // Without this constructor PropertyName stays null.
            this.PropertyName = propertyName;
        }

        /// <summary>
        /// Name to use when serializing for the client script.
        /// </summary>
        public String PropertyName { get; private set; }
    }
}
