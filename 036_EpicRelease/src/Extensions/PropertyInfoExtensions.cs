using System;
using System.Reflection;

namespace Epic.Release.Extensions
{
    /// <summary>
    /// Contains extension methods for <see cref="PropertyInfo"/>
    /// </summary>
    public static class PropertyInfoExtensions
    {
        /// <summary>
        /// Determines whether a <see cref="T:PropertyInfo"/> is decorated with at least one instance of a given attribute type.
        /// </summary>
        /// <typeparam name="T">The type of the attribute</typeparam>
        /// <param name="p">A <see cref="PropertyInfo"/></param>
        public static Boolean HasAttribute<T>(this PropertyInfo p) where T : Attribute
        {
            // The lookup includes inherited attributes, so an attribute on an overridden base
            // property also counts. Subclasses of T match too.
            return Attribute.IsDefined(p, typeof(T), true);
        }
    }
}
