/*
 * Writes a HashSet<T> as its comparer, as a child object, followed by its elements as a headerless
 * array. Reading rebuilds the comparer and the values, but returns an empty set built on that
 * comparer. The values are added only when the context runs its deserialization callback queue.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorroRio.Serialization
{
    internal class HashSetSerializer<T>
    {
        /// <summary>
        /// The declared type of the Comparer property is the reference type, so any comparer whose
        /// runtime type differs from it carries a type key.
        /// </summary>
        private readonly Type _comparerPropType = typeof(HashSet<T>).GetProperty("Comparer").PropertyType;

        public BinaryObjectSerializer BuildSerializer()
        {
            return new BinaryObjectSerializer
            {
                Serialize = (obj, context, provider) => WriteSet((HashSet<T>) obj, context, provider),
                Deserialize = (id, info, context, provider) => ReadSet(context, provider)
            };
        }

        private void WriteSet(HashSet<T> set, ObjectGraphSerializationContext context, SerializerProvider provider)
        {
            object comparer = set.Comparer;
            BinaryObjectSerializer.SerializeChildObject(comparer, _comparerPropType, context, provider);

            // Elements are copied in the set's enumeration order, and that order is what the
            // stream stores.
            var backingArray = new T[set.Count];
            set.CopyTo(backingArray);

            BinaryObjectSerializer.WriteArrayNoHeader(backingArray, context, provider);
        }

        private object ReadSet(ObjectGraphDeserializationContext context, SerializerProvider provider)
        {
            uint fixupId;
            object rawComparer;
            bool comparerDeserialized = BinaryObjectSerializer.DeserializeChildObject(
                _comparerPropType,
                context,
                provider,
                out rawComparer,
                out fixupId);
            // A comparer that is a back-reference not yet available throws instead of being
            // deferred.
            if (!comparerDeserialized)
            {
                throw new SerializationException("HashSet comparer requires fixup, this is currently unsupported.");
            }
            var comparer = (IEqualityComparer<T>) rawComparer;

            var values = BinaryObjectSerializer.ReadArrayNoHeader<T>(context, provider);

            // The set is returned empty; the queued wrapper adds every value from the array later,
            // in stored order.
            var set = new HashSet<T>(comparer);
            context.AddToDeserializationCallbackQueue(new HashSetDeserializationCallbackWrapper(set, values));
            return set;
        }

        private class HashSetDeserializationCallbackWrapper : IDeserializationCallback
        {
            private readonly HashSet<T> _set;
            private readonly T[] _values;

            public HashSetDeserializationCallbackWrapper(HashSet<T> set, T[] values)
            {
                _set = set;
                _values = values;
            }

            public void OnDeserialization(object sender)
            {
                for (
                    int i = _values.Length,
                    j = 0;
                    j < i;
                    j++)
                {
                    _set.Add(_values[j]);
                }
            }
        }
    }
}
