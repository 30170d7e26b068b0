/*
 * Two-way map between types and integer keys that also reports its Count.
 */
using System;

namespace DorroRio.Serialization
{
    public interface ITypeMap
    {
        int Count { get; }

        int GetKeyForType(Type type);

        Type GetTypeForKey(int typeKey);
    }
}
