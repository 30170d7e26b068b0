/*
 * Pairs a required type map with a new serializer cache for each instance.
 */
using System;

namespace DorroRio.Serialization
{
    public sealed class BinarySerializationContext
    {
        public ITypeMap TypeMap
        {
            get;
        }

        internal BinaryObjectSerializerCache BinaryObjectSerializerCache
        {
            get;
        }

        public BinarySerializationContext(ITypeMap typeMap)
        {
            // Null is rejected here, so TypeMap is never null afterward.
            this.TypeMap = typeMap ?? throw new ArgumentNullException("typeMap");

            this.BinaryObjectSerializerCache = new BinaryObjectSerializerCache();
        }
    }
}
