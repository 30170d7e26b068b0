using System;
using System.Collections.Concurrent;
using System.Threading;

namespace DorroRio.Serialization
{
    /// <summary>
    ///     Maps types to temporary int keys.
    ///     Temporary because these maps are not serialized
    /// </summary>
    internal class TemporaryTypeMap : ITypeMap
    {
        private readonly ConcurrentDictionary<int, Type> _keyToType = new ConcurrentDictionary<int, Type>();
        private readonly ConcurrentDictionary<Type, int> _typeToKey = new ConcurrentDictionary<Type, int>();
        private int _currentKey;

        public int Count => _typeToKey.Count;

        // If it retrieve the key for a known type, it works
        // If it fails to retrieve the key for a new or unknown type, it creates one
        public int GetKeyForType(Type type)
        {
            int key;
            // Keys start at 1, because Increment is applied before first use, and are never
            // reused.
            if (_typeToKey.TryGetValue(type, out key))
            {
                return key;
            }

            // Create a new key
            var newKey = GetNextKey();
            // The reverse mapping is added before publication, so any published key already
            // resolves to its type.
            _keyToType.TryAdd(newKey, type);
            var retrievedKey = _typeToKey.GetOrAdd(type, newKey);

            // Another thread may have assigned a key to this type first; discard ours in that case
            if (retrievedKey != newKey)
            {
                // The discarded key is left as a gap in the sequence; uniqueness holds, but
                // density does not.
                _keyToType.TryRemove(newKey, out Type newType);
            }

            return retrievedKey;
        }

        private int GetNextKey()
        {
            return Interlocked.Increment(ref _currentKey);
        }

        public Type GetTypeForKey(int key)
        {
            // Returns null for an unknown key.
            _keyToType.TryGetValue(key, out Type type);
            return type;
        }
    }
}
