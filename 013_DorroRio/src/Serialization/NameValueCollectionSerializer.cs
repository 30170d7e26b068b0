/*
 * Writes a NameValueCollection as three parts in order: its comparer, taken through a non-public
 * property, then the AllKeys array, then one values array per key in key order. Reading takes the
 * same parts in the same order and rebuilds the collection with that comparer. Every part must be
 * available at once: any part that would need a fixup throws SerializationException.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using System.Runtime.Serialization;

namespace DorroRio.Serialization
{
    internal class NameValueCollectionSerializer
    {
        /// <summary>
        /// Reflection handle for the non-public instance property named Comparer, read once and
        /// shared by every write.
        /// </summary>
        private static readonly PropertyInfo ComparerPropertyInfo = typeof(NameValueCollection).GetProperty(
            "Comparer",
            BindingFlags.Instance | BindingFlags.NonPublic);

        internal static BinaryObjectSerializer GetSerializer(Type collectionType)
        {
            return new BinaryObjectSerializer
            {
                Serialize =
                    (obj, context, provider) =>
                    WriteNameValueCollection((NameValueCollection) obj, collectionType, context, provider),
                Deserialize =
                    (id, info, context, provider) => ReadNameValueCollection(context, provider)
            };
        }

        private static void WriteNameValueCollection(
            NameValueCollection collection,
            Type collectionType,
            ObjectGraphSerializationContext context,
            SerializerProvider provider)
        {
            object comparer = ComparerPropertyInfo.GetValue(collection);
            BinaryObjectSerializer.SerializeChildObject(
                comparer,
                ComparerPropertyInfo.GetType(),
                context,
                provider);

            // The keys array is written as a child object, so on reading its length decides how
            // many values arrays follow.
            string[] keys = collection.AllKeys;
            BinaryObjectSerializer.SerializeChildObject(keys, typeof(string[]), context, provider);

            foreach (var key in keys)
            {
                string[] values = collection.GetValues(key);
                BinaryObjectSerializer.SerializeChildObject(values, typeof(string[]), context, provider);
            }
        }

        private static NameValueCollection ReadNameValueCollection(
            ObjectGraphDeserializationContext context,
            SerializerProvider provider)
        {
            uint fixupId;
            object comparer;
            bool comparerDeserialized = BinaryObjectSerializer.DeserializeChildObject(
                typeof(object),
                context,
                provider,
                out comparer,
                out fixupId);
            // A comparer that is still pending cannot be passed to the constructor, so it is
            // rejected here.
            if (!comparerDeserialized)
            {
                throw new SerializationException("NameValueCollection comparer requires fixup, this is currently unsupported.");
            }

            object keysObj;
            bool keysDeserialized = BinaryObjectSerializer.DeserializeChildObject(
                typeof(string[]),
                context,
                provider,
                out keysObj,
                out fixupId);
            if (!keysDeserialized)
            {
                throw new SerializationException("NameValueCollection keys array requires fixup, this is currently unsupported.");
            }
            var keys = (string[]) keysObj;

            // Capacity is the key count, and the comparer is cast to IEqualityComparer, so a null
            // comparer arrives as null.
            var collection = new NameValueCollection(keys.Length, (IEqualityComparer) comparer);
            for (int i = 0;
                 i < keys.Length;
                 i++)
            {
                string key = keys[i];
                object valuesObj;
                bool deserialized = BinaryObjectSerializer.DeserializeChildObject(
                    typeof(string[]),
                    context,
                    provider,
                    out valuesObj,
                    out fixupId);
                if (!deserialized)
                {
                    throw new SerializationException("NameValueCollection values array requires fixup, this is currently unsupported.");
                }
                var values = (string[]) valuesObj;

                // A key whose values array is null or empty is added with a null value, so the key
                // itself still appears in the rebuilt collection.
                if (values == null || values.Length == 0)
                {
                    collection.Add(key, null);
                }
                else
                {
                    for (int j = 0;
                         j < values.Length;
                         j++)
                    {
                        collection.Add(key, values[j]);
                    }
                }
            }

            return collection;
        }
    }
}
