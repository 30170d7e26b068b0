/*
 * Builds an instance from an assembly-qualified type name by reflection. An unresolvable name
 * yields default, and the type needs a parameterless constructor.
 */
using System;

namespace DorroRio.Context
{
    internal class GenericInstanceFactory<T>
    {
        public virtual T Create(string assemblyName)
        {
            Type instanceType;
            try
            {
                instanceType = Type.GetType(assemblyName, true);
            }
            catch (Exception)
            {
                return default;
            }

            return (T)Activator.CreateInstance(instanceType);
        }
    }
}
