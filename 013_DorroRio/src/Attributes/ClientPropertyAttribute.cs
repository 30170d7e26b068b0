using System;
namespace DorroRio.Attributes
{
    /// <summary>
    /// Attribute used on an object to specify which client var name to set the property too.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ClientPropertyAttribute : Attribute
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ClientPropertyAttribute()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="propertyName">The name of the client property name.</param>
        public ClientPropertyAttribute(string propertyName) : this()
        {
            // The parameterless constructor leaves PropertyName null.
            PropertyName = propertyName;
        }

        /// <summary>
        /// Gets client variable name.
        /// </summary>
        public string PropertyName { get; private set; }
    }
}
