/*
 * Writes one tag byte for each string comparer. StringComparer.Ordinal and
 * StringComparer.OrdinalIgnoreCase need only the tag. Any other comparer is tagged 0 and passed on
 * to the wrapped framework serializer.
 */
using System;

namespace DorroRio.Serialization
{
    internal static class StringComparerSerializer
    {
        private const int FallbackId = 0;
        private const int OrdinalId = 1;
        private const int OrdinalIgnoreCaseId = 2;

        internal static BinaryObjectSerializer GetSerializer(BinaryObjectSerializer frameworkDelegateSerializer)
        {
            return new BinaryObjectSerializer
            {
                Serialize =
                    (obj, context, provider) =>
                    {
                        // obj is typed object, so == compares references, and only the shared
                        // static instances get the short tags.
                        if (obj == StringComparer.Ordinal)
                        {
                            LeafConverter.SerializeByte(OrdinalId, context);
                        }
                        else if (obj == StringComparer.OrdinalIgnoreCase)
                        {
                            LeafConverter.SerializeByte(OrdinalIgnoreCaseId, context);
                        }
                        else
                        {
                            LeafConverter.SerializeByte(FallbackId, context);
                            frameworkDelegateSerializer.Serialize(obj, context, provider);
                        }
                    },
                Deserialize =
                    (id, info, context, provider) =>
                    {
                        byte whichComparer = LeafConverter.DeserializeByte(context);
                        // Tags 1 and 2 return the shared static comparers; every other byte,
                        // including 0, is read by the framework serializer.
                        switch (whichComparer)
                        {
                            case OrdinalId:
                                return StringComparer.Ordinal;
                            case OrdinalIgnoreCaseId:
                                return StringComparer.OrdinalIgnoreCase;
                            default:
                                return frameworkDelegateSerializer.Deserialize(id, info, context, provider);
                        }
                    }
            };
        }
    }
}
