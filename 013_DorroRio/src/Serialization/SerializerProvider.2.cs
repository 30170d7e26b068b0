/*
 * Maps types to int keys and back through an ITypeMap, and supplies one serializer per type
 * through BinaryObjectSerializerCache. Serializers for Type instances and for constructed
 * Dictionary types are picked directly; other types come from the builder. The cache puts a strong
 * per-instance dictionary in front of a weak dictionary that, by default, all caches share, so a
 * serializer built for one provider can be reused by another while any cache still holds it.
 */
using System;

namespace DorroRio.Serialization
{
    internal sealed class SerializerProvider
    {
        private readonly BinaryObjectSerializerCache _cachedSerializersByType;
        private readonly IBinaryObjectSerializerBuilder _serializerBuilder;
        private readonly ITypeMap _typeMap;

        public SerializerProvider(ITypeMap typeMap, IBinaryObjectSerializerBuilder builder, BinaryObjectSerializerCache cachedSerializersByType)
        {
            _typeMap = typeMap;
            _serializerBuilder = builder;
            _cachedSerializersByType = cachedSerializersByType;
        }

        public int GetKey(Type type)
        {
            return _typeMap.GetKeyForType(type);
        }

        public Type GetType(int typeKey)
        {
            return _typeMap.GetTypeForKey(typeKey);
        }

        public BinaryObjectSerializer GetSerializer(Type type)
        {
            // The factory runs only when neither the strong nor the weak dictionary yields a
            // serializer.
            return _cachedSerializersByType.GetOrAdd(type, GetBOSForType);
        }

        private BinaryObjectSerializer GetBOSForType(Type type)
        {
            // Type and every type assignable to it share one serializer.
            if (typeof(Type).IsAssignableFrom(type))
            {
                return BinaryObjectSerializer.SystemTypeObjectSerializer;
            }

            if (type.IsGenericType)
            {
                var genericTypeDefinition = type.GetGenericTypeDefinition();
                // Only constructed Dictionary types match here; other generic types such as
                // List<T> fall through to the builder.
                if (genericTypeDefinition == typeof(System.Collections.Generic.Dictionary<,>))
                {
                    return DictionarySerializer.GetDictionarySerializer(type);
                }
            }

            return _serializerBuilder.Build(type);
        }
    }

    internal sealed class BinaryObjectSerializerCache
    {
        /// <summary>
        /// Static, so every cache made with the public constructor shares it; values are weak, so a
        /// serializer can be collected once no cache holds it strongly.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, System.WeakReference<BinaryObjectSerializer>> s_sharedWeakDictionary =
            new System.Collections.Concurrent.ConcurrentDictionary<Type, System.WeakReference<BinaryObjectSerializer>>();
        /// <summary>
        /// Holds serializers strongly for as long as this cache instance lives.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentDictionary<Type, BinaryObjectSerializer> _strongDictionary =
            new System.Collections.Concurrent.ConcurrentDictionary<Type, BinaryObjectSerializer>();
        private readonly System.Collections.Concurrent.ConcurrentDictionary<Type, System.WeakReference<BinaryObjectSerializer>> _weakDictionary;

        public BinaryObjectSerializerCache()
            : this(s_sharedWeakDictionary)
        {
        }

        /// <remarks>
        /// This factory method is only here to allow for overriding the shared dictionary used for testing purposes.
        /// </remarks>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static BinaryObjectSerializerCache FactoryForTesting(
            System.Collections.Concurrent.ConcurrentDictionary<Type, System.WeakReference<BinaryObjectSerializer>> weakDictionary)
        {
            return new BinaryObjectSerializerCache(weakDictionary);
        }

        private BinaryObjectSerializerCache(System.Collections.Concurrent.ConcurrentDictionary<Type, System.WeakReference<BinaryObjectSerializer>> weakDictionary)
        {
            _weakDictionary = weakDictionary ?? throw new ArgumentNullException("weakDictionary");
        }

        public BinaryObjectSerializer GetOrAdd(Type type, Func<Type, BinaryObjectSerializer> binaryObjectSerializerFactory)
        {
            BinaryObjectSerializer bos;
            // Once a type is in the strong dictionary, no lock is taken.
            if (!_strongDictionary.TryGetValue(type, out bos) )
            {
                // A new entry starts with no target; the same WeakReference instance then serves
                // as the lock for this type.
                var weakReference = _weakDictionary.GetOrAdd(type, t => new System.WeakReference<BinaryObjectSerializer>(null));
                // TryGetTarget and SetTarget must be performed atomically to prevent another thread from being able to invoke SetTarget
                // between the two calls (they are not defined to be thread safe)
                lock (weakReference)
                {
                    // The target is empty either because the entry is new or because the
                    // serializer was collected; both cases rebuild it under the lock.
                    if (!weakReference.TryGetTarget(out bos))
                    {
                        bos = binaryObjectSerializerFactory(type);
                        weakReference.SetTarget(bos);
                    }
                }
                // TryAdd leaves an existing entry in place, so two threads adding the same type do
                // not throw.
                _strongDictionary.TryAdd(type, bos);
            }

            return bos;
        }
    }
}
