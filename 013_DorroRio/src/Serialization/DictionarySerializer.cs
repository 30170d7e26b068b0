/*
 * Serializes generic dictionaries as three child objects: the comparer, an array of all keys, and
 * an array of all values of the same length. Reading takes those three children back in the same
 * order and builds an empty dictionary from the count and comparer. It then queues a callback that
 * adds the pairs later. If any child needs fixup, reading throws.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;

namespace DorroRio.Serialization
{
	internal class DictionarySerializer
	{
		/// <summary>
		/// The delegates close over dictType, so the key and value types come from that type and
		/// not from the stream; the id and info arguments of Deserialize are ignored.
		/// </summary>
		internal static BinaryObjectSerializer GetDictionarySerializer(Type dictType)
		{
			var dictionarySerializer = new BinaryObjectSerializer();
			dictionarySerializer.Serialize = (obj, context, provider) => WriteDictionary(obj, dictType, context, provider);
			dictionarySerializer.Deserialize = (id, info, context, provider) => ReadDictionary(dictType, context, provider);
			return dictionarySerializer;
		}

		private static void WriteDictionary(object dict, Type dictType, ObjectGraphSerializationContext context, SerializerProvider provider)
		{
			// dictType must be generic with key and value as its first two arguments; for example,
			// Dictionary<string,int> yields string[] and int[] below.
			Type[] dictTypes = dictType.GetGenericArguments();
			Type keyType = dictTypes[0];
			Type valueType = dictTypes[1];
			var dictAsIDict = dict as System.Collections.IDictionary;
			int count = dictAsIDict.Count;
			PropertyInfo compareProperty = dictType.GetProperty("Comparer");
			object comparer = compareProperty.GetValue(dict);
			BinaryObjectSerializer.SerializeChildObject(comparer, compareProperty.GetType(), context, provider);
			Type keyArrayType = keyType.MakeArrayType();
			Type valueArrayType = valueType.MakeArrayType();
			// Keys and Values are copied into arrays of exactly Count elements, so index i in both
			// arrays describes one entry.
			Array keys = Array.CreateInstance(keyType, count);
			Array values = Array.CreateInstance(valueType, count);
			dictAsIDict.Keys.CopyTo(keys, 0);
			dictAsIDict.Values.CopyTo(values, 0);
			BinaryObjectSerializer.SerializeChildObject(keys, keyArrayType, context, provider);
			BinaryObjectSerializer.SerializeChildObject(values, valueArrayType, context, provider);
		}

		private static object ReadDictionary(Type dictType, ObjectGraphDeserializationContext context, SerializerProvider provider)
		{
			// Reads must mirror WriteDictionary's order of comparer, keys, then values. A false
			// result means the child is still pending fixup, which this reader rejects.
			if (!BinaryObjectSerializer.DeserializeChildObject(typeof(object), context, provider, out var comparer, out var tempUint))
			{
				throw new SerializationException("Dictionary comparer requires fixup, this is currently unsupported.");
			}
			var genericArgs = dictType.GetGenericArguments();
			if (!BinaryObjectSerializer.DeserializeChildObject(genericArgs[0].MakeArrayType(), context, provider, out var keys, out tempUint))
			{
				throw new SerializationException("Dictionary keys array requires fixup, this should not happen.");
			}
			if (!BinaryObjectSerializer.DeserializeChildObject(genericArgs[1].MakeArrayType(), context, provider, out var values, out tempUint))
			{
				throw new SerializationException("Dictionary values array requires fixup, this should not happen.");
			}
			// The key array's length becomes the initial capacity passed to the constructor.
			int count = ((Array)keys).Length;
			// The (int, comparer) constructor runs on an uninitialized instance, so the dictionary
			// returned here is still empty until the queued callback adds the entries.
			var dict = FormatterServices.GetUninitializedObject(dictType);
			var ctor = dictType.GetConstructor(new[] { typeof(int), comparer.GetType() });
			ctor.Invoke(dict, new[] { (object)count, comparer });
			context.AddToDeserializationCallbackQueue(new DictionaryDeserializationCallbackWrapper((dict as System.Collections.IDictionary), (Array)keys, (Array)values));
			return dict;
		}

		/// <summary>
		/// Holds one dictionary and its parallel key and value arrays until OnDeserialization adds
		/// each pair in index order.
		/// </summary>
		internal class DictionaryDeserializationCallbackWrapper : IDeserializationCallback
		{
			private readonly System.Collections.IDictionary _dict;
			private readonly Array _keys;
			private readonly Array _values;

			public DictionaryDeserializationCallbackWrapper(System.Collections.IDictionary dict, Array keys, Array values)
			{
				_dict = dict;
				_keys = keys;
				_values = values;
			}

			public void OnDeserialization(object sender)
			{
				// i is declared outside the try so the catch can report the entry that failed.
				int i = 0;
				try
				{
					int iterations = _keys.Length;
					for (i = 0; i < iterations; i++)
					{
						_dict.Add(_keys.GetValue(i), _values.GetValue(i));
					}
				}
				catch (Exception ex)
				{
					// The catch wraps any failure in a DeserializationException. For example, if
					// the third Add throws, i is 2, and Data reports keys[2] and values[2] with
					// their types.
					var exceptionMessage = new StringBuilder();
					exceptionMessage.AppendLine("Error deserializing dictionary object: " + ex.Message);
					if (ex is ArgumentException)
					{
						exceptionMessage.AppendLine("This is most likely due to overriding Equals and GetHashCode to create objects as dictionary keys that evaluate as different prior to serialization, but equal after deserialization due to non-serialized properties being part of the evaluation process.");
					}

					var delEx = new DeserializationException(exceptionMessage.ToString(), ex);
					delEx.Data.Add("Dictionary type", _dict?.GetType().ToString());
					delEx.Data.Add("Failed Entry", $"Key: {_keys?.GetValue(i)} [{_keys?.GetValue(i).GetType()}] , Value:{_values?.GetValue(i)} [{_values?.GetValue(i).GetType()}]");

					if (ex is NullReferenceException)
					{
						delEx.Data.Add("Null internal values", (_dict == null ? "_dict" : "") + " " + (_keys == null ? "_keys" : "") + " " + (_values == null ? "_values" : ""));
					}

					if (_keys != null)
					{
						// The builder is reused to list every key with its type and hash code, so
						// equal-looking keys with matching hash codes can be spotted.
						exceptionMessage.Clear();
						foreach (var key in _keys)
						{
							if (exceptionMessage.Length > 0)
							{
								exceptionMessage.Append(", ");
							}
							if (key != null)
							{
								exceptionMessage.Append($"{key} [{key.GetType()}] ({key.GetHashCode()})");
							}
							else
							{
								exceptionMessage.Append("null [] ()");
							}
						}

						delEx.Data.Add("_keys [type] (hashcode)", exceptionMessage.ToString());
					}

					if (_values != null)
					{
						// The builder is reused again to list every value with its type.
						exceptionMessage.Clear();
						foreach (var value in _values)
						{
							if (exceptionMessage.Length > 0)
							{
								exceptionMessage.Append(", ");
							}
							if (value != null)
							{
								exceptionMessage.Append($"{value} [{value.GetType()}]");
							}
							else
							{
								exceptionMessage.Append("null [] ()");
							}
						}

						delEx.Data.Add("_values [type]", exceptionMessage.ToString());
					}

					throw delEx;
				}
			}
		}
	}
}
