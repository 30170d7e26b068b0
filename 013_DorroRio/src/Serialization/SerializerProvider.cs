/*
 * Picks the serializer for each type, caches it, and exposes the type map's key lookups.
 * GetSerializer goes through BinaryObjectSerializerCache, which calls GetBOSForType only when it
 * holds no live serializer for the type. GetBOSForType tests special cases in a fixed order, the
 * first match wins, and anything unmatched falls back to the IBinaryObjectSerializerBuilder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using DorroRio.Extensions;

namespace DorroRio.Serialization
{
    internal sealed class SerializerProvider
    {
        private static readonly System.Type TypeType = typeof(System.Type);
        private static readonly System.Type DelegateType = typeof(System.Delegate);
        private static readonly System.Type NameValueCollectionType = typeof(NameValueCollection);
        /// <summary>
        /// These are the runtime types of the framework's default and ordinal string comparer
        /// instances. They are compared by exact type, so subclasses of these comparers do not
        /// match.
        /// </summary>
        private static readonly System.Type StringEqualityComparerType = EqualityComparer<string>.Default.GetType();
        private static readonly System.Type StringComparerOrdinalType = StringComparer.Ordinal.GetType();
        private static readonly System.Type StringComparerOrdinalIgnoreCaseType = StringComparer.OrdinalIgnoreCase.GetType();
        private static readonly System.Type DictionaryGenericType = typeof(Dictionary<,>);
        private static readonly System.Type HashSetGenericType = typeof(HashSet<>);

        private readonly BinaryObjectSerializerCache _cachedSerializersByType;
        private readonly IBinaryObjectSerializerBuilder _serializerBuilder;
        private readonly ITypeMap _typeMap;
        private readonly Func<System.Type, BinaryObjectSerializer> _getBOSForTypeFunc;

        public SerializerProvider(ITypeMap typeMap, IBinaryObjectSerializerBuilder builder, BinaryObjectSerializerCache cachedSerializersByType)
        {
            _typeMap = typeMap;
            _serializerBuilder = builder;
            _cachedSerializersByType = cachedSerializersByType;

            // Stored once so that every GetSerializer call reuses one delegate instead of
            // converting the method group again.
            _getBOSForTypeFunc = GetBOSForType;
        }

        public int GetKey(System.Type type)
        {
            return _typeMap.GetKeyForType(type);
        }

        public System.Type GetType(int typeKey)
        {
            return _typeMap.GetTypeForKey(typeKey);
        }

        public BinaryObjectSerializer GetSerializer(System.Type type)
        {
            return _cachedSerializersByType.GetOrAdd(type, _getBOSForTypeFunc);
        }

        private BinaryObjectSerializer GetBOSForType(System.Type type)
        {
            // Any Type, including runtime subclasses of Type, gets the single shared serializer.
            if (TypeType.IsAssignableFrom(type))
            {
                return BinaryObjectSerializer.SystemTypeObjectSerializer;
            }

            if (DelegateType.IsAssignableFrom(type))
            {
                // Delegate types are built by the builder first and then wrapped by
                // DelegateSerializer.
                return DelegateSerializer.GetDelegateSerializer(_serializerBuilder.Build(type));
            }

            if (type.IsSameOrSubclassOf(NameValueCollectionType))
            {
                return NameValueCollectionSerializer.GetSerializer(type);
            }

            if (StringEqualityComparerType == type)
            {
                // Passes the built serializer along with a factory that returns
                // EqualityComparer<string>.Default itself.
                return SingletonInstanceSerializer.GetSerializer(
                    _serializerBuilder.Build(type),
                    () => EqualityComparer<string>.Default);
            }

            if (StringComparerOrdinalType == type || StringComparerOrdinalIgnoreCaseType == type)
            {
                return StringComparerSerializer.GetSerializer(_serializerBuilder.Build(type));
            }

            // Only closed Dictionary<,> and HashSet<> types match here. For example,
            // Dictionary<string,int> has definition Dictionary<,> and gets the dictionary
            // serializer, while a non-generic class deriving from it falls through to the builder.
            if (type.IsGenericType)
            {
                System.Type genericTypeDefinition = type.GetGenericTypeDefinition();
                if (genericTypeDefinition == DictionaryGenericType)
                {
                    return DictionarySerializer.GetDictionarySerializer(type);
                }
                if (genericTypeDefinition == HashSetGenericType)
                {
                    return HashSetSerializerFactory.GetHashSetSerializer(type);
                }
            }

            return _serializerBuilder.Build(type);
        }
    }
}
