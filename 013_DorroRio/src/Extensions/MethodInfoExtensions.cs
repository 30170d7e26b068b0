/*
 * Reads the first attribute of type T declared on a method, also searching inherited declarations
 * when inherit is true, and returns default(T) when there is none.
 */
using System.Reflection;

namespace DorroRio.Extensions
{
    public static class MethodInfoExtensions
    {
        public static T GetCustomAttribute<T>(this MethodInfo method, bool inherit)
        {
            object[] attributes = method.GetCustomAttributes(typeof(T), inherit);
            if (attributes.Length > 0)
                return (T)attributes[0];
            else
                return default(T);
        }
    }
}
