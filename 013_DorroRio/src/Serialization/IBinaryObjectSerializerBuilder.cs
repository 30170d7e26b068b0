/*
 * Internal contract that builds a BinaryObjectSerializer for a given Type.
 */
using System;


namespace DorroRio.Serialization
{
    internal interface IBinaryObjectSerializerBuilder
    {
        BinaryObjectSerializer Build(Type type);
    }
}
