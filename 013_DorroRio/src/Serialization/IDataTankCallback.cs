/*
 * Receives a value factory that takes a string and a bool and returns an object.
 */
using System;


namespace DorroRio.Serialization
{
    public interface IDataTankCallback
    {
        void SetCreateValue(Func<string, bool, object> createValue);
    }
}
