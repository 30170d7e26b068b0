using System;
using System.Collections.Concurrent;
using System.Threading;

namespace DorroRio.Serialization
{
    /// <summary>
    /// Provides a ConcurrentDictionary-backed type map so that you need not set type keys manually.
    /// For use in in-memory serialization only, since type keys are generated in a non-deterministic
    /// way and will likely not be valid after computer restart or program recompile.
    /// No particular guarantees are made in the context of serialization concurrency; an item is
    /// guaranteed to be found by its type key after the serialization finishes, as long as the
    /// serializer that is in-progress serializing that type key is using this TypeMap, because
    /// once the serializer gets the key, it will hold on to it well past the serialization's
    /// getting finished. No guarantee is made that the items are keyed sequentially, only that
    /// no two keys are present.
    /// </summary>
    internal class TemporaryTypeMap : ITypeMap
    {
        private readonly ConcurrentDictionary<int, Type> _keyToType = new ConcurrentDictionary<int, Type>();
        private readonly ConcurrentDictionary<Type, int> _typeToKey = new ConcurrentDictionary<Type, int>();

        /// <summary>
        /// Keys start at 1 because Increment returns the new value. Clear does not reset this
        /// counter, so keys issued after clearing never repeat earlier ones.
        /// </summary>
        private int _currentKey;

        /// <summary>
        /// Counted from the forward map, since the reverse map can briefly hold a key that lost a
        /// race.
        /// </summary>
        public int Count { get { return _typeToKey.Count; } }

        public int GetKeyForType(Type type)
        {
            int typeKey;
            if (_typeToKey.TryGetValue(type, out typeKey))
            {
                return typeKey;
            }

            // A key is taken even when it then loses the race, so the issued keys can have gaps.
            int newKey = GetNextKey();
            // This next line is the only potential out-of-sync step. If more than one thread
            // calls GetOrAdd before this line is executed, more than one key obj will be
            // generated. Only the one that is stored in the dictionary will be returned.
            // The other to be added will be removed in this behavior.
            _keyToType.TryAdd(newKey, type);
            // The call to GetOrAdd is to make sure that type keys are the same for a given Type
            // object when constructing multiple serializers with the same TypeMap.
            var storedTypeKey = _typeToKey.GetOrAdd(type, newKey);
            if (storedTypeKey != newKey)
            {
                Type removedValue;
                // Because it's a possible race condition that two threads would call this method with the
                // same Type before the type is stored, the key for the latter would not be used in the
                // reverse mapping dictionary. If that happens, we remove it.
                _keyToType.TryRemove(newKey, out removedValue);
            }

            // This is always the key stored for the type, so every caller gets the same key for a
            // given Type.
            return storedTypeKey;
        }

        private int GetNextKey()
        {
            return Interlocked.Increment(ref _currentKey);
        }

        public Type GetTypeForKey(int key)
        {
            Type typeForKey;
            // An unknown key yields null, not an exception.
            _keyToType.TryGetValue(key, out typeForKey);
            return typeForKey;
        }

        internal void Clear()
        {
            _keyToType.Clear();
            _typeToKey.Clear();
        }
    }
}
