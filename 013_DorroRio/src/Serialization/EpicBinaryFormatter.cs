using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;

namespace DorroRio.Serialization
{
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public sealed class EpicBinaryFormatter : IEpicBinaryFormatter
	{
		public static readonly Type ObjectType = typeof(object);

		/// <summary>
		/// This one shared context, with its temporary type map, backs DeepCopy, ObjectToBytes and
		/// BytesToObject, so bytes from ObjectToBytes are read back with the same map.
		/// </summary>
		internal static readonly BinarySerializationContext TemporarySerializationContext =
		  new BinarySerializationContext(new TemporaryTypeMap());

		/// <summary>
		/// Writes the <see cref="object"/> graph to the specified <see cref="Stream"/>, 
		/// using the serialization context provided by <paramref name="serializationContext"/>.
		/// </summary>
		/// <param name="serializationStream">
		/// The <see cref="Stream"/> to which the <paramref name="graph"/> should be written.
		/// </param>
		/// <param name="graph">
		/// The <see cref="object"/> to serialize to the <paramref name="serializationStream"/>.
		/// </param>
		/// <param name="serializationContext">
		/// The <see cref="BinarySerializationContext"/> containing the serialization information for the supplied <paramref name="graph"/>.
		/// </param>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void Serialize(Stream serializationStream, object graph, BinarySerializationContext serializationContext)
		{
			using (var context = new ObjectGraphSerializationContext()) // Can dispose as we're not doing any deserialization yet
			{
				Serialize(serializationStream, graph, ObjectType, serializationContext, context);
			}
		}


		/// <summary>
		/// Writes the <see cref="object"/> graph to the specified <see cref="Stream"/>, 
		/// using the serialization context provided by <paramref name="serializationContext"/>.
		/// </summary>
		/// <param name="serializationStream">
		/// The <see cref="Stream"/> to which the <paramref name="graph"/> should be written.
		/// </param>
		/// <param name="graph">
		/// The <see cref="object"/> to serialize to the <paramref name="serializationStream"/>.
		/// </param>
		/// <param name="type">
		/// The <see cref="Type"/> of the <paramref name="graph"/> object.
		/// </param>
		/// <param name="serializationContext">
		/// The <see cref="BinarySerializationContext"/> containing the serialization information for the supplied <paramref name="graph"/>.
		/// </param>
		/// <param name="context">
		/// A <see cref="ObjectGraphSerializationContext"/> object containing additional serialization information for the <paramref name="graph"/>.
		/// </param>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void Serialize(Stream serializationStream, object graph, Type type, BinarySerializationContext serializationContext, ObjectGraphSerializationContext context)
		{
			// Clearing first lets a caller reuse one context across several graphs.
			context.Clear();
			var provider = new SerializerProvider(serializationContext.TypeMap, new BinaryObjectSerializerBuilder(), serializationContext.BinaryObjectSerializerCache);
			BinaryObjectSerializer.SerializeChildObject(graph, type, context, provider);

			// The serialized graph reaches the stream only through this Flush.
			context.Flush(serializationStream);
		}

		/// <summary>
		/// Writes the <see cref="object"/> graph to the stream through the given object graph context
		/// (the <see cref="IEpicBinaryFormatter"/> form, for a graph typed as object).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void Serialize(Stream serializationStream, object graph, BinarySerializationContext serializationContext, ObjectGraphSerializationContext context)
		{
			Serialize(serializationStream, graph, ObjectType, serializationContext, context);
		}

		public object Deserialize(MemoryStream serializationStream, BinarySerializationContext serializationContext)
		{
			var context = new ObjectGraphDeserializationContext();
			return Deserialize(serializationStream, serializationContext, ObjectType, context);
		}

		/// <summary>
		/// Reads a single <see cref="object"/> graph from the specified <see cref="Stream"/>, 
		/// using the serialization context provided by <paramref name="serializationContext"/>.
		/// </summary>
		/// <param name="serializationStream">
		/// The <see cref="Stream"/> from which to read the next object graph.
		/// </param>
		/// <param name="serializationContext">
		/// The <see cref="BinarySerializationContext"/> containing the serialization information to use for deserializing the object graph.
		/// </param>
		/// <param name="type">
		/// The <see cref="Type"/> of the <see cref="object"/> to deserialize from the <paramref name="serializationStream"/>.
		/// </param>
		/// <param name="context">
		/// A object containing the <see cref="ObjectGraphDeserializationContext"/> information that will be used to deserialize the object graph.
		/// </param>
		/// <returns>
		/// An object of the given <paramref name="type"/> deserialized from the object graph being read from the given
		/// <paramref name="serializationStream"/> using the supplied <paramref name="serializationContext"/>.
		/// </returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public object Deserialize(MemoryStream serializationStream, BinarySerializationContext serializationContext, Type type, ObjectGraphDeserializationContext context)
		{
			context.PrepareDeserialization(serializationStream);
			var provider = new SerializerProvider(serializationContext.TypeMap, new BinaryObjectSerializerBuilder(), serializationContext.BinaryObjectSerializerCache);
			object result;
			uint tempUint;
			BinaryObjectSerializer.DeserializeChildObject(type, context, provider, out result, out tempUint);
			// Finish runs once, after the root object and its children are read, and gets the same
			// provider used for reading.
			context.Finish(provider);

			return result;
		}

		#region Serializer pass-through methods

		public static object DeepCopy(object obj)
		{
			var f = new EpicBinaryFormatter();
			var ctx = TemporarySerializationContext;
			using (var ms = new MemoryStream())
			{
				f.Serialize(ms, obj, ctx);
				// Writing leaves the position at the end. Without this rewind, deserialization
				// would start past the data.
				ms.Position = 0;
				obj = f.Deserialize(ms, ctx);
			}
			return obj;
		}

		public object InstanceDeepCopyWithLength(object obj, out long length)
		{
			var f = new EpicBinaryFormatter();
			var ctx = TemporarySerializationContext;
			using (var ms = new MemoryStream())
			{
				f.Serialize(ms, obj, ctx);
				// This is the serialized byte count of obj.
				length = ms.Length;
				ms.Position = 0;
				obj = f.Deserialize(ms, ctx);
			}
			return obj;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public object InstanceDeepCopy(object obj)
		{
			return DeepCopy(obj);
		}

		/// <summary>
		/// Converts an object to a byte[] using the serializer and a temporary type map.
		/// Warning: This method will throw if encountering a cycle when serializing child objects.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static byte[] ObjectToBytes(object value)
		{
			var formatter = new EpicBinaryFormatter();
			using (var ms = new MemoryStream())
			{
				formatter.Serialize(ms, value, TemporarySerializationContext);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Converts an object to a session-storable byte[] using the serializer.
		/// </summary>
		/// <param name="value"></param>
		/// <param name="bufferLength"></param>
		/// <returns></returns>
		public static byte[] ObjectToSessionStorableBytes(object value, out int bufferLength)
		{
			var formatter = new EpicBinaryFormatter();
			ISerializableTypeMap typeMap = TypeMapFactory.CreateTypeMap();

			// Process in a memory stream for efficiency
			var context = new BinarySerializationContext(typeMap);
			using (var ms = new MemoryStream())
			{

				// The layout is a 4-byte header, then the object bytes, then the type map. The
				// header starts at 0 and is overwritten with the object-byte length. For example,
				// 100 object bytes give a 104-byte stream with a header of 100, and the map is
				// written from offset 104.
				Utils.WriteInt(ms, 0);
				formatter.Serialize(ms, value, context);

				// Only add the type map if we actually serialized any types
				if (typeMap.Count > 0)
				{
					ms.Position = 0;
					Utils.WriteInt(ms, (int)ms.Length - 4);
					ms.Position = ms.Length;
					typeMap.WriteToStream(ms);
				}

				bufferLength = (int)ms.Length;
				// GetBuffer returns the whole internal buffer, which can be longer than the data;
				// only the first bufferLength bytes are valid.
				return ms.GetBuffer();
			}
		}

		/// <summary>
		/// Converts a byte[] to an object using the serializer and a temporary type map.
		/// </summary>
		/// <param name="bytes"></param>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static object BytesToObject(byte[] bytes)
		{
			var formatter = new EpicBinaryFormatter();

			// This wraps the caller's array read-only without copying it. publiclyVisible is true
			// so the buffer stays reachable.
			using (var ms = new MemoryStream(bytes, 0, bytes.Length, false, true))
			{
				return formatter.Deserialize(ms, TemporarySerializationContext);
			}
		}

		/// <summary>
		/// Converts a session-stored byte[] to an object using the serializer.
		/// </summary>
		/// <param name="bytes"></param>
		/// <returns></returns>
		public static object SessionStorableBytesToObject(byte[] bytes)
		{
			var formatter = new EpicBinaryFormatter();
			var typeMap = TypeMapFactory.CreateTypeMap();

			// Process in a memory stream for efficiency
			var context = new BinarySerializationContext(typeMap);
			using (var ms = new MemoryStream(bytes, 0, bytes.Length, false, true))
			{
				int typeMapLength = Utils.ReadInt(ms);
				// A header of 0 means no type map was appended, so the object bytes start right
				// after the header and the map stays empty.
				if (typeMapLength != 0)
				{
					// This jumps over the object bytes to the map. For example, a header of 100
					// moves the position from offset 4 to 104.
					ms.Position += typeMapLength;
					typeMap.ReadFromStream(ms);
					ms.Position = 4; // Skip past type map length and back to the beginning of the object
				}

				return formatter.Deserialize(ms, context);
			}
		}
		#endregion

		/// <summary>
		/// Determines whether the specified type is serializable.
		/// </summary>
		/// <param name="type"></param>
		/// <returns>
		/// True if the specified type is serializable, implements ISerializable, is a Type or is a Delegate. 
		/// False otherwise.
		/// </returns>
		public static bool IsTypeSerializable(Type type)
		{
			// Types and delegates count as serializable here even when they are not marked
			// Serializable.
			return type.IsSerializable || typeof(ISerializable).IsAssignableFrom(type) || typeof(Type).IsAssignableFrom(type)
			  || typeof(Delegate).IsAssignableFrom(type);
		}
	}
}
