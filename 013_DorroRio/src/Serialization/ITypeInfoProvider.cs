/*
 * Supplies SerializableTypeInfo for a Type; both the interface and its method are marked Advanced
 * for editor browsing.
 */
using System;
using System.ComponentModel;


namespace DorroRio.Serialization
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public interface ITypeInfoProvider
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SerializableTypeInfo GetTypeInfo(Type type);
    }
}
