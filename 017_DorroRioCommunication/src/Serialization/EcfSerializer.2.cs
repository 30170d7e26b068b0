/*
 * Turns object graphs into ECF packets and reads ECF text back into objects, using value and
 * complex serializers looked up by type in SerializerRegistry. Writing goes through a
 * MemoryStream: InitializeSerialization reserves three length bytes, then property headers and
 * values are appended. Whenever the next piece would pass MaximumPacketSize, the buffer is stamped
 * with its length and handed to the network stream, so long values are split across packets;
 * FinalizeSerialization closes the last packet. Reading works on assembled strings: arrays,
 * dictionaries, nested objects and DataTables are split into entries by their control and length
 * bytes, and each entry is deserialized in turn. Surrogate types and IEcfSerializable callbacks
 * are honoured on both paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using DorroRio.Communication.Configuration;
using DorroRio.Communication.Internal;
using DorroRio.Communication.Properties;
using DorroRio.Communication.Security;
using DorroRio.Serialization;

namespace DorroRio.Communication.Serialization
{
   /// <summary>
   /// Packet-writing state lives in instance fields: the length-byte and data start positions, the
   /// scratch _controlBytes buffer and SerializationState all change as properties are written.
   /// Writes through one instance must therefore run one after another.
   /// </summary>
   internal sealed class EcfSerializer : IEcfSerializer, IEcfInternalSerializer
   {
      #region Constants

      // Size of byte lengths and buffers
      private const int NumLengthBytes = 3;
      /// <summary>
      /// Header in front of a plain property value: three flag bytes and a four-byte property
      /// number, then a two-byte value length, as WriteValueToMemoryStream lays them out. Array and
      /// list elements use the same nine bytes, with the property number replaced by the parent's.
      /// </summary>
      private const int NumPropertyValueControlBytes = 9;
      /// <summary>
      /// A dictionary element puts one key-length byte between the seven control bytes and the two
      /// length bytes, giving ten; the key text comes on top of this.
      /// </summary>
      private const int NumDictionaryValueControlBytes = 10;
      /// <summary>
      /// AddCol writes this many bytes ahead of the column name: three control bytes, the four-byte
      /// property number, the two-byte column number and one name-length byte.
      /// </summary>
      private const int NumTableColumnControlBytes = 10;
      /// <summary>
      /// A new-property header holds the property number and the parent property number, four bytes
      /// each, after three control bytes. The constant also sizes _controlBytes, since this is the
      /// largest header built in that buffer.
      /// </summary>
      private const int NumNewPropertyControlBytes = 11;

      #endregion

      #region Fields

      // Control bytes
      private byte[] _controlBytes = new byte[NumNewPropertyControlBytes];
      /// <summary>
      /// FlushMemoryStream fills bytes 0 and 1 with the packet length and sets byte 2 to 1 on the
      /// final packet and to 0 otherwise.
      /// </summary>
      private byte[] _lenBytes = new byte[NumLengthBytes]; // Holds the lengths for the ECF packet

      /// <summary>
      /// Stream offset where the current packet's length bytes go. InitializeSerialization sets it
      /// to the stream position, so a packet can follow one already buffered, and a non-final flush
      /// resets it to 0.
      /// </summary>
      private long _lenStartPos;       // Omit the control bytes and values from the length
      /// <summary>
      /// Always _lenStartPos plus three. FinalizeSerialization compares the stream position with it
      /// to tell whether anything was written into the open packet.
      /// </summary>
      private long _dataStartPos = NumLengthBytes; // Value bytes start at 4th byte of ECF packet (length bytes are 1st 3 bytes)

      // Context values
      private Dictionary<String, Object> _connectionContexts = new Dictionary<String, Object>();

      #endregion

      #region Constructors

      /// <summary>
      /// Stores the collaborators and starts a fresh SerializationState. No packet is opened here,
      /// so InitializeSerialization must run before any property is written. A null propertyCrypto
      /// turns encryption off through IsEncrypted.
      /// </summary>
      internal EcfSerializer(Encoding encoding, EndianEncodeDelegate endianEncode, Int32 maxPacketSize, IEDBCommCryptWrapper propertyCrypto, Internal.INetworkStream networkStream,
         MemoryStream memoryStream, CultureInfo cultureInfo)
      {
         Encoding = encoding;
         MemoryStream = memoryStream;
         CultureInfo = cultureInfo;
         EndianEncode = endianEncode;
         MaximumPacketSize = maxPacketSize;
         PropertyCrypto = propertyCrypto;
         NetworkStream = networkStream;
         SerializationState = new SerializationState();
      }

      #endregion

      #region Properties

      // -----------------------------------------------------------------------
      // These are provided to access various variables by the serializers. 
      // -----------------------------------------------------------------------
      internal Encoding Encoding { get; private set; }
      internal EndianEncodeDelegate EndianEncode { get; private set; }
      /// <summary>
      /// Upper bound that every write path compares MemoryStream.Position against before it appends
      /// a header, a name or a value chunk.
      /// </summary>
      internal Int32 MaximumPacketSize { get; private set; }
      internal IEDBCommCryptWrapper PropertyCrypto { get; private set; }
      internal MemoryStream MemoryStream { get; private set; }
      internal Internal.INetworkStream NetworkStream { get; private set; }
      CultureInfo CultureInfo { get; set; }
      /// <summary>
      /// Same value as MaximumPacketSize. The split loops read it once into a local before cutting
      /// a value into chunks.
      /// </summary>
      int PacketSize
      {
         get { return MaximumPacketSize; }
      }
      /// <summary>
      /// Encryption is on exactly when a PropertyCrypto wrapper was supplied. It sets the 0x80 flag
      /// in headers and sends values, dictionary keys and property names through Encrypt.
      /// </summary>
      bool IsEncrypted
      {
         get { return PropertyCrypto != null; }
      }
      internal SerializationState SerializationState { get; set; }

      #endregion

      #region IEcfInternalSerializer explicit members

      /// <summary>
      /// Opens a packet at the current stream position. The three bytes there are skipped now and
      /// filled by FlushMemoryStream once the packet length is known. Starting at Position rather
      /// than 0 lets a new packet follow a final packet that FlushMemoryStream left in the buffer.
      /// </summary>
      void IEcfInternalSerializer.InitializeSerialization()
      {
         _lenStartPos = MemoryStream.Position;
         _dataStartPos = _lenStartPos + NumLengthBytes;
         MemoryStream.Position = _dataStartPos;
      }

      /// <summary>
      /// Entry point for a whole request. A surrogate is swapped in first, then the complex
      /// serializer for the runtime type writes it. An IEcfSerializable request may narrow the
      /// written properties by filling the list in BeforeSerialize. If SerializeAllProperties is
      /// set, that list is dropped and null is passed instead.
      /// </summary>
      void IEcfInternalSerializer.Serialize(Object request)
      {
         // Serialize, SerializeContextValues, Deserialize and ResetProperty each make this call
         // before their first registry lookup.
         SerializerRegistry.FinishRegisteringSerializers();

         request = GetObjectToSerialize(request);

         List<String> propsToSerialize = null;
         IEcfSerializable serializationCallback = request as IEcfSerializable;
         if (serializationCallback != null)
         {
            propsToSerialize = new List<String>();
            serializationCallback.BeforeSerialize(propsToSerialize);

            if (serializationCallback.SerializeAllProperties)
            {
               propsToSerialize = null;
            }

            // IsSerializing is true only while the complex serializer runs, and it is cleared
            // before AfterSerialize is called.
            serializationCallback.IsSerializing = true;
         }
         // The serializer is chosen by the runtime type of the object that is actually written,
         // which is the surrogate's type when one was returned.
         IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(request.GetType());
         complexSerializer.Serialize(request, propsToSerialize, this);

         if (serializationCallback != null)
         {
            serializationCallback.IsSerializing = false;
            serializationCallback.AfterSerialize();
         }
      }

      /// <summary>
      /// Writes each context entry as a top-level property named by its key, through the same path
      /// as ordinary properties. Each entry passes null as its own context. A null or empty
      /// dictionary writes nothing.
      /// </summary>
      void IEcfInternalSerializer.SerializeContextValues(Dictionary<String, Object> contextValues)
      {
         SerializerRegistry.FinishRegisteringSerializers();

         if (contextValues == null
             || contextValues.Count == 0)
         {
            return;
         }

         foreach (KeyValuePair<String, Object> kvp in contextValues)
         {
            ((IEcfSerializer)this).SerializeProperty(kvp.Key, kvp.Value, null);
         }
      }

      /// <summary>
      /// Closes the open packet. If data follows the reserved length bytes, the packet is flushed
      /// as final. Otherwise the position goes back to _lenStartPos, so the three reserved bytes
      /// are overwritten by whatever is written next and no empty packet is stamped.
      /// </summary>
      void IEcfInternalSerializer.FinalizeSerialization()
      {
         // There are some values left in the memory stream.
         // Store them in the ECF packet.
         if (MemoryStream.Position != _dataStartPos)
         {
            FlushMemoryStream(true);
            return;
         }

         // Nothing has been added since the last flush, so rewind to the start of the length bytes
         MemoryStream.Position = _lenStartPos;
      }

      /// <summary>
      /// Fills a response from parameters that are already split. paramValues and paramNames share
      /// integer keys, and each value is handed with its name to the complex serializer of the
      /// object, which may be a surrogate. A value key absent from paramNames throws
      /// KeyNotFoundException from the dictionary indexer.
      /// </summary>
      void IEcfInternalSerializer.Deserialize(Dictionary<Int32, StringBuilder> paramValues, Dictionary<Int32, String> paramNames, object response, bool createdNewResponse)
      {
         MethodInfo setDeserializedObjectMethod;
         // For a surrogate-marked response, this returns a new surrogate instance together with
         // the SetDeserializedObject target. Otherwise it returns the response itself and a null
         // method.
         Object objectToDeserialize = GetObjectToDeserialize(response, out setDeserializedObjectMethod);

         SerializerRegistry.FinishRegisteringSerializers();
         IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(objectToDeserialize.GetType());
         complexSerializer.StartObjectDeserialization(objectToDeserialize);
         IEcfSerializable serializationCallback = objectToDeserialize as IEcfSerializable;
         if (serializationCallback != null)
         {
            serializationCallback.BeforeDeserialize(createdNewResponse);
         }
         try
         {
            // The type info is computed once for the object and passed along with every property.
            Object serializableTypeInfo = SerializableTypeInfo.GetTypeInfo(objectToDeserialize);

            foreach (KeyValuePair<Int32, StringBuilder> kvp in paramValues)
            {
               complexSerializer.DeserializeProperty(objectToDeserialize, serializableTypeInfo, paramNames[kvp.Key], kvp.Value.ToString(), this);
            }
         }
         finally
         {
            if (serializationCallback != null)
            {
               serializationCallback.AfterDeserialize();
            }
            // AfterDeserialize and then EndObjectDeserialization run even when a property throws.
            // SetDeserializedObject below is reached only when every property succeeded.
            complexSerializer.EndObjectDeserialization(objectToDeserialize);
         }

         if (setDeserializedObjectMethod != null)
         {
            // Hands the filled surrogate back to the response through the response's own
            // implementation of SetDeserializedObject.
            setDeserializedObjectMethod.Invoke(response, new Object[] { objectToDeserialize });
         }
      }

      void IEcfInternalSerializer.ResetProperty(Object parentObject, String propertyName)
      {
         SerializerRegistry.FinishRegisteringSerializers();

         // The property reset is delegated to the complex serializer for the parent's runtime
         // type.
         IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(parentObject.GetType());
         complexSerializer.ResetProperty(parentObject, propertyName);
      }

      #endregion

      #region IEcfSerializer explicit members

      /// <summary>
      /// Called as a complex object starts writing. While CurrentPropertyNumber is 0, no header is
      /// written. Above 0, the object gets a Single header flagged complex (0x20), whose parent
      /// datastore comes from SerializationState.
      /// </summary>
      void IEcfSerializer.StartObjectSerialization()
      {
         if (SerializationState.CurrentPropertyNumber > 0)
         {
            GenerateNewProperty(DataStore.Single, SerializationState.GetParentDatastore(), true);
         }
      }

      /// <summary>
      /// Writes one named property, choosing by runtime type in this order: array, generic list,
      /// generic dictionary, DataTable, enum or other value with a registered value serializer, and
      /// finally complex object. InitializePropertySerialization and EndPropertySerialization
      /// bracket every path, including the null ones, so SerializationState stays balanced even
      /// when a serializer throws.
      /// </summary>
      void IEcfSerializer.SerializeProperty(String propertyName, Object propertyValue, Dictionary<String, Object> contextValues)
      {
         // Nullable types - If the value is null, and the Type we're trying to serialize is a Nullable of value-type T, we're done.
         if (propertyValue == null)
         {
            // Null is written as an empty string through the string value serializer, which still
            // emits a full property header. If no string serializer is registered, nothing is
            // written for the property.
            SerializationState.InitializePropertySerialization(propertyName);

            try
            {
               // We want the serialized output to indicate null;
               // serializing with no value (i.e. = "") will have the same effect
               IValueSerializer smallValueSerializer = SerializerRegistry.GetValueSerializer(typeof(string));
               if (smallValueSerializer != null)
               {
                  SerializeValue("", smallValueSerializer, contextValues);
               }

               return;
            }
            finally
            {
               SerializationState.EndPropertySerialization();
            }
         }

         SerializationState.InitializePropertySerialization(propertyName);
         try
         {
            // A surrogate may return null, and that is written the same way as a null property
            // value.
            propertyValue = GetObjectToSerialize(propertyValue);
            if (propertyValue == null)
            {
               IValueSerializer smallValueSerializer = SerializerRegistry.GetValueSerializer(typeof(string));
               if (smallValueSerializer != null)
               {
                  SerializeValue("", smallValueSerializer, contextValues);
               }

               return;
            }

            Type propType = propertyValue.GetType();

            // Arrays are checked first because arrays also implement IList.
            if (propType.IsArray)
            {
               SerializeCollection(propertyValue, propType.GetElementType(), DataStore.Array, contextValues);
            }
            else
            {
               // The property list filled here is used only by the complex-serializer branch
               // below. The collection, DataTable and plain-value branches ignore it, though the
               // callbacks still run for them.
               List<String> propsToSerialize = null;
               IEcfSerializable serializationCallback = propertyValue as IEcfSerializable;
               if (serializationCallback != null)
               {
                  propsToSerialize = new List<String>();
                  serializationCallback.BeforeSerialize(propsToSerialize);

                  if (serializationCallback.SerializeAllProperties)
                  {
                     propsToSerialize = null;
                  }

                  serializationCallback.IsSerializing = true;
               }

               // The first IList<T> interface found decides the element type. A list with no
               // generic IList<T> interface writes nothing, like the non-generic dictionary below.
               if (typeof(IList).IsAssignableFrom(propType))
               {
                  foreach (Type interfaceType in propType.GetInterfaces())
                  {
                     if (interfaceType.IsGenericType
                         && interfaceType.GetGenericTypeDefinition() == typeof(IList<>))
                     {
                        Type t = interfaceType.GetGenericArguments()[0];
                        SerializeCollection(propertyValue, t, DataStore.List, contextValues);

                        break;
                     }
                  }
               }
               else if (typeof(IDictionary).IsAssignableFrom(propType))
               {
                  foreach (Type interfaceType in propType.GetInterfaces())
                  {
                     if (interfaceType.IsGenericType
                         && interfaceType.GetGenericTypeDefinition() == typeof(IDictionary<,>))
                     {
                        // Index 1 is the dictionary's value type. Keys are checked entry by entry
                        // in SerializeCollection.
                        Type t = interfaceType.GetGenericArguments()[1];
                        SerializeCollection(propertyValue, t, DataStore.Dictionary, contextValues);

                        break;
                     }
                  }

                  // A non-generic dictionary writes nothing.
               }
               else if (propType == typeof(DataTable))
               {
                  SerializeDataTable(propertyValue);
               }
               else
               {
                  // Example: an enum value with underlying type Int32 and value 3 becomes the
                  // boxed Int32 3 and is written by the Int32 value serializer.
                  if (propType.IsEnum)
                  {
                     propType = Enum.GetUnderlyingType(propType);
                     propertyValue = Convert.ChangeType(propertyValue, propType);
                  }

                  // A registered value serializer wins. Only types without one fall through to a
                  // complex serializer, which receives the callback's property list.
                  IValueSerializer smallValueSerializer = SerializerRegistry.GetValueSerializer(propType);
                  if (smallValueSerializer != null)
                  {
                     SerializeValue(propertyValue, smallValueSerializer, contextValues);
                  }
                  else
                  {
                     IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(propType);
                     SerializeValue(propertyValue, propsToSerialize, complexSerializer);
                  }
               }

               if (serializationCallback != null)
               {
                  serializationCallback.IsSerializing = false;
                  serializationCallback.AfterSerialize();
               }
            }
         }
         finally
         {
            SerializationState.EndPropertySerialization();
         }
      }

      /// <summary>
      /// Rebuilds one property from its serialized text into propertyValue. Reference types other
      /// than string and arrays are created when null, swapped for a surrogate if marked, and given
      /// BeforeDeserialize with isNew. The type dispatch then mirrors SerializeProperty. A null
      /// result sets propertyValue to null and skips AfterDeserialize.
      /// </summary>
      void IEcfSerializer.DeserializeProperty(String serializedValue, Type propertyType, Dictionary<String, Object> contextValues, ref Object propertyValue)
      {
         bool isNew = false;
         IEcfSerializable serializationCallback = null;

         Object serializedObject = propertyValue;
         MethodInfo setDeserializedObjectMethod = null;

         Type serializedType = propertyType;
         if (!serializedType.IsArray && serializedType.IsClass && serializedType != typeof(string))
         {
            if (propertyValue == null)
            {
               // Passing true allows a non-public parameterless constructor to be used.
               propertyValue = Activator.CreateInstance(propertyType, true);
               isNew = true;
            }

            serializedObject = GetObjectToDeserialize(propertyValue, out setDeserializedObjectMethod);
            if (setDeserializedObjectMethod != null)
            {
               // With a surrogate, the dispatch runs on the surrogate's type instead of the
               // declared property type.
               serializedType = serializedObject.GetType();
            }

            serializationCallback = serializedObject as IEcfSerializable;
            if (serializationCallback != null)
            {
               serializationCallback.BeforeDeserialize(isNew);
            }
         }

         if (serializedType.IsArray)
         {
            Type elementType = serializedType.GetElementType();
            Type underlyingType = elementType;
            if (elementType.IsEnum)
            {
               underlyingType = Enum.GetUnderlyingType(elementType);
            }
            // Enum elements are read with the underlying type's serializer and parsed back into
            // the enum inside DeserializeCollection. Elements without a value serializer are built
            // as complex objects with no parent.
            IValueSerializer smallValueSerializer = SerializerRegistry.GetValueSerializer(underlyingType);
            if (smallValueSerializer != null)
            {
               DeserializeCollection(serializedValue, ref serializedObject, elementType, underlyingType, DataStore.Array, smallValueSerializer, contextValues);
            }
            else
            {
               IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
               DeserializeCollection(serializedValue, ref serializedObject, elementType, DataStore.Array, complexSerializer, null, "");
            }
         }
         else if (typeof(IList).IsAssignableFrom(serializedType))
         {
            Boolean propertyFound = false;
            // foreach interface (from most specific to least specific)
            foreach (Type interfaceType in serializedType.GetInterfaces())
            {
               // Make sure interface is the generic version of IList<>
               if (interfaceType.IsGenericType
                   && interfaceType.GetGenericTypeDefinition() == typeof(IList<>))
               {
                  // Determine the generic type of the IList<>
                  Type t = interfaceType.GetGenericArguments()[0];
                  Type underlyingType = t;
                  if (t.IsEnum)
                  {
                     underlyingType = Enum.GetUnderlyingType(t);
                  }
                  // An existing list is cleared first, so its contents are replaced and not
                  // merged.
                  IList list = (IList)serializedObject;
                  list.Clear();
                  IValueSerializer smallValueSerializer = SerializerRegistry.GetValueSerializer(underlyingType);
                  if (smallValueSerializer != null)
                  {
                     DeserializeCollection(serializedValue, ref serializedObject, t, underlyingType, DataStore.List, smallValueSerializer, contextValues);
                  }
                  else
                  {
                     IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(t);
                     DeserializeCollection(serializedValue, ref serializedObject, t, DataStore.List, complexSerializer, null, "");
                  }
                  propertyFound = true;
                  break;
               }
            }
            if (!propertyFound)
            {
               // A list type that implements only the non-generic IList cannot be read, because no
               // element type can be found for it.
               throw new EcfSerializerException(String.Format(CultureInfo.CurrentCulture, Resources.EcfSerializer_ImplementsNonGenericIList, serializedType));
            }
         }
         else if (typeof(IDictionary).IsAssignableFrom(serializedType))
         {
            Boolean propertyFound = false;
            // foreach interface (from most specific to least specific)
            foreach (Type interfaceType in serializedType.GetInterfaces())
            {
               // Make sure interface is the generic version of IDictionary<>
               if (interfaceType.IsGenericType
                   && interfaceType.GetGenericTypeDefinition() == typeof(IDictionary<,>))
               {
                  // Determine the generic type of the IDictionary<>
                  Type t = interfaceType.GetGenericArguments()[1];
                  Type underlyingType = t;
                  if (t.IsEnum)
                  {
                     underlyingType = Enum.GetUnderlyingType(t);
                  }
                  // An existing dictionary is cleared first, so entries from the text replace its
                  // contents.
                  IDictionary dictionary = (IDictionary)serializedObject;
                  dictionary.Clear();
                  IValueSerializer smallValueSerializer = SerializerRegistry.GetValueSerializer(underlyingType);
                  if (smallValueSerializer != null)
                  {
                     // Dictionaries with value-typed entries are split by key in
                     // DeserializeDictionary. Complex values go through the named-entry parser in
                     // DeserializeCollection instead.
                     DeserializeDictionary(serializedValue, dictionary, t, underlyingType, smallValueSerializer, contextValues);
                  }
                  else
                  {
                     IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(t);
                     DeserializeCollection(serializedValue, ref serializedObject, t, DataStore.Dictionary, complexSerializer, null, "");
                  }
                  propertyFound = true;
                  break;
               }
            }
            if (!propertyFound)
            {
               throw new EcfSerializerException(String.Format(CultureInfo.CurrentCulture, Resources.EcfSerializer_ImplementsNonGenericIDictionary, serializedType));
            }
         }
         else
         {
            // It isn't IList or IDictionary or a collection, so might it be a plain value or an object?
            Type serializedTypeNullable = null;
            // Example: for an enum with underlying type Int16, the Int16 serializer returns a
            // boxed 2. Its text "2" is mapped by Enum.Parse to the enum member whose value is 2.
            if (serializedType.IsEnum)
            {
               serializedTypeNullable = serializedType;
               serializedType = Enum.GetUnderlyingType(serializedType);
            }
            IValueSerializer smallValueSerializer = SerializerRegistry.GetValueSerializer(serializedType);
            if (smallValueSerializer != null)
            {
               smallValueSerializer.DeserializeValue(serializedValue, serializedType, contextValues, ref serializedObject);
               if (serializedTypeNullable != null)
               {
                  serializedObject = Enum.Parse(serializedTypeNullable, serializedObject.ToString());
               }
            }
            else
            {
               IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(serializedType);
               // Complex values are read into serializedObject in place. Empty text makes
               // serializedObject null.
               DeserializeObject(serializedValue, serializedType, complexSerializer, ref serializedObject);
            }
         }
         // Only a non-null result completes the callback and surrogate steps.
         if (serializedObject != null)
         {
            if (serializationCallback != null)
            {
               serializationCallback.AfterDeserialize();
            }

            if (setDeserializedObjectMethod != null)
            {
               // The surrogate is handed to the marked object, and propertyValue keeps referring
               // to the marked object rather than the surrogate.
               setDeserializedObjectMethod.Invoke(propertyValue, new Object[] { serializedObject });
            }
            else
            {
               propertyValue = serializedObject;
            }
         }
         else
         {
            propertyValue = null;
         }
      }

      /// <summary>
      /// Does the same job as the overload above, but for an IEcfDynamicObject parent. The parent
      /// lets collections reuse the existing child value through GetChildProperty, creates complex
      /// elements through parent.Create and supplies DataTable column types. Properties declared as
      /// the interfaces IList&lt;T&gt; or IDictionary&lt;,&gt; get an ObservableCollection&lt;T&gt;
      /// or a Dictionary&lt;String,T&gt; when the parent holds none.
      /// </summary>
      void IEcfSerializer.DeserializeProperty(String serializedValue, IEcfDynamicObject parentObj, String propertyName, Type propertyType,
                                              Dictionary<String, Object> contextValues, ref Object propertyValue)
      {
         bool isNew = false;
         IEcfSerializable serializationCallback = null;

         Object serializedObject = propertyValue;
         MethodInfo setDeserializedObjectMethod = null;

         Type serializedType = propertyType;
         if (!serializedType.IsArray && serializedType.IsClass && serializedType != typeof(string))
         {
            if (propertyValue == null)
            {
               propertyValue = Activator.CreateInstance(propertyType, true);
               isNew = true;
            }

            serializedObject = GetObjectToDeserialize(propertyValue, out setDeserializedObjectMethod);
            if (setDeserializedObjectMethod != null)
            {
               serializedType = serializedObject.GetType();
            }

            serializationCallback = serializedObject as IEcfSerializable;
            if (serializationCallback != null)
            {
               serializationCallback.BeforeDeserialize(isNew);
            }
         }

         if (serializedType.IsArray)
         {
            Type elementType = serializedType.GetElementType();
            Type underlyingType = elementType;
            if (elementType.IsEnum)
            {
               underlyingType = Enum.GetUnderlyingType(elementType);
            }
            IValueSerializer smallValueSerializer = SerializerRegistry.GetValueSerializer(underlyingType);
            if (smallValueSerializer != null)
            {
               DeserializeCollection(serializedValue, ref serializedObject, elementType, underlyingType, DataStore.Array, smallValueSerializer, contextValues);
            }
            else
            {
               IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
               DeserializeCollection(serializedValue, ref serializedObject, elementType, DataStore.Array, complexSerializer, parentObj, propertyName);
            }
         }
         else if (serializedType.IsGenericType && !serializedType.IsValueType)
         {
            // The generic definition is taken from the declared propertyType, so the two branches
            // below match only a declaration that is exactly IList<T> or IDictionary<K,V>.
            Type genericType = propertyType.GetGenericTypeDefinition();
            if (genericType == typeof(IList<>))
            {
               Type t = propertyType.GetGenericArguments()[0];
               IList list = (IList)parentObj.GetChildProperty(propertyName);
               if (list == null)
               {
                  // An ObservableCollection<T> is built when the parent has no list yet. An
                  // existing list is cleared and refilled in place.
                  list = (IList)Activator.CreateInstance(typeof(ObservableCollection<>).MakeGenericType(t));
               }
               else
               {
                  list.Clear();
               }
               serializedObject = list;

               IValueSerializer smallValueSerializer = SerializerRegistry.GetValueSerializer(t);
               if (smallValueSerializer != null)
               {
                  // In this branch, enum element types are not mapped to their underlying type: t
                  // is passed as both the element type and the underlying type.
                  DeserializeCollection(serializedValue, ref serializedObject, t, t, DataStore.List, smallValueSerializer, contextValues);
               }
               else
               {
                  IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(t);
                  DeserializeCollection(serializedValue, ref serializedObject, t, DataStore.List, complexSerializer, parentObj, propertyName);
               }
            }
            else if (genericType == typeof(IDictionary<,>))
            {
               Type t = propertyType.GetGenericArguments()[1];
               IDictionary dictionary = (IDictionary)parentObj.GetChildProperty(propertyName);
               if (dictionary == null)
               {
                  // New dictionaries always get String keys, matching the string keys that
                  // SplitSerializedDictionary and the named-entry parser produce.
                  dictionary = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(typeof(String), t));
               }
               else
               {
                  dictionary.Clear();
               }

               IValueSerializer smallValueSerializer = SerializerRegistry.GetValueSerializer(t);
               if (smallValueSerializer != null)
               {
                  DeserializeDictionary(serializedValue, dictionary, t, t, smallValueSerializer, contextValues);
                  serializedObject = dictionary;
               }
               else
               {
                  IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(t);
                  serializedObject = dictionary;
                  DeserializeCollection(serializedValue, ref serializedObject, t, DataStore.Dictionary, complexSerializer, parentObj, propertyName);
               }
            }
         }
         else if (serializedType == typeof(DataTable))
         {
            // The parent and property name are passed so that column types can come from
            // parent.GetColumnDataType.
            DeserializeDataTable(serializedValue, ref serializedObject, parentObj, propertyName);
         }
         else if (typeof(IList).IsAssignableFrom(serializedType))
         {
            // get the primitive type of the IList
            Type primType = null;
            // Walks up the base classes until one is generic and takes its first type argument as
            // the element type. The list type must derive from a generic base class for this loop
            // to end.
            Type rawType = propertyType;
            while (primType == null)
            {
               rawType = rawType.BaseType;
               if (rawType.IsGenericType)
               {
                  primType = rawType.GetGenericArguments()[0];
               }
            }

            // attempt to pull the existing IList off the parent object
            IList list = null;
            list = (IList)parentObj.GetChildProperty(propertyName);
            if (list == null)
            {
               // Only when the parent holds no list is a new instance of the concrete property
               // type created. It needs a public parameterless constructor.
               list = (IList)Activator.CreateInstance(serializedType);
            }
            else
            {
               list.Clear();
            }

            // get serializer for the collection type and deserialize
            IComplexSerializer complexEcfSerializer = SerializerRegistry.GetComplexSerializer(primType);
            serializedObject = list;
            DeserializeCollection(serializedValue, ref serializedObject, primType, DataStore.List, complexEcfSerializer, parentObj, propertyName);

            // set our serialized object to the actual IList
            serializedObject = list;
         }
         else if (typeof(IDictionary).IsAssignableFrom(serializedType))
         {
            // Same base-class walk as the list branch, but here the value type is taken from the
            // second generic argument.
            Type rawType = propertyType;
            Type t = null;
            while (t == null)
            {
               rawType = rawType.BaseType;
               if (rawType.IsGenericType)
               {
                  t = rawType.GetGenericArguments()[1];
               }

            }

            IDictionary dictionary = null;
            dictionary = (IDictionary)parentObj.GetChildProperty(propertyName);
            if (dictionary == null)
            {
               dictionary = (IDictionary)Activator.CreateInstance(serializedType);
            }
            else
            {
               dictionary.Clear();
            }

            // As with the list branch, the values are read by a complex serializer into the reused
            // or newly created dictionary.
            IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(t);
            serializedObject = dictionary;
            DeserializeCollection(serializedValue, ref serializedObject, t, DataStore.Dictionary, complexSerializer, parentObj, propertyName);
         }
         else
         {
            // It isn't IList or IDictionary or a collection, so might it be a plain value or an object?
            Type serializedTypeNullable = null;
            if (serializedType.IsEnum)
            {
               serializedTypeNullable = serializedType;
               serializedType = Enum.GetUnderlyingType(serializedType);
            }
            IValueSerializer smallValueSerializer = SerializerRegistry.GetValueSerializer(serializedType);
            if (smallValueSerializer != null)
            {
               smallValueSerializer.DeserializeValue(serializedValue, serializedType, contextValues, ref serializedObject);
               if (serializedTypeNullable != null)
               {
                  serializedObject = Enum.Parse(serializedTypeNullable, serializedObject.ToString());
               }
            }
            else
            {
               IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(serializedType);
               DeserializeObject(serializedValue, serializedType, complexSerializer, ref serializedObject);
            }
         }
         if (serializedObject != null)
         {
            if (serializationCallback != null)
            {
               serializationCallback.AfterDeserialize();
            }

            if (setDeserializedObjectMethod != null)
            {
               setDeserializedObjectMethod.Invoke(propertyValue, new Object[] { serializedObject });
            }
            else
            {
               propertyValue = serializedObject;
            }
         }
         else
         {
            propertyValue = null;
         }
      }

      /// <summary>
      /// Exposes the live dictionary, not a copy. Entries added through it become the context used
      /// for DataTable cells in AddRow and DeserializeRow.
      /// </summary>
      Dictionary<String, Object> IEcfSerializer.ConnectionContexts
      {
         get
         {
            return _connectionContexts;
         }
      }

      #endregion

      #region Private methods

      /// <summary>
      /// Swaps a surrogate-marked object for the object it wants written. It looks for an
      /// implemented interface assignable to IEcfSerializationSurrogateMarker whose interface map
      /// has exactly two methods, and invokes the target of the one named GetObjectToSerialize.
      /// Objects without the marker, including null, are returned unchanged.
      /// </summary>
      private static Object GetObjectToSerialize(Object obj)
      {
         IEcfSerializationSurrogateMarker marker = obj as IEcfSerializationSurrogateMarker;
         if (marker == null)
         {
            return obj;
         }

         Type constructedType = obj.GetType();
         foreach (Type genericInterface in constructedType.GetInterfaces())
         {
            if (typeof(IEcfSerializationSurrogateMarker).IsAssignableFrom(genericInterface))
            {
               InterfaceMapping interfaceMap = constructedType.GetInterfaceMap(genericInterface);
               // Any other method count on the first matching interface throws, so the call never
               // has to choose between more candidates.
               if (interfaceMap.InterfaceMethods.Length != 2)
               {
                  throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, Resources.EcfSerializer_SerializationSurrogateMarkerImplemented,
                                                                    constructedType));
               }
               else
               {
                  for (int i = 0; i < 2; i++)
                  {
                     MethodInfo interfaceMethod = interfaceMap.InterfaceMethods[i];
                     if (interfaceMethod.Name == "GetObjectToSerialize")
                     {
                        MethodInfo targetMethod = interfaceMap.TargetMethods[i];
                        // The target taken from the interface map is the implementing method
                        // itself, so explicit interface implementations are reached even though
                        // they cannot be called by name on the type.
                        return targetMethod.Invoke(obj, null);
                     }
                  }
               }
            }
         }

         // Reached when no matching interface maps a method named GetObjectToSerialize.
         throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, Resources.EcfSerializer_UnknownSerializationSurrogateError,
                                                           constructedType));
      }

      /// <summary>
      /// Counterpart for reading. For a marked object, this creates a new instance of the surrogate
      /// type and returns the implementing SetDeserializedObject method, which callers invoke on
      /// the marked object once the surrogate is filled. Unmarked objects come back as they are,
      /// with a null method. obj must not be null, since its type is read first.
      /// </summary>
      private static Object GetObjectToDeserialize(Object obj, out MethodInfo setDeserializedObjectMethod)
      {
         Type constructedType = obj.GetType();
         if (!typeof(IEcfSerializationSurrogateMarker).IsAssignableFrom(constructedType))
         {
            setDeserializedObjectMethod = null;
            return obj;
         }

         foreach (Type genericInterface in constructedType.GetInterfaces())
         {
            if (typeof(IEcfSerializationSurrogateMarker).IsAssignableFrom(genericInterface))
            {
               InterfaceMapping interfaceMap = constructedType.GetInterfaceMap(genericInterface);
               if (interfaceMap.InterfaceMethods.Length != 2)
               {
                  throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, Resources.EcfSerializer_SerializationSurrogateMarkerImplemented,
                                                                    constructedType));
               }
               else
               {
                  Type[] genericArguments = genericInterface.GetGenericArguments();
                  // With one generic argument, the surrogate type is that argument; with two or
                  // more, it is the second. Example: an interface closed as <TFirst, TSecond>
                  // yields TSecond.
                  Type surrogateType = (genericArguments.Length == 1) ? genericArguments[0] : genericArguments[1];

                  for (int i = 0; i < 2; i++)
                  {
                     MethodInfo interfaceMethod = interfaceMap.InterfaceMethods[i];
                     if (interfaceMethod.Name == "SetDeserializedObject")
                     {
                        setDeserializedObjectMethod = interfaceMap.TargetMethods[i];
                        // Passing true lets the surrogate have a non-public parameterless
                        // constructor.
                        return Activator.CreateInstance(surrogateType, true);
                     }
                  }
               }
            }
         }

         throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, Resources.EcfSerializer_UnknownSerializationSurrogateError,
                                                           constructedType));
      }

      // Serialization
      private void SerializeCollection(Object collection, Type elementType, DataStore dataStore, Dictionary<String, Object> contextValues)
      {
         // Writes one collection property: a header for the collection itself, then each element
         // inside its SerializationState bracket. Enum elements are written as their underlying
         // type. One serializer is chosen up front for all elements: a value serializer if one is
         // registered, otherwise a complex one.
         Boolean isEnum = false;
         if (elementType.IsEnum)
         {
            elementType = Enum.GetUnderlyingType(elementType);
            isEnum = true;
         }

         IValueSerializer smallValueSerializer = SerializerRegistry.GetValueSerializer(elementType);
         IComplexSerializer complexSerializer = null;
         if (smallValueSerializer == null)
         {
            complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
         }

         // Create a property for the collection itself
         GenerateNewProperty(dataStore, DataStore.Single, false);

         // Dictionary keys must be strings or primitives with non-empty text. Example: key 5 is
         // written as "5", while a key of "" or a DateTime key throws EcfSerializerException
         // naming the property.
         if (dataStore == DataStore.Dictionary)
         {
            IDictionary dictionary = (IDictionary)collection;
            foreach (DictionaryEntry kvp in dictionary)
            {
               Type t = kvp.Key.GetType();
               if (t != typeof(String) && !t.IsPrimitive)
               {
                  throw new EcfSerializerException(String.Format(CultureInfo.CurrentCulture, Resources.Serializer_DictionaryKeyTypeIsInvalid,
                                                                 SerializationState.GetPropertyName()));
               }

               String key = kvp.Key.ToString();
               if (String.IsNullOrEmpty(key))
               {
                  throw new EcfSerializerException(String.Format(CultureInfo.CurrentCulture, Resources.Serializer_DictionaryHasEmptyKey, SerializationState.GetPropertyName()));
               }

               Object element = kvp.Value;
               SerializeCollectionInternal(element, elementType, dataStore, key, smallValueSerializer, complexSerializer, contextValues, isEnum);
            }
         }
         else
         {
            // Arrays and lists are written element by element in enumeration order, each with an
            // empty key.
            IList list = (IList)collection;
            foreach (Object o in list)
            {
               Object element = o;
               SerializeCollectionInternal(element, elementType, dataStore, "", smallValueSerializer, complexSerializer, contextValues, isEnum);
            }
         }
      }

      /// <summary>
      /// The enum conversion happens per element, because elementType was already replaced by the
      /// underlying type. EndCollectionElementSerialization runs even if an element fails.
      /// </summary>
      private void SerializeCollectionInternal(Object element, Type elementType, DataStore dataStore, String key, IValueSerializer elementSerializer,
                                               IComplexSerializer complexElementSerializer, Dictionary<String, Object> contextValues, Boolean isEnum)
      {
         if (isEnum)
         {
            element = Convert.ChangeType(element, elementType);
         }

         SerializationState.InitializeCollectionElementSerialization(dataStore, key);
         try
         {
            if (elementSerializer != null)
            {
               SerializeCollectionElement(element, elementSerializer, contextValues, dataStore);
            }
            else
            {
               SerializeCollectionElement(element, complexElementSerializer);
            }
         }
         finally
         {
            SerializationState.EndCollectionElementSerialization();
         }
      }

      private void SerializeCollectionElement(Object value, IComplexSerializer serializer)
      {
         // Complex elements get the same surrogate and callback handling as a top-level request.
         // The complex serializer then writes them, with this serializer passed as its context.
         value = GetObjectToSerialize(value);

         List<String> propsToSerialize = null;
         IEcfSerializable serializationCallback = value as IEcfSerializable;
         if (serializationCallback != null)
         {
            propsToSerialize = new List<String>();
            serializationCallback.BeforeSerialize(propsToSerialize);

            if (serializationCallback.SerializeAllProperties)
            {
               propsToSerialize = null;
            }

            serializationCallback.IsSerializing = true;
         }
         serializer.Serialize(value, propsToSerialize, this);

         if (serializationCallback != null)
         {
            serializationCallback.IsSerializing = false;
            serializationCallback.AfterSerialize();
         }
      }

      /// <summary>
      /// Writes one value element of an array, list or dictionary as one or more chunks, each with
      /// its own element header. Chunks after the first carry the 0x40 append flag. Example,
      /// unencrypted, packet size 100, position 80, header 9, 30-character value: 80+9+30 exceeds
      /// 100, so 11 characters go into this packet and it is flushed. The remaining 19 then fit
      /// after the new packet's length bytes.
      /// </summary>
      private void SerializeCollectionElement(Object value, IValueSerializer serializer, Dictionary<String, Object> contextValues, DataStore dataStore)
      {
         // No ending packets in a collection value so the ending bytes will be 0
         Byte[] bytes;

         Int32 packetSize = PacketSize;
         Boolean valueAppend = false;
         Int32 headerLength = NumPropertyValueControlBytes;
         String key = "";
         Byte[] keyBytes = null;
         Int32 keyLength = 0;

         //Key is only used in the context of Dictionaries
         if (dataStore == DataStore.Dictionary)
         {
            // The key comes from SerializationState and is encrypted before its byte length is
            // taken, so keyLength counts the bytes actually written.
            key = SerializationState.GetKey();
            if (IsEncrypted)
            {
               key = PropertyCrypto.Encrypt(key);
            }

            keyBytes = Encoding.GetBytes(key);
            keyLength = keyBytes.Length;
            headerLength = NumDictionaryValueControlBytes;
         }

         if (MemoryStream.Position + headerLength + key.Length > packetSize)
         {
            FlushMemoryStream();
         }

         // The value serializer runs once, and splitting works on its string output. Encryption is
         // applied to each chunk separately, not to the whole value. A null result writes nothing
         // for the element; an empty string writes one header with length 0.
         String valueOriginal = serializer.SerializeValue(value, contextValues);
         if (valueOriginal != null)
         {
            do
            {
               // Will this packet be filled with the value?
               if (MemoryStream.Position + headerLength + keyLength +
                   (IsEncrypted ? PropertyCrypto.GetEncryptedLength(valueOriginal.Length) : valueOriginal.Length) >
                   packetSize)
               {
                  // Place part of the value into the packet (at least 1 byte)
                  Int32 numBytesUsed = packetSize - (Int32)MemoryStream.Position - headerLength - keyLength;
                  // With encryption on, the remaining room is turned back into a plaintext
                  // character count through GetMaxCharsForEncryptedLength and capped at what is
                  // left of the value.
                  if (IsEncrypted)
                  {
                     numBytesUsed = PropertyCrypto.GetMaxCharsForEncryptedLength(numBytesUsed);
                     numBytesUsed = Math.Min(numBytesUsed, valueOriginal.Length);
                     bytes = Encoding.GetBytes(PropertyCrypto.Encrypt(valueOriginal.Substring(0, numBytesUsed)));
                  }
                  else
                  {
                     bytes = Encoding.GetBytes(valueOriginal.Substring(0, numBytesUsed));
                  }
                  WriteElementToMemoryStream(bytes, valueAppend, dataStore, keyBytes);

                  valueAppend = true;
                  valueOriginal = valueOriginal.Substring(numBytesUsed);

                  // Add any added values to the ECF packet and generate a new packet
                  FlushMemoryStream();
               }
               else
               {
                  // Place the entire val into the packet
                  if (IsEncrypted)
                  {
                     bytes = Encoding.GetBytes(PropertyCrypto.Encrypt(valueOriginal));
                  }
                  else
                  {
                     bytes = Encoding.GetBytes(valueOriginal);
                  }
                  WriteElementToMemoryStream(bytes, valueAppend, dataStore, keyBytes);

                  valueOriginal = null;
               }
            } while (!String.IsNullOrEmpty(valueOriginal));
         }
      }

      /// <summary>
      /// Writes a DataTable as one property: a Single header, then one column entry per column
      /// numbered from 1, then one entry per row. A null table writes nothing, not even a header.
      /// </summary>
      private void SerializeDataTable(Object value)
      {
         DataTable dataTable = (DataTable)value;
         if (dataTable == null)
         {
            return;
         }

         // Create a property for the collection itself indicating it is a DataTable
         GenerateNewProperty(DataStore.Single, DataStore.Single, false);

         // Column numbers on the wire start at 1, so column index 0 is sent as column 1.
         for (int i = 0; i < dataTable.Columns.Count; i++)
         {
            String dataVal = dataTable.Columns[i].ColumnName;

            AddCol(i + 1, dataVal);
         }

         for (int i = 0; i < dataTable.Rows.Count; i++)
         {
            AddRow(dataTable.Rows[i]);
         }
      }

      /// <summary>
      /// Writes a column definition entry. The 0x01 in byte 0 is the bit DeserializeDataTable tests
      /// to tell column entries from row entries. Bytes 3-6 repeat the table property's number.
      /// Example: column 2 named "Qty" gives column bytes 02 00 before EndianEncode and a name
      /// length of 3.
      /// </summary>
      private void AddCol(Int32 colNum, String colName)
      {
         Int32 propertyNumber = SerializationState.CurrentPropertyNumber;

         if (MemoryStream.Position + NumTableColumnControlBytes + colName.Length > PacketSize)
         {
            FlushMemoryStream();
         }

         // _controlBytes[0] - IsNewProperty, NotNextProperty, PriorPacket, PropertyFilled, PropertyAppend, PropertyAppendOn
         _controlBytes[0] = 0x01;
         _controlBytes[1] = 0x00;
         if (IsEncrypted)
         {
            _controlBytes[2] = 0x80;
         }
         else
         {
            _controlBytes[2] = 0x00;
         }

         // Column entries carry the table property's number, which is read from SerializationState
         // at the start of the method.
         SetPropertyNum(_controlBytes, 3, propertyNumber);

         // Generate the Property Value ECF info
         // _controlBytes[7] - Low Byte of Column Number
         // _controlBytes[8] - High Byte of Column Number
         _controlBytes[7] = (Byte)(colNum & 0xFF);
         _controlBytes[8] = (Byte)((colNum & 0xFF00) >> 8);
         EndianEncode(_controlBytes, 7, 2);
         _controlBytes[9] = (Byte)colName.Length;

         // Copy the property value values to the memory stream
         MemoryStream.Write(_controlBytes, 0, NumTableColumnControlBytes);
         Byte[] propValNameBytes = Encoding.GetBytes(colName);
         MemoryStream.Write(propValNameBytes, 0, propValNameBytes.Length);
      }

      /// <summary>
      /// Writes one row as a seven-byte row header followed by cells. Each cell is a two-byte
      /// column number, a two-byte byte count and the value bytes, and the row is closed by two
      /// zero bytes. A cell that does not fit is split: the part that fits is written, the packet
      /// is closed with the zero pair and flushed, and a row header with the 0x40 continuation flag
      /// starts the next packet, where the rest follows under the same column number.
      /// </summary>
      private void AddRow(DataRow row)
      {
         Int32 propertyNumber = SerializationState.CurrentPropertyNumber;
         Boolean previousRow = false;
         Int32 packetSize = PacketSize;

         if (MemoryStream.Position + 15 > packetSize)
         {
            FlushMemoryStream();
         }

         // _controlBytes[0] - IsNewProperty, NotNextProperty, PriorPacket, PropertyFilled, PropertyAppend, PropertyAppendOn
         _controlBytes[0] = 0x00;
         // Byte 1 of every row header is 0x30. Byte 2 starts at 0 and gains 0x40 once the row has
         // spilled into another packet, and it stays set for the later headers of this row.
         _controlBytes[1] = 0x30;

         _controlBytes[2] = 0x00;
         SetPropertyNum(_controlBytes, 3, propertyNumber);

         // ItemArray gives the cells in the table's column order, and cell i is sent as column i +
         // 1.
         Object[] items = row.ItemArray;

         String propVal;
         Int32 numBytesOriginal;
         Byte[] bytes;

         Boolean rowStarted = false;
         Boolean csvFilled = false;

         for (int i = 0; i < items.Length; i++)
         {
            // A null or DBNull cell is sent as an empty value. A cell type with no registered
            // value serializer is sent as its text.
            IValueSerializer serializer = null;
            if (items[i] != null && items[i] != DBNull.Value)
            {
               Type valType = items[i].GetType();
               serializer = SerializerRegistry.GetValueSerializer(valType);
            }
            if (serializer != null)
            {
               // Cells are serialized with the connection contexts held by this serializer, not
               // with per-call context values.
               propVal = serializer.SerializeValue(items[i], _connectionContexts);
            }
            else
            {
               propVal = (items[i] == null || items[i] == DBNull.Value) ? "" : Convert.ToString(items[i], CultureInfo);
            }
            // _controlBytes[7] - Low Byte of Column Number
            // _controlBytes[8] - High Byte of Column Number
            _controlBytes[7] = (byte)((i + 1) & 0xFF);
            _controlBytes[8] = (byte)(((i + 1) & 0xFF00) >> 8);
            EndianEncode(_controlBytes, 7, 2);
            csvFilled = false;

            do
            {
               // Write the control bytes
               // Bytes 7 and 8 is only length of the column if we are writting column or column + first 2 bytes of column value
               if (!rowStarted)
               {
                  if (MemoryStream.Position + 14 > packetSize)
                  {
                     FlushMemoryStream();
                  }

                  //Bytes 7 and 8 are the first column number plus the 2 bytes of column length 
                  MemoryStream.Write(_controlBytes, 0, 7);

                  rowStarted = true;
                  csvFilled = false;
               }
               else
               {
                  // Bytes 9 and 10 are only useful for column value lengths > FFFF.  
                  // In that case, we fill the rest of the packet, and have to finish with a packet 
                  // containing the rest of the column length bytes (2 bytes max)
                  if (MemoryStream.Position + 7 > packetSize)
                  {
                     // There is no room to continue the row here. The current segment is closed
                     // with the zero pair, the packet is flushed, and the row header is written
                     // again, with the continuation flag, in the next packet.
                     _controlBytes[9] = 0x00;
                     _controlBytes[10] = 0x00;
                     MemoryStream.Write(_controlBytes, 9, 2);

                     if (!previousRow)
                     {
                        _controlBytes[2] = (Byte)(_controlBytes[2] | 0x40);
                     }

                     FlushMemoryStream();

                     MemoryStream.Write(_controlBytes, 0, 7);
                     rowStarted = true;
                     csvFilled = false;
                  }
               }
               // Will this packet be filled with the value? (2 byte is for the control bytes)
               if (MemoryStream.Position + 3 + 2 + 1 +
                   (IsEncrypted ? PropertyCrypto.GetEncryptedLength(propVal.Length) : propVal.Length) > packetSize)
               {
                  // Place part of the prop val into the packet (at least 1 byte)
                  numBytesOriginal = packetSize - (Int32)MemoryStream.Position - 6;
                  // The 6 held back covers the four-byte cell header and the two zero bytes
                  // written after the chunk. Example, unencrypted, packet size 100, position 90,
                  // 20-character value: 90+6+20 exceeds 100, so 4 characters are written, which
                  // fills the packet to exactly 100, and 16 remain for the next packet.
                  if (IsEncrypted)
                  {
                     numBytesOriginal = PropertyCrypto.GetMaxCharsForEncryptedLength(numBytesOriginal);
                     numBytesOriginal = Math.Min(numBytesOriginal, propVal.Length);
                     bytes = Encoding.GetBytes(PropertyCrypto.Encrypt(propVal.Substring(0, numBytesOriginal)));
                  }
                  else
                  {
                     bytes = Encoding.GetBytes(propVal.Substring(0, numBytesOriginal));
                  }
                  // The length written is the encoded byte count of the chunk, which can differ
                  // from the character count used to cut it.
                  _controlBytes[9] = (byte)(bytes.Length & 0xFF);
                  _controlBytes[10] = (byte)((bytes.Length & 0xFF00) >> 8);
                  EndianEncode(_controlBytes, 9, 2);

                  // Copy the [PropAppendOn] to the memory stream
                  MemoryStream.Write(_controlBytes, 7, 4);
                  MemoryStream.Write(bytes, 0, bytes.Length);
                  _controlBytes[9] = 0x00;
                  _controlBytes[10] = 0x00;
                  MemoryStream.Write(_controlBytes, 9, 2);
                  if (!previousRow)
                  {
                     _controlBytes[2] = (Byte)(_controlBytes[2] | 0x40);
                  }

                  propVal = propVal.Substring(numBytesOriginal);

                  // Add any added values to the ECF packet and generate a new packet
                  FlushMemoryStream();
                  // Setting rowStarted to false forces a fresh row header in the next packet.
                  // Setting csvFilled to true records that this packet's closing zero pair is
                  // already written.
                  rowStarted = false;
                  csvFilled = true;
               }
               else
               {
                  // Place the val into the packet
                  if (propVal != null)
                  {
                     if (IsEncrypted)
                     {
                        bytes = Encoding.GetBytes(PropertyCrypto.Encrypt(propVal));
                     }
                     else
                     {
                        bytes = Encoding.GetBytes(propVal);
                     }
                     _controlBytes[9] = (byte)(bytes.Length & 0xFF);
                     _controlBytes[10] = (byte)((bytes.Length & 0xFF00) >> 8);
                     EndianEncode(_controlBytes, 9, 2);

                     // Copy the [PropAppendOn] to the memory stream
                     MemoryStream.Write(_controlBytes, 7, 4);
                     MemoryStream.Write(bytes, 0, bytes.Length);

                     csvFilled = false;
                     propVal = null;
                  }
               }
            } while (!String.IsNullOrEmpty(propVal));
         }
         // The row ends with two zero bytes unless the last step was a split whose zero pair
         // already closed the packet.
         if (!csvFilled)
         {
            _controlBytes[9] = 0x00;
            _controlBytes[10] = 0x00;
            MemoryStream.Write(_controlBytes, 9, 2);
         }
      }

      private void SerializeValue(Object propertyValue, IValueSerializer serializer, Dictionary<String, Object> contextValues)
      {
         // The value is turned into text before the header is written, so a serializer exception
         // leaves no partial header in the stream.
         String strValueOriginal = serializer.SerializeValue(propertyValue, contextValues);

         // Always start a new property (NULL will be sent if 'propertyValue' is null)
         GenerateNewProperty(DataStore.Single, DataStore.Single, false);

         Byte[] bytes;

         Int32 packetSize = PacketSize;

         // No ending packets in a new value so the ending bytes will be 0
         // The number of bytes in each packet are limited. (If value is larger then we will need to split it into another packet.)
         do
         {
            // Flushes unless there is room for the nine-byte header plus one byte. This guarantees
            // that an unencrypted split below places at least one character. Example: at position
            // 95 in a 100-byte packet, 95+9+1 exceeds 100, so the packet is flushed before
            // anything is written.
            if (MemoryStream.Position + NumPropertyValueControlBytes + 1 > packetSize)
            {
               FlushMemoryStream();
            }

            Int32 numBytesOriginal = strValueOriginal.Length;
            // Each chunk gets its own value header with the current property number, so every
            // chunk of a split value repeats the same number.
            if (MemoryStream.Position + NumPropertyValueControlBytes +
                (IsEncrypted ? PropertyCrypto.GetEncryptedLength(numBytesOriginal) : numBytesOriginal) > packetSize)
            {
               // Place part of the value into the packet (at least 1 byte)
               Int32 numBytesUsed = packetSize - (Int32)MemoryStream.Position - NumPropertyValueControlBytes;
               if (IsEncrypted)
               {
                  numBytesUsed = PropertyCrypto.GetMaxCharsForEncryptedLength(numBytesUsed);
                  numBytesUsed = Math.Min(numBytesUsed, strValueOriginal.Length);
                  // Encryption overhead can leave room for no plaintext at all. In that case the
                  // packet is flushed and the loop tries again in the fresh packet.
                  if (numBytesUsed == 0)
                  {
                     FlushMemoryStream();
                     continue;
                  }
                  bytes = Encoding.GetBytes(PropertyCrypto.Encrypt(strValueOriginal.Substring(0, numBytesUsed)));
               }
               else
               {
                  bytes = Encoding.GetBytes(strValueOriginal.Substring(0, numBytesUsed));
               }
               WriteValueToMemoryStream(bytes);
               strValueOriginal = strValueOriginal.Substring(numBytesUsed);

               // Add any added values to the ECF packet and generate a new packet
               FlushMemoryStream();
            }
            else
            {
               // Place the entire strVal into the packet
               if (IsEncrypted)
               {
                  bytes = Encoding.GetBytes(PropertyCrypto.Encrypt(strValueOriginal));
               }
               else
               {
                  bytes = Encoding.GetBytes(strValueOriginal);
               }
               WriteValueToMemoryStream(bytes);
               strValueOriginal = null;
            }
         } while (!String.IsNullOrEmpty(strValueOriginal));
      }

      /// <summary>
      /// Delegates a complex property to its serializer, passing the callback's property list, or
      /// null when all properties are wanted.
      /// </summary>
      private void SerializeValue(Object propertyValue, List<String> propertiesToSerialize, IComplexSerializer complexSerializer)
      {
         complexSerializer.Serialize(propertyValue, propertiesToSerialize, this);
      }

      // Deserialization
      internal void DeserializeCollection(String serializedValue, ref Object collection, Type elementType, Type underlyingType, DataStore dataStore,
                                          IValueSerializer serializer, Dictionary<String, Object> contextValues)
      {
         // Reads value elements of an array or list. SplitSerializedArray gives the text for each
         // element index, starting at 0 and rising by one with each new entry, so for arrays the
         // index is also the slot. Enum elements are read through underlyingType and then parsed
         // back from their text.
         SortedList<Int32, StringBuilder> serializedCollection = SplitSerializedArray(serializedValue);
         MethodInfo addMethod = null;
         Array tempArray = null;
         IList tempCollection = null;
         if (dataStore == DataStore.List)
         {
            // For Nullable<T> element types, the collection's own Add overload taking T?, found by
            // reflection, is used instead of IList.Add.
            if (elementType.IsGenericType && elementType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
               // Need to use the Nullable<> Add method
               addMethod = collection.GetType().GetMethod("Add", new Type[] { elementType });
            }
            tempCollection = (IList)collection;
         }
         else
         {
            // Arrays are always freshly allocated with one slot per element, and they replace the
            // caller's reference through the ref parameter. Example: three entries give a length-3
            // array filled at slots 0, 1 and 2.
            tempArray = Array.CreateInstance(elementType, serializedCollection.Count);
            collection = tempArray;
         }
         foreach (var element in serializedCollection.Keys)
         {
            Object deserializedElement = null;
            serializer.DeserializeValue(serializedCollection[element].ToString(), underlyingType, contextValues, ref deserializedElement);
            if (underlyingType != elementType)
            {
               deserializedElement = Enum.Parse(elementType, deserializedElement.ToString());
            }
            if (dataStore == DataStore.List)
            {
               if (addMethod == null)
               {
                  tempCollection.Add(deserializedElement);
               }
               else
               {
                  addMethod.Invoke(tempCollection, new Object[] { deserializedElement });
               }
            }
            else
            {
               tempArray.SetValue(deserializedElement, element);
            }
            // Emptying each builder once it has been parsed frees its text before the loop moves
            // on.
            serializedCollection[element].Length = 0; //This is effectively what the CLR does to clear the value of a StringBuilder.
         }
         serializedCollection = null;
      }

      private void DeserializeCollection(String serializedValue, ref Object collection, Type elementType, DataStore dataStore, IComplexSerializer serializer,
                                         IEcfDynamicObject parent, String propertyName)
      {
         // Reads complex elements from consecutive entries. Dictionary entries carry their key as
         // the entry name, while array and list entries skip the name. Each element is created
         // fresh, swapped for a surrogate if marked, filled by DeserializeObject and added.
         Object element;

         IDictionary dictionary = null;
         IList list = null;
         if (dataStore == DataStore.Dictionary)
         {
            dictionary = (IDictionary)collection;
         }
         else if (dataStore == DataStore.Array)
         {
            // Array elements are first gathered in a List<T> and copied into an array of the exact
            // count at the end.
            list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType));
         }
         else
         {
            list = (IList)collection;
         }
         int position = 0;
         while (position < serializedValue.Length)
         {
            String name = null;
            String data;
            if (dataStore == DataStore.Dictionary)
            {
               data = GetSerializedPropertyValue(serializedValue, ref position, out name);
            }
            else
            {
               data = GetSerializedArrayValue(serializedValue, ref position);
            }
            if (parent == null)
            {
               element = Activator.CreateInstance(elementType, true);
            }
            else
            {
               element = parent.Create(parent, propertyName); // creates a new object for each element of the list
            }

            MethodInfo setDeserializedObjectMethod;

            Object serializedObject = GetObjectToDeserialize(element, out setDeserializedObjectMethod);

            IEcfSerializable serializationCallback = serializedObject as IEcfSerializable;
            if (serializationCallback != null)
            {
               serializationCallback.BeforeDeserialize(true);
            }

            // An entry with empty text makes serializedObject null, and the element is then stored
            // as null.
            DeserializeObject(data, elementType, serializer, ref serializedObject);

            if (serializedObject != null)
            {
               if (serializationCallback != null)
               {
                  serializationCallback.AfterDeserialize();
               }

               if (setDeserializedObjectMethod != null)
               {
                  setDeserializedObjectMethod.Invoke(element, new Object[] { serializedObject });
               }
            }
            else
            {
               element = null;
            }

            if (dataStore == DataStore.Dictionary)
            {
               // IDictionary.Add throws on a repeated key, so duplicate entry names in the text
               // fail here.
               dictionary.Add(name, element);
            }
            else
            {
               list.Add(element);
            }
         }

         // determined our collection is an array, copy the list to the actual array
         if (dataStore == DataStore.Array)
         {
            Array arr = Array.CreateInstance(elementType, list.Count);
            list.CopyTo(arr, 0);
            collection = arr;
         }
      }

      /// <summary>
      /// Reads one named entry starting at position and advances past it. The value length is the
      /// entry's length field minus the name length minus 4. Example: a length field of 20 and a
      /// 6-character name leave 10 value characters after the 9 control characters and the name.
      /// </summary>
      private String GetSerializedPropertyValue(String serializedData, ref Int32 position, out String propertyName)
      {
         byte propNameLength;
         Int32 propLength = GetPropertyLength(serializedData, ref position, out propNameLength);
         propertyName = serializedData.Substring(position, propNameLength);
         position = position + propNameLength;

         String propVal = serializedData.Substring(position, propLength - propNameLength - 4);

         position = position + (propLength - propNameLength - 4);

         return propVal;
      }

      /// <summary>
      /// Uses the same layout as a named entry, but the name characters are skipped instead of
      /// returned.
      /// </summary>
      private String GetSerializedArrayValue(String serializedData, ref Int32 position)
      {
         byte propNameLength;
         Int32 propLength = GetPropertyLength(serializedData, ref position, out propNameLength);

         position = position + propNameLength;

         String propVal = serializedData.Substring(position, propLength - propNameLength - 4);

         position = position + (propLength - propNameLength - 4);

         return propVal;
      }

      /// <summary>
      /// Copies the nine control characters through Windows-1252, one byte per character, into the
      /// shared _controlBytes buffer. Bytes 0-3 form the length low byte first, without an
      /// EndianEncode call, and byte 8 is the name length. Example: bytes 14 00 00 00 give 20.
      /// </summary>
      private Int32 GetPropertyLength(String serializedData, ref Int32 position, out byte propNameLength)
      {
         Connection.Windows1252Encoding.GetBytes(serializedData, position, NumPropertyValueControlBytes, _controlBytes, 0);
         position = position + NumPropertyValueControlBytes;

         Int32 propLength = _controlBytes[0] | (_controlBytes[1] << 8) | (_controlBytes[2] << 16) | (_controlBytes[3] << 24);

         propNameLength = _controlBytes[8];

         return propLength;
      }

      internal void DeserializeDictionary(String serializedValue, IDictionary dictionary, Type elementType, Type underlyingType, IValueSerializer serializer,
                                          Dictionary<String, Object> contextValues)
      {
         // Reads value-typed dictionary entries. The text is split by key, and each value is
         // parsed with the value serializer (enums through their underlying type) and stored
         // through the indexer, so an entry replaces any existing value for its key. For
         // Nullable<T> values, the typed Item indexer found by reflection is used.
         Dictionary<String, StringBuilder> serializedDictionary = SplitSerializedDictionary(serializedValue);

         PropertyInfo setItemMethod = null;
         if (elementType.IsGenericType && elementType.GetGenericTypeDefinition() == typeof(Nullable<>))
         {
            // Need to use the Nullable<> Add method
            setItemMethod = dictionary.GetType().GetProperty("Item", elementType, new Type[] { typeof(String) });
         }

         foreach (var key in serializedDictionary.Keys)
         {
            object deserializedElement = null;
            serializer.DeserializeValue(serializedDictionary[key].ToString(), underlyingType, contextValues, ref deserializedElement);
            if (underlyingType != elementType)
            {
               deserializedElement = Enum.Parse(elementType, deserializedElement.ToString());
            }
            if (setItemMethod == null)
            {
               dictionary[key] = deserializedElement;
            }
            else
            {
               setItemMethod.SetValue(dictionary, deserializedElement, new[] { key });
            }
            serializedDictionary[key].Length = 0; //This is effectively what the CLR does to clear the value of a StringBuilder.
         }
         serializedDictionary = null;
      }

      private void DeserializeObject(String serializedValue, Type propertyType, IComplexSerializer serializer, ref Object value)
      {
         // Null or empty text means a null object. Otherwise the entries are read one by one as
         // name/value pairs and passed to the complex serializer between
         // StartObjectDeserialization and EndObjectDeserialization. The end call runs even if a
         // property throws.
         if (String.IsNullOrEmpty(serializedValue))
         {
            value = null;
            return;
         }
         serializer.StartObjectDeserialization(value);
         try
         {
            Object serializableTypeInfo = SerializableTypeInfo.GetTypeInfo(value);

            String propName, propVal;
            int position = 0;
            while (position < serializedValue.Length)
            {
               propVal = GetSerializedPropertyValue(serializedValue, ref position, out propName);
               serializer.DeserializeProperty(value, serializableTypeInfo, propName, propVal, this);
            }
         }
         finally
         {
            serializer.EndObjectDeserialization(value);
         }
      }

      private void DeserializeDataTable(String serializedValue, ref Object objectToDeserialize, IEcfDynamicObject parent, String propName)
      {
         // Rebuilds a DataTable from a column section followed by a row section. An existing table
         // keeps its columns and loses its rows. Without one, a new table is built with the
         // serializer's culture as its Locale.
         DataTable dataTable = (DataTable)objectToDeserialize;
         if (dataTable == null)
         {
            dataTable = new DataTable();
            dataTable.Locale = CultureInfo;
         }
         else
         {
            dataTable.Rows.Clear();
         }

         if (String.IsNullOrEmpty(serializedValue))
         {
            return;
         }

         // Parsing works on the encoded bytes, because the lengths in the data are byte counts.
         Byte[] byteVals = Encoding.GetBytes(serializedValue);

         Byte ctrlByte, controlByte2;
         Int16 propValsLength;
         String name;
         String[] colVals = null;

         // Map column id to name since it isn't guaranteed that they will be in order.
         Dictionary<Int32, String> numToName = new Dictionary<Int32, String>();

         // track which columns are dates so that we know when to convert to just dates in deserialize row 
         Dictionary<String, Boolean> dateColHash = null;

         // correctedNum counts the rows seen so far. It starts at -1 so that the first row header
         // makes it 0.
         int correctedNum = -1;

         //column 
         int propNumInt;
         int propValLength;
         int lastPropNumInt = 0;
         int position = 0;
         while (position < byteVals.Length)
         {
            // Byte 0 is the control byte whose 0x01 bit marks a column entry. The next two bytes
            // are not used by this reader.
            ctrlByte = byteVals[position++];
            position = position + 2; // ignore controlByte2

            // is this the next packet
            if ((ctrlByte & 0x01) == 0x01)
            {
               //Set column number from serialized property number
               EndianEncode(byteVals, position, 2);
               // Wire column numbers start at 1, so subtracting 1 gives the index used by
               // numToName and colVals. Example: stored bytes 03 00 give index 2.
               propNumInt = (byteVals[position++] | (byteVals[position++] << 8)) - 1;
               // Now, get name of the column
               propValsLength = byteVals[position++];

               // Column names are read with the serializer's Encoding, unlike the Windows-1252
               // control reads in GetPropertyLength.
               name = Encoding.GetString(byteVals, position, propValsLength);
               position = position + propValsLength;

               // The parent decides each column's type from the property name and column name.
               // Unknown columns become String columns, and a column already in the table is not
               // added again.
               Type dataType = parent.GetColumnDataType(propName, name);
               if (dataType != null)
               {
                  if (!dataTable.Columns.Contains(name))
                  {
                     dataTable.Columns.Add(name, dataType);
                  }
               }
               else if (!dataTable.Columns.Contains(name))
               {
                  dataTable.Columns.Add(name, typeof(String));
               }

               numToName[propNumInt] = name;
            }
            else // not column 
            {
               // Step back over the control bytes just read
               position = position - 3;
               // We've reached the end of the columns
               colVals = new String[numToName.Count];
               break;
            }
         }

         // nameToNum gives us the index into the dataTable.  We should use that and reorder the colVals
         // before creating the DataRow that gets added to the DataTable.

         Dictionary<String, Int32> nameToNum = new Dictionary<String, Int32>();
         // nameToNum maps each column name to its index in the table, which can differ from the
         // wire numbering when the table already had columns. Example: wire columns 1 "B" and 2
         // "A" arriving in a table ordered A, B put wire index 0 into slot 1.
         for (int i = 0; i < dataTable.Columns.Count; i++)
         {
            nameToNum[dataTable.Columns[i].ColumnName] = i;
         }

         //Rows begin here.  regular columns have correctedNum = -1 and property Append is off.
         while (position < byteVals.Length)
         {
            // Each row entry has three control bytes, then cells made of a column number, a length
            // and text, ending when a column number of 0 reads as -1.
            position = position + 2; //Don't care about control1, we know it starts with a 0
            controlByte2 = byteVals[position++]; //Could be previous packet and this is a continued column
            // Without the 0x40 continuation flag, the entry starts a new row and correctedNum
            // moves on. The first row makes it 0, which equals lastPropNumInt, so nothing is added
            // yet; the next new row makes it 1, and the finished row 0 is added. With the flag,
            // cells keep filling the current row.
            if ((controlByte2 & 0x040) != 0x040)
            {
               correctedNum++;
            }

            // Is this a new row?
            EndianEncode(byteVals, position, 2);
            // The two bytes after the control bytes are the entry's first column number.
            propNumInt = (byteVals[position++] | (byteVals[position++] << 8)) - 1;
            // Check to see if we are rolling to a new row.  
            //If so, finish up building the previous row and put in DataSet.
            if (correctedNum != lastPropNumInt)
            {
               DeserializeRow(dataTable, colVals, numToName, nameToNum, dateColHash);
               colVals = new String[numToName.Count];
               lastPropNumInt = correctedNum;
            }
            //Normal propertyValue case
            while (propNumInt != -1)
            {
               // now get the column value
               EndianEncode(byteVals, position, 2);
               propValLength = byteVals[position++] | (byteVals[position++] << 8);
               // Using += on a null slot starts from the chunk text, so a cell split across
               // packets is joined in arrival order.
               colVals[propNumInt] += Encoding.GetString(byteVals, position, propValLength);
               position = position + propValLength;

               EndianEncode(byteVals, position, 2);
               propNumInt = (byteVals[position++] | (byteVals[position++] << 8)) - 1;
            }
         }
         // colVals stays null when there is no row section, so a table sent with columns only gets
         // no row.
         if (colVals != null)
         {
            // Add the last row
            DeserializeRow(dataTable, colVals, numToName, nameToNum, dateColHash);
         }
      }

      /// <summary>
      /// Turns the collected texts into one DataRow. Each wire column's text is read by the value
      /// serializer for its table column type, using the connection contexts, and placed at that
      /// column's table index. Table columns that never arrived stay null. A value serializer must
      /// be registered for every column type used.
      /// </summary>
      private void DeserializeRow(DataTable dataTable, String[] colVals, Dictionary<Int32, String> numToName, Dictionary<String, Int32> nameToNum,
                                  Dictionary<String, Boolean> dateOnlyColumns)
      {
         Object[] items = new Object[nameToNum.Count];
         for (int i = 0; i < colVals.Length; i++)
         {
            Type valType = dataTable.Columns[numToName[i]].DataType;
            IValueSerializer serializer = SerializerRegistry.GetValueSerializer(valType);

            Object item = null;
            serializer.DeserializeValue(colVals[i], valType, _connectionContexts, ref item);

            // Example: wire index 0 named "B", with B at table index 1, stores its value in
            // items[1].
            items[nameToNum[numToName[i]]] = item;
         }

         dataTable.Rows.Add(items);
      }

      /// <summary>
      /// Groups entries into element texts by index. Each entry is two skipped bytes, a control
      /// byte, a two-byte length and the text. An entry without the 0x40 flag starts the next
      /// index, and one with it appends to the current index. Example: "ab" new, "cd" continued,
      /// "e" new gives 0 -&gt; "abcd" and 1 -&gt; "e".
      /// </summary>
      private SortedList<Int32, StringBuilder> SplitSerializedArray(String serializedArray)
      {
         SortedList<Int32, StringBuilder> elementValues = new SortedList<Int32, StringBuilder>();
         byte controlByte2;
         byte[] byteVals = Encoding.GetBytes(serializedArray);

         Int32 lastPropNumInt = -1;
         Int32 propLen;
         int position = 0;
         while (position < byteVals.Length)
         {
            position = position + 2; //Don't care about control1 
            controlByte2 = byteVals[position++];

            // If not continued, add 1.
            if ((controlByte2 & 0x040) != 0x040)
            {
               lastPropNumInt++;
            }
            EndianEncode(byteVals, position, 2);

            String propVal = null;
            try
            {
               // The length is read low byte first after EndianEncode; example: 05 00 gives 5
               // bytes of text. An overrun in this read or in the text read becomes an
               // EcfSerializerException carrying the whole input.
               propLen = byteVals[position++] | (byteVals[position++] << 8);
               propVal = Encoding.GetString(byteVals, position, propLen);
            }
            catch (IndexOutOfRangeException e)
            {
               throw new EcfSerializerException(serializedArray, typeof(IList), e);
            }
            catch (ArgumentOutOfRangeException e)
            {
               throw new EcfSerializerException(serializedArray, typeof(IList), e);
            }

            position = position + propLen;
            if (elementValues.ContainsKey(lastPropNumInt))
            {
               elementValues[lastPropNumInt].Append(propVal);
            }
            else
            {
               elementValues.Add(lastPropNumInt, new StringBuilder(propVal));
            }
         }

         return elementValues;
      }

      /// <summary>
      /// Groups dictionary entries by key. Each entry is three skipped bytes, a key-length byte,
      /// the key, a two-byte value length and the text. A key seen again appends to its text, which
      /// joins values split across packets. Overruns in the length or value read become
      /// EcfSerializerException.
      /// </summary>
      private Dictionary<String, StringBuilder> SplitSerializedDictionary(String serializedDictionary)
      {
         Dictionary<String, StringBuilder> elementValues = new Dictionary<String, StringBuilder>();
         String key;
         Int16 keyLength;

         byte[] byteVals = Encoding.GetBytes(serializedDictionary);
         Int64 pos = 0;

         while (pos < byteVals.Length)
         {
            // Extract the key
            pos = pos + NumLengthBytes; // Skip past the control bytes
            // The key length is a single byte, so a key spans at most 255 bytes.
            keyLength = byteVals[pos++];
            key = Encoding.GetString(byteVals, (int)pos, keyLength);
            pos = pos + keyLength;

            // Extract the value from the given key
            EndianEncode(byteVals, pos, 2);
            Int32 propLen = 0;
            String propVal = null;

            try
            {
               propLen = byteVals[pos++] | (byteVals[pos++] << 8);

               propVal = Encoding.GetString(byteVals, (int)pos, propLen);
            }
            catch (IndexOutOfRangeException e)
            {
               throw new EcfSerializerException(serializedDictionary, typeof(IDictionary), e);
            }
            catch (ArgumentOutOfRangeException e)
            {
               throw new EcfSerializerException(serializedDictionary, typeof(IDictionary), e);
            }

            pos = pos + propLen;

            // Insert this keyValuePair
            if (elementValues.ContainsKey(key))
            {
               elementValues[key].Append(propVal);
            }
            else
            {
               elementValues[key] = new StringBuilder(propVal);
            }
         }
         return elementValues;
      }

      /// <summary>
      /// Shorthand for a header that is not marked null.
      /// </summary>
      internal void GenerateNewProperty(DataStore propertyDatastore, DataStore parentDatastore, Boolean isComplex)
      {
         GenerateNewProperty(propertyDatastore, parentDatastore, isComplex, false);
      }

      /// <summary>
      /// Writes a new-property header. Byte 0 is 0x02; byte 1 packs the property's datastore in the
      /// high nibble and the parent's in the low nibble; byte 2 carries 0x80 when encrypted and
      /// 0x20 for complex objects. Bytes 3-6 hold the property number (0 when isNull) and bytes
      /// 7-10 the parent's. The parent datastore decides the trailer: a Single parent adds the
      /// property name, a Dictionary parent adds the key, and an Array parent adds nothing.
      /// </summary>
      internal void GenerateNewProperty(DataStore propertyDatastore, DataStore parentDatastore, Boolean isComplex, Boolean isNull)
      {
         // List types behave exactly like Array types - it is sufficient to tell the deserializer the type as "array"
         if (propertyDatastore == DataStore.List)
         {
            propertyDatastore = DataStore.Array;
         }

         if (parentDatastore == DataStore.List)
         {
            parentDatastore = DataStore.Array;
         }

         // _controlBytes[0] - IsNewProperty, NotNextProperty, PriorPacket, PropertyFilled, PropertyAppend, PropertyAppendOn
         _controlBytes[0] = 0x02;
         _controlBytes[1] = (byte)(((byte)propertyDatastore << 4) + (byte)parentDatastore);
         _controlBytes[2] = 0x00;
         if (IsEncrypted)
         {
            _controlBytes[2] |= 0x80;
         }
         if (isComplex)
         {
            _controlBytes[2] |= 0x20;
         }
         if (!isNull)
         {
            SetPropertyNum(_controlBytes, 3, SerializationState.CurrentPropertyNumber);
         }
         else
         {
            SetPropertyNum(_controlBytes, 3, 0);
         }
         SetPropertyNum(_controlBytes, 7, SerializationState.GetParentPropertyNumber());

         switch (parentDatastore)
         {
            case DataStore.Single:
               GenerateNewPropertyInternal(_controlBytes, SerializationState.GetPropertyName());
               break;

            case DataStore.Array:
               // Array headers have no name, so only the fixed 11 bytes need to fit before
               // writing.
               if (MemoryStream.Position + NumNewPropertyControlBytes > PacketSize)
               {
                  FlushMemoryStream();
               }

               MemoryStream.Write(_controlBytes, 0, NumNewPropertyControlBytes);
               break;

            case DataStore.Dictionary:
               GenerateNewPropertyInternal(_controlBytes, SerializationState.GetKey());
               break;
         }
      }

      /// <summary>
      /// Writes the header followed by a one-byte name length and the name, encrypted when
      /// encryption is on. A null or empty name writes nothing at all, header included. buffer[0]
      /// is overwritten with the name length after the header is written, so _controlBytes no
      /// longer holds the header afterwards.
      /// </summary>
      private void GenerateNewPropertyInternal(Byte[] buffer, String name)
      {
         if (!String.IsNullOrEmpty(name))
         {
            if (IsEncrypted)
            {
               name = PropertyCrypto.Encrypt(name);
            }

            Byte[] valBytes = Encoding.GetBytes(name);

            // Uses >= so the packet is flushed even when the header, length byte and name would
            // exactly fill it.
            if (MemoryStream.Position + valBytes.Length + NumNewPropertyControlBytes + 1 >= PacketSize)
            {
               FlushMemoryStream();
            }

            MemoryStream.Write(buffer, 0, NumNewPropertyControlBytes);
            buffer[0] = (byte)valBytes.Length;
            MemoryStream.Write(buffer, 0, 1);
            MemoryStream.Write(valBytes, 0, valBytes.Length);
         }
      }

      /// <summary>
      /// Splits the number into four bytes, lowest first, then hands them to EndianEncode. Example:
      /// 258 gives 02 01 00 00 before EndianEncode.
      /// </summary>
      private void SetPropertyNum(Byte[] buffer, Int32 startIndex, Int32 propertyNumber)
      {
         buffer[startIndex] = (byte)(propertyNumber & 0xFF);
         buffer[startIndex + 1] = (byte)((propertyNumber & 0xFF00) >> 8);
         buffer[startIndex + 2] = (byte)((propertyNumber & 0xFF0000) >> 16);
         buffer[startIndex + 3] = (byte)((propertyNumber & 0xFF000000L) >> 24);
         EndianEncode(buffer, startIndex, 4);
      }

      /// <summary>
      /// Writes one element chunk. First come seven control bytes: byte 1 holds the datastore in
      /// its high nibble, byte 2 the 0x40 append and 0x80 encryption flags, and bytes 3-6 the
      /// parent property number. For dictionaries a key-length byte and the key follow, then a
      /// two-byte byte count and the bytes. Lists are tagged as arrays.
      /// </summary>
      private void WriteElementToMemoryStream(Byte[] value, Boolean valueAppend, DataStore datastore, Byte[] keyBytes)
      {
         // _controlBytes[0] - IsNewProperty, NotNextProperty, PriorPacket, PropertyFilled, PropertyAppend, PropertyAppendOn
         if (datastore == DataStore.List)
         {
            datastore = DataStore.Array;
         }

         _controlBytes[0] = 0x00;
         _controlBytes[1] = (Byte)((Byte)datastore << 4);
         _controlBytes[2] = 0x00;
         if (valueAppend)
         {
            _controlBytes[2] |= 0x40;
         }
         if (IsEncrypted)
         {
            _controlBytes[2] |= 0x80;
         }
         SetPropertyNum(_controlBytes, 3, SerializationState.GetParentPropertyNumber());

         // Only bytes 0-6 are written here. The length goes after the key, so its two bytes are
         // rebuilt separately in _controlBytes[0..1].
         MemoryStream.Write(_controlBytes, 0, NumPropertyValueControlBytes - 2);

         // Write Key
         if (datastore == DataStore.Dictionary)
         {
            MemoryStream.WriteByte((byte)keyBytes.Length);
            MemoryStream.Write(keyBytes, 0, keyBytes.Length);
         }

         // Low and high byte of the value length
         _controlBytes[0] = (byte)(value.Length & 0xFF);
         _controlBytes[1] = (byte)((value.Length & 0xFF00) >> 8);
         EndianEncode(_controlBytes, 0, 2);
         MemoryStream.Write(_controlBytes, 0, 2);

         // Copy the strVal to the memory stream
         MemoryStream.Write(value, 0, value.Length);
      }

      /// <summary>
      /// Writes one chunk of a plain property: nine bytes with zero flags apart from 0x80 for
      /// encryption, the current property number and the chunk's byte count, then the bytes
      /// themselves.
      /// </summary>
      private void WriteValueToMemoryStream(Byte[] value)
      {
         // _controlBytes[0] - IsNewProperty, NotNextProperty, PriorPacket, PropertyFilled, PropertyAppend, PropertyAppendOn
         _controlBytes[0] = 0x00;
         _controlBytes[1] = 0x00;
         if (IsEncrypted)
         {
            _controlBytes[2] = 0x80;
         }
         else
         {
            _controlBytes[2] = 0x00;
         }
         SetPropertyNum(_controlBytes, 3, SerializationState.CurrentPropertyNumber);

         // _controlBytes[7] - Low Byte of Value Length
         // _controlBytes[8] - High Byte of Value Length
         _controlBytes[7] = (byte)(value.Length & 0xFF);
         _controlBytes[8] = (byte)((value.Length & 0xFF00) >> 8);
         EndianEncode(_controlBytes, 7, 2);

         // Copy the strVal to the memory stream
         MemoryStream.Write(_controlBytes, 0, NumPropertyValueControlBytes);
         MemoryStream.Write(value, 0, value.Length);
      }

      /// <summary>
      /// Flushes a packet that is not the last one, so it is always handed to the network stream.
      /// </summary>
      private void FlushMemoryStream()
      {
         FlushMemoryStream(false);
      }

      /// <summary>
      /// Stamps the open packet with its length and then either sends it or, for a small final
      /// packet, keeps it buffered. The length is the data after the three length bytes plus one.
      /// Example: _dataStartPos 3 and Position 103 give 101, bytes 65 00 before EndianEncode.
      /// SetLength trims stale bytes left from an earlier, longer packet.
      /// </summary>
      private void FlushMemoryStream(Boolean finalPacket)
      {
         // Set the packet length (subtract the length bytes) - cast down to 4 bytes to avoid warning (max length of any packet is 64K so this is safe)
         int length = (int)((MemoryStream.Position - _dataStartPos) + 1);

         // Copy the values from the stream to the network stream
         if (finalPacket)
         {
            _lenBytes[2] = 1;
         }
         else
         {
            _lenBytes[2] = 0;
         }

         // The maximum length to write is the position in the stream
         MemoryStream.SetLength(MemoryStream.Position);

         // Set packet length
         _lenBytes[0] = (byte)(length & 0xFF);
         _lenBytes[1] = (byte)((length & 0xFF00) >> 8);
         EndianEncode(_lenBytes, 0, 2);
         MemoryStream.Position = _lenStartPos;
         MemoryStream.Write(_lenBytes, 0, NumLengthBytes);

         if (finalPacket)
         {
            // A final packet stays in the buffer, positioned at its end, unless the buffered
            // length plus two would pass MaximumPacketSize. In that case the stream is handed to
            // NetworkStream.Write and the position rewound to 0. A kept packet lets
            // InitializeSerialization open the next one right after it.
            if (MemoryStream.Length + 2 > MaximumPacketSize)
            {
               NetworkStream.Write(MemoryStream);
               MemoryStream.Position = 0;
            }
            else
            {
               MemoryStream.Position = MemoryStream.Length;
            }
         }
         else
         {
            // A non-final packet is handed to the network stream, and the next packet starts at
            // offset 0 with data at offset 3. This is why the split loops can keep writing
            // straight after a flush.
            NetworkStream.Write(MemoryStream);

            // Reset length and data start position in case we need to generate another packet.
            _lenStartPos = 0;
            _dataStartPos = NumLengthBytes;
            MemoryStream.Position = _dataStartPos;
         }
      }

      #endregion Private Methods
   }
}
