using System;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace DorroRio.Serialization
{
    /// <summary>
    /// Maintains tracking of serializers generated but ensures that they will be garbage collected if nobody else
    /// is maintaining references to them.
    /// This relieves consumers from worrying about thread-safe caching of generated serializer objects.
    /// </summary>
    internal sealed class BinaryObjectSerializerCache
    {
        // Ensuring that type-serializer tuple is cached in case someone else
        // de-references a strongly-held BinaryObjectSerializer, otherwise it could
        // be GC'd depending on how the weak reference dictionary is maintained.
        private readonly ConcurrentDictionary<Type, BinaryObjectSerializer> _strongDictionary =
            new ConcurrentDictionary<Type, BinaryObjectSerializer>();

        /// <summary>
        /// The default constructor shares this map across all caches, so a serializer built through
        /// one cache is reused by another while anything still references it.
        /// </summary>
        private readonly ConcurrentDictionary<Type, WeakReference<BinaryObjectSerializer>> _weakDictionary;

        private static readonly ConcurrentDictionary<Type, WeakReference<BinaryObjectSerializer>> s_sharedWeakDictionary =
            new ConcurrentDictionary<Type, WeakReference<BinaryObjectSerializer>>();

        public BinaryObjectSerializerCache()
            : this(s_sharedWeakDictionary)
        {
        }

        private BinaryObjectSerializerCache(
            ConcurrentDictionary<Type, WeakReference<BinaryObjectSerializer>> weakDictionary)
        {
            if (weakDictionary == null)
            {
                throw new ArgumentNullException(nameof(weakDictionary));
            }
            _weakDictionary = weakDictionary;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static BinaryObjectSerializerCache FactoryForTesting(
            ConcurrentDictionary<Type, WeakReference<BinaryObjectSerializer>> weakDictionary)
        {
            return new BinaryObjectSerializerCache(weakDictionary);
        }

        public BinaryObjectSerializer GetOrAdd(
            Type type, Func<Type, BinaryObjectSerializer> binaryObjectSerializerFactory)
        {
            BinaryObjectSerializer binaryObjectSerializer;
            // Fast path: a serializer already held strongly by this cache needs no lock.
            if (!_strongDictionary.TryGetValue(type, out binaryObjectSerializer))
            {
                // A placeholder with no target gives each type its own lock object, so builds for
                // different types do not block each other.
                WeakReference<BinaryObjectSerializer> boWeakRef = _weakDictionary.GetOrAdd(
                    type, _ => new WeakReference<BinaryObjectSerializer>(null));
                lock (boWeakRef)
                {
                    // The target is missing when the entry is new or its serializer was collected.
                    // Either way it is rebuilt exactly once under the lock.
                    if (!boWeakRef.TryGetTarget(out binaryObjectSerializer))
                    {
                        binaryObjectSerializer = binaryObjectSerializerFactory(type);
                        boWeakRef.SetTarget(binaryObjectSerializer);
                    }
                }
                // If another thread added first, this returned value is still the same instance.
                // Both threads read the same target under the lock, and the first thread's
                // reference keeps it alive.
                _strongDictionary.TryAdd(type, binaryObjectSerializer);
            }

            return binaryObjectSerializer;
        }
    }
}
