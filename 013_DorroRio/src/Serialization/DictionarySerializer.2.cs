/*
 * Reads and writes generic dictionaries as three child objects in a fixed order: the comparer, an
 * array of keys and an array of values. GetDictionarySerializer wraps WriteDictionary and
 * ReadDictionary in a BinaryObjectSerializer whose delegates capture the dictionary type.
 * ReadDictionary creates the dictionary empty and queues a
 * DictionaryDeserializationCallbackWrapper on the deserialization context. The entries are added
 * only when that wrapper's OnDeserialization runs, so a reader sees an empty dictionary until the
 * queue is processed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Reflection;
using System.Text;

namespace DorroRio.Serialization
{
    /// <summary>
    /// Provides logic for serializing and deserializing dictionary types.
    /// </summary>
    internal class DictionarySerializer
    {

        /// <summary>
        /// Class DictionaryDeserializationCallbackWrapper allows us to create a class inside this method and fill it
        /// only with state we need for this method. Most importantly, we need a way to distinguish between SortedDictionary
        /// and Dictionary, because SortedDictionary needs to override the IDeserializationCallback.OnDeserialization method
        /// so it can do its after-population sorting. Much of this code is reverse-engineered after finding a
        /// sample in the MS Connect Feedback #491437: http://connect.microsoft.com/VisualStudio/feedback/details/491437
        /// </summary>
        internal class DictionaryDeserializationCallbackWrapper : IDeserializationCallback
        {
            /// <summary>
            /// Holds the dictionary to fill and two parallel arrays, where keys[i] belongs with
            /// values[i]; all three come from ReadDictionary.
            /// </summary>
            IDictionary _dict;
            Array _keys;
            Array _values;

            public DictionaryDeserializationCallbackWrapper(IDictionary dict, Array keys, Array values)
            {
                _dict = dict;
                _keys = keys;
                _values = values;
            }

            /// <summary>
            /// Adds every key/value pair in array order, so a key that compares equal to an earlier
            /// one makes IDictionary.Add throw. Any exception is rethrown as a
            /// DeserializationException carrying diagnostics in its Data collection.
            /// </summary>
            public void OnDeserialization(Object sender)
            {
                // Declared outside the try so the catch block can report which entry failed; for
                // example, if Add throws on the second pair, index is still 1.
                int index = 0;
                try
                {
                    int length = _keys.Length;
                    index = 0;
                    while (index < length)
                    {
                        _dict.Add(_keys.GetValue(index), _values.GetValue(index));
                        ++index;
                    }
                }
                catch (Exception ex)
                {
                    StringBuilder messageBuilder = new StringBuilder();
                    messageBuilder.AppendLine("Error deserializing dictionary object: " + ex.Message);
                    // Add reports a duplicate key with an ArgumentException, so that case gets the
                    // extra hint about Equals and GetHashCode.
                    if (ex is ArgumentException)
                    {
                        messageBuilder.AppendLine(
                            "This is most likely due to overriding Equals and GetHashCode to create objects as dictionary keys " +
                            "that evaluate as different prior to serialization, but equal after deserialization due to non-" +
                            "serialized properties being part of the evaluation process.");
                    }

                    // The original exception is kept as the inner exception; the Data entries
                    // below are added to the wrapper.
                    DeserializationException dictException = new DeserializationException(
                        messageBuilder.ToString(),
                        ex
                    );
                    // The null-conditional operators let the diagnostics be built even when a
                    // field is null, which is itself one of the failures being reported.
                    dictException.Data.Add("Dictionary type", _dict?.GetType().ToString());
                    dictException.Data.Add("Failed Entry", string.Format(
                        "Key: {0} [{1}] , Value:{2} [{3}]", _keys?.GetValue(index), _keys?.GetValue(index).GetType(),
                        _values?.GetValue(index), _values?.GetValue(index).GetType()
                    ));
                    if (ex is NullReferenceException) dictException.Data.Add(
                                                                "Null internal values",
                                                                (_dict == null ? "_dict" : "") + " " +
                                                                (_keys == null ? "_keys" : "") + " " +
                                                                (_values == null ? "_values" : "")
                                                            );
                    // Lists every key with its type and hash code, so keys that collided after
                    // deserialization show the same hash code side by side.
                    if (_keys != null)
                    {
                        messageBuilder.Clear();
                        foreach (System.Object obj in _keys)
                        {
                            if (messageBuilder.Length > 0) messageBuilder.Append(", ");
                            if (obj != null) messageBuilder.Append(string.Format(
                                                                            "{0} [{1}] ({2})",
                                                                            obj, obj.GetType(),
                                                                            obj.GetHashCode()
                                                                        ));
                            else messageBuilder.Append("null [] ()");
                        }
                        dictException.Data.Add("_keys [type] (hashcode)", messageBuilder.ToString());
                    }
                    // Values are listed with their types but without hash codes, since only keys
                    // take part in dictionary lookup.
                    if (_values != null)
                    {
                        messageBuilder.Clear();
                        foreach (System.Object obj in _values)
                        {
                            if (messageBuilder.Length > 0) messageBuilder.Append(", ");
                            if (obj != null) messageBuilder.Append(string.Format("{0} [{1}]", obj, obj.GetType()));
                            else messageBuilder.Append("null [] ()");
                        }
                        dictException.Data.Add("_values [type]", messageBuilder.ToString());
                    }
                    throw dictException;
                }
            }
        }

        /// <summary>
        /// Both delegates close over dictType, so one serializer instance serves exactly one closed
        /// dictionary type; the id and info arguments of Deserialize are not used.
        /// </summary>
        internal static BinaryObjectSerializer GetDictionarySerializer(
            Type dictType
        )
        {
            return new BinaryObjectSerializer()
            {
                Serialize = (obj, context, provider) => {
                    WriteDictionary(obj, dictType, context, provider);
                },
                Deserialize = (id, info, context, provider) => {
                    return ReadDictionary(dictType, context, provider);
                }
            };
        }

        private static void WriteDictionary(
            Object dict,
            Type dictType,
            ObjectGraphSerializationContext context,
            SerializerProvider provider
        )
        {
            // Requires a closed generic type whose first argument is the key type and second is
            // the value type.
            Type[] dictTypeGenericArgs = dictType.GetGenericArguments();
            Type keysType = dictTypeGenericArgs[0];
            Type valuesType = dictTypeGenericArgs[1];

            // The object must implement IDictionary, because Count, Keys and Values are read
            // through that interface.
            IDictionary dictIDict = dict as IDictionary;
            int count = dictIDict.Count;

            //Serialize comparer
            PropertyInfo comparerProperty = dictType.GetProperty("Comparer");
            Object comparer = comparerProperty.GetValue(dict);
            // The comparer is written before the arrays, and ReadDictionary reads it back first;
            // changing this order breaks the format.
            BinaryObjectSerializer.SerializeChildObject(comparer, comparerProperty.GetType(), context, provider); //Not exactly sure why, but we can't get GetType below to work below when comparser property is a static comparer

            //Convert to array and serialize
            Type dictKeysArrayType = keysType.MakeArrayType();
            Type dictValuesArrayType = valuesType.MakeArrayType();
            Array dictKeys = Array.CreateInstance(keysType, count);
            Array dictValues = Array.CreateInstance(valuesType, count);
            // Index i of dictKeys must match index i of dictValues, so this relies on Keys and
            // Values enumerating the entries in the same order.
            dictIDict.Keys.CopyTo(dictKeys, 0);
            dictIDict.Values.CopyTo(dictValues, 0);
            // Keys go out before values, the order ReadDictionary reads them in.
            BinaryObjectSerializer.SerializeChildObject(dictKeys, dictKeysArrayType, context, provider);
            BinaryObjectSerializer.SerializeChildObject(dictValues, dictValuesArrayType, context, provider);
        }

        private static Object ReadDictionary(
            Type dictType,
            ObjectGraphDeserializationContext context,
            SerializerProvider provider
        )
        {
            // Deserialize meta data
            uint temp;

            Object comparer;
            // DeserializeChildObject returns false when the object is not yet available and would
            // need a fixup; this reader cannot defer, so each child must resolve immediately.
            if (!BinaryObjectSerializer.DeserializeChildObject(
                                            typeof(Object),
                                            context, provider,
                                            out comparer,
                                            out temp
                                       ))
            {
                throw new SerializationException(
                    "Dictionary comparer requires fixup, this is currently unsupported."
                );
            }

            Object keys;
            if (!BinaryObjectSerializer.DeserializeChildObject(
                                            typeof(Array),
                                            context, provider,
                                            out keys,
                                            out temp
                                        ))
            {
                throw new SerializationException(
                    "Dictionary keys array requires fixup, this should not happen."
                );
            }

            Object values;
            if (!BinaryObjectSerializer.DeserializeChildObject(
                                            typeof(Array),
                                            context, provider,
                                            out values,
                                            out temp
                                        ))
            {
                throw new SerializationException(
                    "Dictionary values array requires fixup, this should not happen."
                );
            }

            // The keys array sets the entry count; the values array is expected to have the same
            // length.
            int count = ((Array)keys).Length;

            //Deserialize same way the BinaryFormatter does
            Object dict = FormatterServices.GetUninitializedObject(dictType);
            ConstructorInfo dictConstructor = dictType.GetConstructor(new Type[] { typeof(int), comparer.GetType() });
            // Runs the (capacity, comparer) constructor on the already allocated uninitialized
            // instance, so 3 saved keys give an empty dictionary with capacity 3 and the saved
            // comparer.
            dictConstructor.Invoke(dict, new Object[] { count, comparer });

            // Entries are added only when this callback runs, not during this read.
            context.AddToDeserializationCallbackQueue(
                new DictionaryDeserializationCallbackWrapper(dict as IDictionary, (Array)keys, (Array)values)
            );

            // Returned with no entries; they appear once the queued callback has run.
            return dict;
        }
    }
}
