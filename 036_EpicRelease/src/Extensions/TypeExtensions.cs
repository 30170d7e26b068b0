using System;

namespace Epic.Release.Extensions
{
    public static class TypeExtensions
    {
        /// <summary>
        /// The type's full name and its assembly's simple name (no version, culture or key), which Type.GetType
        /// resolves against whichever version of the assembly is loaded.
        /// </summary>
        public static string GetSimplifiedAssemblyQualifiedName(this Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            return $"{type.FullName}, {type.Assembly.GetName().Name}";
        }
    }
}
