/*
 * Removes stored type information for the given Type.
 */
using System;
using System.ComponentModel;


namespace DorroRio.Serialization
{
    public interface IRemoveTypeInfo
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void RemoveTypeInfo(Type type);
    }
}
