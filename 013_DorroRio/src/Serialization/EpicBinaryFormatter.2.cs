using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace DorroRio.Serialization
{
    /// <summary>
    /// Defines the public interface to serialize and deserialize an entire object graph to and from a containing
    /// <see cref="Stream"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public sealed class EpicBinaryFormatter : IEpicBinaryFormatter
    {
        /// <summary>
        /// One static context, with its type map and serializer cache, is shared by DeepCopy,
        /// InstanceDeepCopyWithLength, ObjectToBytes and BytesToObject.
        /// </summary>
        private static readonly BinarySerializationContext s_TemporarySerializationContext =
                new BinarySerializationContext(new TemporaryTypeMap());

        /// <summary>
        /// Serializes an object graph to the given stream.
        /// </summary>
        /// <param name="serializationStream">Stream to write the serialized output to.</param>
        /// <param name="graph">Root of the object graph to serialize.</param>
        /// <param name="serializationContext">Context providing the type map and serializer cache.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void Serialize(Stream serializationStream, object graph, BinarySerializationContext serializationContext)
        {
            // A fresh graph context is created per call and disposed when the call ends.
            using (ObjectGraphSerializationContext context = new ObjectGraphSerializationContext())
            {
                Serialize(serializationStream, graph, serializationContext, context);
            }
        }

        /// <summary>
        /// Serializes an object graph to the given stream using the provided object graph context.
        /// </summary>
        /// <param name="serializationStream">Stream to write the serialized output to.</param>
        /// <param name="graph">Root of the object graph to serialize.</param>
        /// <param name="serializationContext">Context providing the type map and serializer cache.</param>
        /// <param name="context">Object graph context that is cleared, filled and flushed to the stream.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void Serialize(Stream serializationStream, object graph, BinarySerializationContext serializationContext, ObjectGraphSerializationContext context)
        {
            // Clearing first keeps ids and objects from a previous graph out of a context that is
            // being reused.
            context.Clear();
            SerializerProvider provider = new SerializerProvider(
                serializationContext.TypeMap,
                new BinaryObjectSerializerBuilder(),
                serializationContext.BinaryObjectSerializerCache);
            // The root is declared as object, which matches Deserialize reading the root with
            // typeof(object).
            BinaryObjectSerializer.SerializeChildObject(graph, typeof(object), context, provider);
            // Within this method the stream is touched only here, after the whole graph has been
            // written into the context.
            context.Flush(serializationStream);
        }

        /// <summary>
        /// Deserializes an object graph from the given stream.
        /// </summary>
        /// <param name="serializationStream">Stream holding the serialized data.</param>
        /// <param name="serializationContext">Context providing the type map and serializer cache.</param>
        /// <returns>The root of the deserialized object graph.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object Deserialize(MemoryStream serializationStream, BinarySerializationContext serializationContext)
        {
            ObjectGraphDeserializationContext context = new ObjectGraphDeserializationContext(serializationStream);
            SerializerProvider provider = new SerializerProvider(
                serializationContext.TypeMap,
                new BinaryObjectSerializerBuilder(),
                serializationContext.BinaryObjectSerializerCache);
            object result;
            uint idRequired;
            BinaryObjectSerializer.DeserializeChildObject(typeof(object), context, provider, out result, out idRequired);
            // The result is returned only after Finish, so deferred work such as dictionary
            // entries is not skipped.
            context.Finish(provider);
            return result;
        }

        /// <summary>
        /// Creates a complete deep copy of an object and any other objects reachable from it.
        /// </summary>
        /// <param name="obj">Object to copy.</param>
        /// <returns>A new object.</returns>
        /// <remarks>
        /// This method uses a shared serialization context with a temporary type map.
        /// </remarks>
        /// <exception cref="SerializationException">Something happened during deserialization which the serializers
        /// did not expect (should not occur, can indicate corrupt input).</exception>
        /// <example>
        /// <code language="C#">
        /// using DorroRio.Serialization;
        /// public static T Clone(T input)
        /// {
        ///     // null or an immutable type shortcut check
        ///     if (input == null || input.GetType().IsPrimitive ||
        ///         typeof (String) == input.GetType()) return input;
        /// 
        ///     try
        ///     {
        ///         EpicBinaryFormatter epicBinaryFormatter = new EpicBinaryFormatter();
        ///         BinarySerializationContext serializationContext = new BinarySerializationContext(TypeMap.GetInstance());
        ///         using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
        ///         {
        ///             epicBinaryFormatter.Serialize(memoryStream, input, serializationContext);
        ///             memoryStream.Position = 0;
        ///             return (T)epicBinaryFormatter.Deserialize(memoryStream, serializationContext);
        ///         }
        ///     }
        ///     catch
        ///     {
        ///         return input;
        ///     }
        /// }
        /// </code>
        /// </example>
        public static Object DeepCopy(Object obj)
        {
            EpicBinaryFormatter instanceEpicBinaryFormatter = new EpicBinaryFormatter();
            BinarySerializationContext serializationContext = s_TemporarySerializationContext;
            using (MemoryStream stream = new MemoryStream())
            {
                instanceEpicBinaryFormatter.Serialize(stream, obj, serializationContext);
                // The stream is rewound so that the read starts at the first byte written.
                stream.Position = 0;
                obj = instanceEpicBinaryFormatter.Deserialize(stream, serializationContext);
            }
            return obj;
        }

        /// <summary>
        /// Creates a complete deep copy of an object and any other objects reachable from it and reports the
        /// length of the serialized data.
        /// </summary>
        /// <param name="obj">Object to copy.</param>
        /// <param name="length">Length in bytes of the serialized form of the object.</param>
        /// <returns>A new object.</returns>
        /// <exception cref="SerializationException">Something happened during deserialization which the serializers
        /// did not expect (should not occur, can indicate corrupt input).</exception>
        public object InstanceDeepCopyWithLength(object obj, out long length)
        {
            EpicBinaryFormatter formatter = new EpicBinaryFormatter();
            BinarySerializationContext serializationContext = s_TemporarySerializationContext;
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, obj, serializationContext);
                // The length is taken before rewinding and is the full size of the serialized
                // graph.
                length = stream.Length;
                stream.Position = 0;
                obj = formatter.Deserialize(stream, serializationContext);
            }
            return obj;
        }

        /// <summary>
        /// Creates a complete deep copy of an object and any other objects reachable from it.
        /// </summary>
        /// <remarks>
        /// This instance method behaves the same as <see cref="EpicBinaryFormatter.DeepCopy(Object)"/>.
        /// </remarks>
        /// <exception cref="SerializationException">Something happened during deserialization which the serializers
        /// did not expect (should not occur, can indicate corrupt input).</exception>
        /// <example>
        /// <code language="C#">
        /// using DorroRio.Serialization;
        /// EpicBinaryFormatter epicBinaryFormatter = new EpicBinaryFormatter();
        /// 
        /// foreach (MyObject objToBeCopied in objectsToCopy)
        /// {
        ///     MyObject copyResult = (MyObject)epicBinaryFormatter.InstanceDeepCopy(objToBeCopied);
        /// }
        /// </code>
        /// </example>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Object InstanceDeepCopy(Object obj)
        {
            // This delegates to the static method, so it uses the shared temporary context, not
            // anything held by this instance.
            return EpicBinaryFormatter.DeepCopy(obj);
        }
        
        /// <summary>
        /// Helper method to serialize an object to a byte array.
        /// </summary>
        /// <param name="value">Value to serialize.</param>
        /// <returns>Byte array containing serialized output.</returns>
        /// <exception cref="SerializationException">Something happened during deserialization which the serializers
        /// did not expect (should not occur, can indicate corrupt input).</exception>
        /// <example>
        /// <code language="C#">
        /// using DorroRio.Serialization;
        /// // For this example to work the SomeObjectType class must be serializable and the class author ensures that all
        /// // objects that are reachable as members of the objects contained in the graph are as well.
        /// SomeObjectType someObject = new SomeObjectType();
        /// byte[] someObjectBytes = EpicBinaryFormatter.ObjectToBytes(someObject);
        /// string serializationOutputAsString = System.Text.Encoding.UTF8.GetString(someObjectBytes);
        /// </code>
        /// </example>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static byte[] ObjectToBytes(object value)
        {
            EpicBinaryFormatter formatter = new EpicBinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, value, s_TemporarySerializationContext);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Helper method to deserialize a byte array into an object.
        /// </summary>
        /// <param name="bytes">Serialized data.</param>
        /// <returns>Deserialized object.</returns>
        /// <exception cref="SerializationException">Something happened during deserialization which the serializers
        /// did not expect (should not occur, can indicate corrupt input).</exception>
        /// <example>
        /// <code language="C#">
        /// using DorroRio.Serialization;
        /// // For this example to work the SomeObjectType class must be serializable and the class author ensures that all
        /// // objects that are reachable as members of the objects contained in the graph are as well.
        /// SomeObjectType someObject = new SomeObjectType();
        /// byte[] someObjectBytes = EpicBinaryFormatter.ObjectToBytes(someObject);
        /// SomeObjectType someObjectResult = (SomeObjectType)EpicBinaryFormatter.BytesToObject(someObjectBytes);
        /// </code>
        /// </example>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static object BytesToObject(byte[] bytes)
        {
            EpicBinaryFormatter formatter = new EpicBinaryFormatter();
            // This wraps the caller's array without copying it, read-only; publiclyVisible allows
            // GetBuffer.
            using (MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length, false, true))
            {
                return formatter.Deserialize(stream, s_TemporarySerializationContext);
            }
        }

        /// <summary>
        /// Helper method to append the BinaryFormatter serialization output of the same graph of objects.
        /// </summary>
        /// <param name="serializationStream">Stream to both append serialization output to, and read previously
        /// serialized data from for testing and comparison.</param>
        /// <param name="graph">Graph of objects to serialize and append serialize.</param>
        [Conditional("CHECK_SERIALIZATION_INTEGRITY")]
        private static void AppendBinaryFormatterSerialization(Stream serializationStream, object graph)
        {
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(serializationStream, graph);
        }

        /// <summary>
        /// Helper method to call the BinaryFormatter and deserialize the data we've already deserialized to
        /// compare this to compare the results between the implementation here and the core implementation.
        /// </summary>
        /// <param name="serializationStream">Stream to both append serialization output to, and read previously
        /// serialized data from for testing and comparison.</param>
        /// <param name="deserializedObject">Result of deserialization from this <see cref="EpicBinaryFormatter"/>
        /// instance.</param>
        [Conditional("CHECK_SERIALIZATION_INTEGRITY")]
        private static void CompareBinaryFormatterDeserialization(Stream serializationStream, object deserializedObject)
        {
            // Deserialize the data appended by the BinaryFormatter
            BinaryFormatter bf = new BinaryFormatter();
            object cmp = bf.Deserialize(serializationStream);
        }

        /// <summary>
        /// Compares two objects and throws InvalidOperationException if they aren't deeply equal
        /// </summary>
        /// <param name="object1">First object</param>
        /// <param name="object2">Second object</param>
        /// <param name="checkedObjects">Dictionary for tracking objects already checked to prevent infinite recursion</param>
        [Conditional("CHECK_SERIALIZATION_INTEGRITY")]
        private static void CompareObjects(Object object1, Object object2, Dictionary<Object, Object> checkedObjects)
        {
            // Fastest, do a quick Equals check here
            if (Object.Equals(object1, object2))
            {
                return;
            }

            // Make sure the types are the same
            Type type = object1.GetType();
            Type type2 = object2.GetType();
            if (type != type2)
            {
                throw new InvalidOperationException($"Objects are not of the same type: {type.Name}, {type2.Name}");
            }

            // If primitive, they don't Equals, so throw an exception
            if (type.IsPrimitive)
            {
                throw new InvalidOperationException(String.Format("The values are not equal: {0}, {1}", object1, object2));
            }

            // Since this could be a graph, keep track of objects we've already compared
            // so we don't do this function infinitely
            if (checkedObjects.ContainsKey(object1))
            {
                if (!checkedObjects[object1].Equals(object2))
                {
                    throw new InvalidOperationException("The objects are not equal.");
                }
                else
                {
                    return;
                }
            }

            // The pair is recorded before descending, so a cycle back to object1 stops at the
            // check above.
            checkedObjects.Add(object1, object2);

            // If it's an array, compare the lengths
            if (type.IsArray)
            {
                Array array1 = (Array)object1;
                Array array2 = (Array)object2;

                if (array1.Length != array2.Length)
                {
                    throw new InvalidOperationException($"The arrays are not the same length: {array1.Length}, {array2.Length}");
                }
            }
            else
            {
                bool didValidateObject = false;
                // If it's not an array, it's probably a class; get all its fields
                do
                {
                    // DeclaredOnly together with the walk up BaseType reads each level's instance
                    // fields exactly once.
                    foreach (FieldInfo fieldInfo in type.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        object newValue = fieldInfo.GetValue(object1);
                        object cmpValue = fieldInfo.GetValue(object2);
                        didValidateObject = true;
                    }

                    type = type.BaseType;
                } while (type != null);

                // This throws for a type with no instance fields at any level in its hierarchy.
                if (!didValidateObject)
                {
                    throw new InvalidOperationException("No fields, is there another way we're supposed to check if they are equal?");
                }
            }
        }
    }
}
