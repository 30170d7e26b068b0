#region Using Directives

using System;
using System.Linq;

#endregion

namespace DorroRio.Extensions
{
    /// <summary>
    /// A utility class for working with types.
    /// </summary>
    public static class TypeExtensions
    {
        /// <summary>
        /// Returns the type arguments for the interface specified by parameter <paramref name="genericTypeDefinition"/> that the current object implements.
        /// If the object does not implement the interface specified by <paramref name="genericTypeDefinition"/>, then null is returned, and if it implements 
        /// the interface more than once, then null is also returned.
        /// </summary>
        /// <param name="objectType">The type the determine the generic interface arguments for.</param>
        /// <param name="genericTypeDefinition">The generic interface type definition to search for.</param>
        /// <returns>The type parameters for the interface specified, or null if the object does not implement the interface or implements it more than once.</returns>
        public static Type[] GetGenericInterfaceArgumentTypes(this Type objectType, Type genericTypeDefinition)
        {
            // An open generic type has no concrete arguments to report.
            if (objectType.IsGenericTypeDefinition)
            {
                throw new ArgumentException("Current type must not be a generic type definition.", "this");
            }

            // Only an open generic interface, such as IEnumerable<>, is accepted.
            if (!genericTypeDefinition.IsGenericTypeDefinition || !genericTypeDefinition.IsInterface)
            {
                throw new ArgumentException("genericTypeDefinition must be a generic type definition for a generic interface.", "genericTypeDefinition");
            }

            // Find the generic interface instantiation
            Type[] interfaceTypes = objectType.GetInterfaces();
            Type[] result = null;
            foreach (Type interfaceType in interfaceTypes)
            {
                if (interfaceType.IsGenericType)
                {
                    Type interfaceTypeDefinition = interfaceType.GetGenericTypeDefinition();
                    if (interfaceTypeDefinition == genericTypeDefinition)
                    {
                        // A second match (e.g. both IEnumerable<int> and IEnumerable<string>)
                        // makes the answer ambiguous, so null is returned.
                        if (result != null)
                        {
                            // If the interface is implementated multiple times, we can't unambiguously determine the generic types
                            return null;
                        }

                        result = interfaceType.GetGenericArguments();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the type arguments for the base-class specified by parameter <paramref name="genericTypeDefinition"/> that the current object derives from.
        /// If the object does not derive from the class specified by <paramref name="genericTypeDefinition"/>, then null is returned
        /// </summary>
        /// <param name="objectType">The type the determine the generic base-class arguments for.</param>
        /// <param name="genericTypeDefinition">The generic class type definition to search for.</param>
        /// <returns>The type parameters for the interface specified, or null if the object does not implement the interface or implements it more than once.</returns>
        public static Type[] GetGenericBaseClassArgumentTypes(this Type objectType, Type genericTypeDefinition)
        {
            if (objectType.IsGenericTypeDefinition)
            {
                throw new ArgumentException("Current type must not be a generic type definition.", "this");
            }

            if (!genericTypeDefinition.IsGenericTypeDefinition || !genericTypeDefinition.IsClass)
            {
                throw new ArgumentException("genericTypeDefinition must be a generic type definition for a generic class.", "genericTypeDefinition");
            }

            // The walk stops at object, or at null for interfaces, whose BaseType is null.
            for (Type t = objectType; t != typeof(Object) && t != null; t = t.BaseType)
            {
                if (t.IsGenericType)
                {
                    Type tDef = t.GetGenericTypeDefinition();
                    if (tDef == genericTypeDefinition)
                    {
                        // The nearest (most derived) matching base class wins.
                        return t.GetGenericArguments();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns a value indicating if a derived type is the same or a specified type or derives from it.
        /// </summary>
        /// <param name="derivedType">The derived type (thr actual type).</param>
        /// <param name="baseType">The type to compare against.</param>
        /// <returns>True if the types are the same or the derived type derives from the base type.</returns>
        public static bool IsSameOrSubclassOf(this Type derivedType, Type baseType)
        {
            // IsSubclassOf ignores implemented interfaces, so an interface baseType matches only
            // when it is the same type.
            return derivedType == baseType || derivedType.IsSubclassOf(baseType);
        }
    }
}
