/*
 * Converts request objects into a packetized byte stream, and received property text back into
 * objects. Writing runs InitializeSerialization, then Serialize or SerializeContextValues, then
 * FinalizeSerialization. Headers and values go into MemoryStream, a value that would pass the
 * packet size is split across packets, and each full packet gets its three-byte length header and
 * is written to NetworkStream. Reading splits array, dictionary and DataTable text into records
 * and joins pieces marked as continuations. Value serializers from SerializerRegistry handle
 * simple values, and complex serializers receive this instance for objects; SerializationState and
 * the shared _controlBytes buffer carry the writer's place.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using DorroRio.Communication.Internal;
using DorroRio.Communication.Properties;
using DorroRio.Communication.Security;
using DorroRio.Serialization;

namespace DorroRio.Communication.Serialization
{
    using DataTable = System.Data.DataTable;

    /// <summary>
    /// Handles serializing to/deserializing from Epic Compact Format.
    /// </summary>
    internal sealed class EcfSerializer : IEcfSerializer, IEcfInternalSerializer
    {
        /// <summary>
        /// Size of the header reserved at the start of each packet: two length bytes, then a byte
        /// that FlushMemoryStream sets to 1 on the final packet and to 0 otherwise.
        /// </summary>
        private const int NumLengthBytes = 3;
        /// <summary>
        /// Header size of a value chunk as WriteValueToMemoryStream lays it out: three flag bytes,
        /// a four-byte property number and a two-byte length. It is also the span GetPropertyLength
        /// reads when parsing a record. It is also the budget for a list element, whose seven-byte
        /// element header plus two-byte length also totals nine.
        /// </summary>
        private const int NumPropertyValueControlBytes = 9;
        /// <summary>
        /// Ten header bytes. A column record in AddCol is three flag bytes, a four-byte property
        /// number, a two-byte column number and a one-byte name length. A dictionary element in
        /// WriteElementToMemoryStream is seven header bytes, one key-length byte and two length
        /// bytes, with the key bytes counted separately.
        /// </summary>
        private const int NumDictionaryValueControlBytes = 10;
        /// <summary>
        /// Header size written by GenerateNewProperty: three flag bytes, then the property number
        /// and the parent property number, four bytes each. It also sizes _controlBytes; no writer
        /// uses an index past 10.
        /// </summary>
        private const int NumNewPropertyControlBytes = 11;
#pragma warning disable EPC003 // Avoid Optional Parameters
        /// <summary>
        /// Stores the collaborators without touching the stream. InitializeSerialization is what
        /// moves the stream past a reserved length header; until it runs, _lenStartPos and
        /// _dataStartPos keep their defaults of 0 and 3.
        /// </summary>
        internal EcfSerializer(
            Encoding encoding, 
                EndianEncodeDelegate endianEncode,
                int maxPacketSize, 
                IEDBCommCryptWrapper propertyCrypto, 
                INetworkStream networkStream, 
                MemoryStream memoryStream, 
                CultureInfo cultureInfo)
#pragma warning restore EPC003 // Avoid Optional Parameters
        {
            this.Encoding = encoding;
            this.EndianEncode = endianEncode;
            this.MaximumPacketSize = maxPacketSize;
            this.PropertyCrypto = propertyCrypto;
            this.NetworkStream = networkStream;
            this.MemoryStream = memoryStream;
            this.CultureInfo = cultureInfo;

            this.SerializationState = new SerializationState();
        }

#region properties
        internal Encoding Encoding { get; private set; }
        /// <summary>
        /// Applied in place to each multi-byte header field after its bytes are laid out low byte
        /// first. The array, dictionary and DataTable parsers also apply it to incoming two-byte
        /// fields before combining them low byte first, so writing and reading agree on byte order.
        /// </summary>
        internal EndianEncodeDelegate EndianEncode { get; private set; }
        /// <summary>
        /// Upper bound on a packet, counting its three-byte length header. The fit checks compare
        /// the stream position, which includes that header, with this value.
        /// </summary>
        internal int MaximumPacketSize { get; private set; }
        /// <summary>
        /// When set, property names, keys and values are encrypted. GetEncryptedLength and
        /// GetMaxCharsForEncryptedLength size each chunk so the encrypted text still fits in the
        /// packet.
        /// </summary>
        internal IEDBCommCryptWrapper PropertyCrypto { get; private set; }
        /// <summary>
        /// Holds the packet being built. Its position starts at _dataStartPos and grows as records
        /// are written, until a flush sends it and starts over.
        /// </summary>
        internal MemoryStream MemoryStream { get; private set; }
        /// <summary>
        /// Receives the whole MemoryStream each time FlushMemoryStream sends a packet.
        /// </summary>
        internal INetworkStream NetworkStream { get; private set; }
        /// <summary>
        /// Formats DataTable cells that have no registered value serializer, and becomes the Locale
        /// of a DataTable created during deserialization.
        /// </summary>
        private CultureInfo CultureInfo { get; set; }
        
        /// <summary>
        /// Same value as MaximumPacketSize; the writers read it through this property.
        /// </summary>
        private int PacketSize  
        {
            get
            {
                return this.MaximumPacketSize;
            }
        }

        /// <summary>
        /// Encryption is on exactly when PropertyCrypto was supplied. Headers from
        /// GenerateNewProperty, WriteElementToMemoryStream, WriteValueToMemoryStream and AddCol
        /// then have bit 0x80 set in their third byte.
        /// </summary>
        private bool IsEncrypted
        {
            get
            {
                return PropertyCrypto != null;
            }
        }
        #endregion properties

        /// <summary>
        /// Tracks the writer's place in the object graph: the current property number, its parent's
        /// number, the property name and the dictionary key. SerializeProperty and the collection
        /// helpers push and pop it in try/finally, so it stays balanced when a nested serializer
        /// throws.
        /// </summary>
        internal SerializationState SerializationState { get; set; }

        /// <summary>
        /// Reserves NumLengthBytes at the current position for the packet length and starts data
        /// after them. Example: at position 5, _lenStartPos becomes 5, _dataStartPos becomes 8 and
        /// writing resumes at 8. FlushMemoryStream later seeks back to 5 to fill in the length.
        /// </summary>
        void IEcfInternalSerializer.InitializeSerialization()
        {
            this._lenStartPos = this.MemoryStream.Position;
            this._dataStartPos = this._lenStartPos + NumLengthBytes;
            this.MemoryStream.Position = this._dataStartPos;
        }

        /// <summary>
        /// Serializes the root object. Registration is finished before any serializer lookup. The
        /// object is swapped for its surrogate if it has one. An IEcfSerializable can name the
        /// properties to write in BeforeSerialize, and that list is replaced by null when
        /// SerializeAllProperties is set. IsSerializing stays true while the complex serializer
        /// runs, and AfterSerialize runs after it returns.
        /// </summary>
        void IEcfInternalSerializer.Serialize(object request)
        {
            SerializerRegistry.FinishRegisteringSerializers();

            request = GetObjectToSerialize(request);
            List<string> propsToSerialize = null;
            var requestSerializableObject = request as IEcfSerializable;
            if (requestSerializableObject != null)
            {
                propsToSerialize = new List<string>();
                requestSerializableObject.BeforeSerialize(propsToSerialize);
                if (requestSerializableObject.SerializeAllProperties)
                {
                    propsToSerialize = null;
                }
                requestSerializableObject.IsSerializing = true;
            }
            // The root always goes through a complex serializer chosen by its runtime type, even
            // when that type also has a value serializer.
            IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(request.GetType());
            complexSerializer.Serialize(request, propsToSerialize, this);
            if (requestSerializableObject != null)
            {
                requestSerializableObject.IsSerializing = false;
                requestSerializableObject.AfterSerialize();
            }
        }

        /// <summary>
        /// Writes each context value as its own top-level property through SerializeProperty, in
        /// the dictionary's enumeration order. No context values are passed along, so no UTF-8
        /// switch applies to them. A null or empty dictionary writes nothing.
        /// </summary>
        void IEcfInternalSerializer.SerializeContextValues(Dictionary<string, object> contextValues)
        {
            SerializerRegistry.FinishRegisteringSerializers();

            if (contextValues == null || contextValues.Count == 0)
            {
                return;
            }
            foreach (var contextValue in contextValues)
            {
                ((IEcfSerializer)this).SerializeProperty(contextValue.Key, contextValue.Value, null);
            }
        }

        /// <summary>
        /// Closes the message. If anything was written after the reserved header, the packet is
        /// flushed as the final one, which fills in the length and sets the final flag. If nothing
        /// was written, the position moves back to the start of the reserved header, so the next
        /// write lands on that unused slot.
        /// </summary>
        void IEcfInternalSerializer.FinalizeSerialization()
        {
            if (this.MemoryStream.Position != this._dataStartPos)
            {
                FlushMemoryStream(true);
            }
            else
            {
				this.MemoryStream.Position = this._lenStartPos;
			}
        }

        /// <summary>
        /// Fills the response from received parameters. paramValues and paramNames share integer
        /// keys, and each value's name is looked up by its key, so a value without a name throws
        /// KeyNotFoundException. If the response is a surrogate, a fresh object of its deserialized
        /// type is filled instead; it is handed to the surrogate's SetDeserializedObject at the
        /// end, only if every property succeeded. AfterDeserialize and EndObjectDeserialization run
        /// in finally, so they also run when a property fails.
        /// </summary>
        void IEcfInternalSerializer.Deserialize(Dictionary<int, StringBuilder> paramValues, Dictionary<int, string> paramNames, object response, bool createdNewResponse)
        {
            MethodInfo setDeserializedObjectMethod;
            var objectToDeserialize = GetObjectToDeserialize(response, out setDeserializedObjectMethod);

            SerializerRegistry.FinishRegisteringSerializers();

            IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(objectToDeserialize.GetType());
            complexSerializer.StartObjectDeserialization(objectToDeserialize);

            var objectToDeserializeAsEcfSerializable = objectToDeserialize as IEcfSerializable;
            if (objectToDeserializeAsEcfSerializable != null)
            {
                objectToDeserializeAsEcfSerializable.BeforeDeserialize(createdNewResponse);
			}
			try
			{
				// Type information is fetched once and reused for every parameter; each
				// StringBuilder is converted whole into the property's text.
				var serializableTypeInfo = SerializableTypeInfo.GetTypeInfo(objectToDeserialize);
				foreach (var paramValue in paramValues)
				{
					complexSerializer.DeserializeProperty(objectToDeserialize, serializableTypeInfo, paramNames[paramValue.Key], paramValue.Value.ToString(), this);
				}
            }
            finally
            {
                if (objectToDeserializeAsEcfSerializable != null)
                {
                    objectToDeserializeAsEcfSerializable.AfterDeserialize();
                }
                complexSerializer.EndObjectDeserialization(objectToDeserialize);
            }

            if (setDeserializedObjectMethod != null)
            {
                setDeserializedObjectMethod.Invoke(response, new object[] { objectToDeserialize });
            }
        }

        /// <summary>
        /// Asks the complex serializer for the parent's runtime type to reset the named property.
        /// parentObject must not be null, because its type picks the serializer.
        /// </summary>
        void IEcfInternalSerializer.ResetProperty(object parentObject, string propertyName)
        {
            SerializerRegistry.FinishRegisteringSerializers();
            IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(parentObject.GetType());
            complexSerializer.ResetProperty(parentObject, propertyName);
        }

        /// <summary>
        /// Starts a nested object. The header written for the current property is marked complex
        /// (bit 0x20) and uses Single as its own store and the parent's store from
        /// SerializationState. When CurrentPropertyNumber is zero, nothing is written.
        /// </summary>
        void IEcfSerializer.StartObjectSerialization()
        {
            if (this.SerializationState.CurrentPropertyNumber > 0)
            {
                GenerateNewProperty(DataStore.Single, this.SerializationState.GetParentDatastore(), true);
            }
        }

        /// <summary>
        /// Writes one named property. The property is registered in SerializationState first and is
        /// always ended in finally. A null value is written as an empty string through the string
        /// value serializer. Other values are checked in this order and sent to the array, generic
        /// list, generic dictionary, DataTable, value or complex path.
        /// </summary>
        void IEcfSerializer.SerializeProperty(string propertyName, object propertyValue, Dictionary<string, object> contextValues)
        {
            if (propertyValue == null)
            {
                SerializationState.InitializePropertySerialization(propertyName);
#pragma warning disable EPC001 // Try-Finally Pattern Not Used
                try
                {
#pragma warning restore EPC001 // Try-Finally Pattern Not Used
                    // serialize null as an empty string
                    IValueSerializer serializer = SerializerRegistry.GetValueSerializer(typeof(string));
                    if (serializer != null)
                    {
                        SerializeValue("", serializer, contextValues);
                    }
                }
                finally
                {
                    SerializationState.EndPropertySerialization();
                }
            }
            else
            {
                SerializationState.InitializePropertySerialization(propertyName);
#pragma warning disable EPC001 // Try-Finally Pattern Not Used
                try
                {
#pragma warning restore EPC001 // Try-Finally Pattern Not Used
                    // The surrogate swap happens after the null check above, so a surrogate can
                    // still produce null here; that case is written the same way.
                    propertyValue = GetObjectToSerialize(propertyValue);
                    if (propertyValue == null)
                    {
                        // serialize null as an empty string
                        IValueSerializer serializer = SerializerRegistry.GetValueSerializer(typeof(string));
                        if (serializer != null)
                        {
                            SerializeValue("", serializer, contextValues);
                        }
                        return;
                    }
                    var propType = propertyValue.GetType();

                    #region array serialization
                    // Arrays are dispatched before the IEcfSerializable handling below, so an
                    // array value never receives BeforeSerialize or AfterSerialize. Their element
                    // type comes from the array type itself.
                    if (propType.IsArray)
                    {
                        SerializeCollection(propertyValue, propType.GetElementType(), DataStore.Array, contextValues);
                        return;
                    }
                    #endregion array serialization

                    List<string> propsToSerialize = null;

                    #region handle IEcfSerializable
                    var propertyValueEcfSerializable = propertyValue as IEcfSerializable;
                    if (propertyValueEcfSerializable != null)
                    {
                        propsToSerialize = new List<string>();
                        propertyValueEcfSerializable.BeforeSerialize(propsToSerialize);
                        if (propertyValueEcfSerializable.SerializeAllProperties)
                        {
                            propsToSerialize = null;
                        }
                        propertyValueEcfSerializable.IsSerializing = true;
                    }
                    #endregion handle IEcfSerializable

                    #region list serialization
                    // A list is only written through this branch when one of its interfaces is
                    // IList<T>; the first such interface gives T as the element type.
                    if (typeof(System.Collections.IList).IsAssignableFrom(propType))
                    {
                        foreach (Type intType in propType.GetInterfaces())
                        {
                            if (intType.IsGenericType && (intType.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IList<>)))
                            {
                                var elementType = intType.GetGenericArguments()[0];
                                SerializeCollection(propertyValue, elementType, DataStore.List, contextValues);
                                break;
                            }
                        }
                    }
                    #endregion list serialization
                    #region dictionary serialization
                    else if (typeof(System.Collections.IDictionary).IsAssignableFrom(propType))
                    {
                        // For a dictionary, the second generic argument of IDictionary<TKey,
                        // TValue> is the element type; SerializeCollection writes the keys as
                        // text.
                        foreach (Type intType in propType.GetInterfaces())
                        {
                            if (intType.IsGenericType && (intType.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IDictionary<,>)))
                            {
                                var valueType = intType.GetGenericArguments()[1];
                                SerializeCollection(propertyValue, valueType, DataStore.Dictionary, contextValues);
                                break;
                            }
                        }
                    }
                    #endregion dictionary serialization
                    #region handle DataTable
                    else if (propType == typeof(DataTable))
                    {
                        // A DataTable is written column by column and then row by row by
                        // SerializeDataTable, not through a complex serializer.
                        this.SerializeDataTable(propertyValue);
                    }
                    #endregion handle DataTable
                    #region general object serialization
                    else
                    {
                        // An enum is converted to its underlying integral type so that the numeric
                        // serializer writes it. Example: an enum backed by byte with member value
                        // 2 becomes the byte 2, and the serializer registered for byte is looked
                        // up.
                        if (propType.IsEnum)
                        {
                            propType = Enum.GetUnderlyingType(propType);
                            propertyValue = Convert.ChangeType(propertyValue, propType);
                        }

                        // A registered value serializer means the value is written as a single
                        // value in chunks. Otherwise the complex serializer for the runtime type
                        // writes the object, using the property filter from BeforeSerialize.
                        IValueSerializer serializer = SerializerRegistry.GetValueSerializer(propType);
                        if (serializer != null)
                        {
                            #region valued property
                            SerializeValue(propertyValue, serializer, contextValues);
                            #endregion valued property
                        }
                        else
                        {
                            #region complexed property
                            var complexSerializer = SerializerRegistry.GetComplexSerializer(propType);

                            SerializeValue(propertyValue, propsToSerialize, complexSerializer);
                            #endregion complexed property
                        }
                    }
                    #endregion general object serialization

                    #region finish IEcfSerializable handling
                    // AfterSerialize runs only when writing the value returned normally;
                    // EndPropertySerialization in finally runs either way.
                    if (propertyValueEcfSerializable != null)
                    {
                        propertyValueEcfSerializable.IsSerializing = false;
                        propertyValueEcfSerializable.AfterSerialize();
                    }
                    #endregion finish IEcfSerializable handling
                }
                finally
                {
                    SerializationState.EndPropertySerialization();
                }
            }
        }

        /// <summary>
        /// Reads one property value into propertyValue. For class types other than string and
        /// arrays, a missing instance is created, swapped for its surrogate's deserialized object
        /// if it has one, and told through BeforeDeserialize whether it was just created. The value
        /// then goes to the array, generic list, generic dictionary, value or complex path. The
        /// result is written back through the ref parameter.
        /// </summary>
        void IEcfSerializer.DeserializeProperty(string serializedValue, Type propertyType, Dictionary<string, object> contextValues, ref object propertyValue)
        {
            bool createdNewPropertyValue = false;
            IEcfSerializable propertyValueAsEcfSerializable = null;
            object objectToDeserialize = propertyValue;
            MethodInfo setDeserializedObjectMethod = null;

            #region handle asClass
            var typeOfPropertyType = propertyType;
            if (!typeOfPropertyType.IsArray
                && typeOfPropertyType.IsClass
                && typeOfPropertyType != typeof(string))
            {
                // Only a null value is created; an existing instance is filled in place. The true
                // argument lets Activator use a non-public parameterless constructor; a type with
                // none throws MissingMethodException.
                if (propertyValue == null)
                {
                    // this prevents a serializer error that comes from referencing a property type that is an interface type
                    propertyValue = Activator.CreateInstance(propertyType, true);
                    createdNewPropertyValue = true;
                }

                // For a surrogate, objectToDeserialize is a fresh instance of its deserialized
                // type, and the dispatch below switches to that type. propertyValue itself keeps
                // the surrogate.
                objectToDeserialize = GetObjectToDeserialize(propertyValue, out setDeserializedObjectMethod);
                if (setDeserializedObjectMethod != null)
                {
                    typeOfPropertyType = objectToDeserialize.GetType();
                }

                propertyValueAsEcfSerializable = objectToDeserialize as IEcfSerializable;
                if (propertyValueAsEcfSerializable != null)
                {
                    propertyValueAsEcfSerializable.BeforeDeserialize(createdNewPropertyValue);
                }
            }
            #endregion handle asClass

            #region array deserialization
            // Array elements that are enums are read through their underlying type's serializer
            // and parsed back into the enum. Element types with no value serializer go through the
            // complex overload with no dynamic parent, so each element is created with Activator.
            if (typeOfPropertyType.IsArray)
            {
                var elementType = typeOfPropertyType.GetElementType();
                var underlyingType = elementType;
                if (elementType.IsEnum) underlyingType = Enum.GetUnderlyingType(elementType);
                IValueSerializer serializer = SerializerRegistry.GetValueSerializer(underlyingType);
                if (serializer != null)
                {
                    DeserializeCollection(serializedValue, ref objectToDeserialize, elementType, underlyingType, DataStore.Array, serializer, contextValues);
                }
                else
                {
                    IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                    DeserializeCollection(serializedValue, ref objectToDeserialize, elementType, DataStore.Array, complexSerializer, null, "");
                }
            }
            #endregion array deserialization
            #region list deserialization
            else if (typeof(System.Collections.IList).IsAssignableFrom(typeOfPropertyType))
            {
                // The list found in the property is emptied and refilled, so old items are dropped
                // rather than merged. Only an IList<T> interface supplies the element type; a list
                // without one throws EcfSerializerException.
                bool foundInterface = false;
                foreach (Type intType in typeOfPropertyType.GetInterfaces())
                {
                    if (intType.IsGenericType && (intType.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IList<>)))
                    {
                        var elementType = intType.GetGenericArguments()[0];
                        var underlyingType = elementType;
                        if (elementType.IsEnum) underlyingType = Enum.GetUnderlyingType(elementType);

                        // clear it
                        IList list = (IList)objectToDeserialize;
                        list.Clear();

                        IValueSerializer serializer = SerializerRegistry.GetValueSerializer(underlyingType);
                        if (serializer != null)
                        {
                            DeserializeCollection(serializedValue, ref objectToDeserialize, elementType, underlyingType, DataStore.List, serializer, contextValues);
                        }
                        else
                        {
                            IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                            DeserializeCollection(serializedValue, ref objectToDeserialize, elementType, DataStore.List, complexSerializer, null, "");
                        }
                        foundInterface = true;
                        break;
                    }
                }
                if (!foundInterface) throw new EcfSerializerException(string.Format(Resources.EcfSerializer_ImplementsNonGenericIList, typeOfPropertyType));
            }
            #endregion list deserialization
            #region dictionary deserialization
            else if (typeof(System.Collections.IDictionary).IsAssignableFrom(typeOfPropertyType))
            {
                // Dictionaries are cleared and refilled the same way. With a value serializer,
                // DeserializeDictionary sets entries through the indexer. Otherwise each value is
                // read as an object by the complex overload and added with IDictionary.Add.
                bool foundInterface = false;
                foreach (Type intType in typeOfPropertyType.GetInterfaces())
                {
                    if (intType.IsGenericType && (intType.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IDictionary<,>)))
                    {
                        var elementType = intType.GetGenericArguments()[1];
                        var underlyingType = elementType;
                        if (elementType.IsEnum) underlyingType = Enum.GetUnderlyingType(elementType);

                        // clear it
                        IDictionary dictionary = (IDictionary)objectToDeserialize;
                        dictionary.Clear();

                        IValueSerializer serializer = SerializerRegistry.GetValueSerializer(underlyingType);
                        if (serializer != null)
                        {
                            DeserializeDictionary(serializedValue, dictionary, elementType, underlyingType, serializer, contextValues);
                        }
                        else
                        {
                            IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                            DeserializeCollection(serializedValue, ref objectToDeserialize, elementType, DataStore.Dictionary, complexSerializer, null, "");
                        }
                        foundInterface = true;
                        break;
                    }
                }
                if (!foundInterface) throw new EcfSerializerException(string.Format(Resources.EcfSerializer_ImplementsNonGenericIDictionary, typeOfPropertyType));
            }
            #endregion dictionary deserialization
            #region general object deserialization
            else
            {
                // The enum type is kept aside while its underlying type picks the serializer, and
                // the number read is then turned into the enum by Enum.Parse on its text. Example:
                // for an enum backed by int, text that reads as 3 becomes int 3 and then the
                // member whose value is 3.
                Type nullableType = null;
                if (typeOfPropertyType.IsEnum)
                {
                    nullableType = typeOfPropertyType;
                    typeOfPropertyType = Enum.GetUnderlyingType(typeOfPropertyType);
                }

                IValueSerializer serializer = SerializerRegistry.GetValueSerializer(typeOfPropertyType);
                if (serializer != null)
                {
                    // valued property
                    serializer.DeserializeValue(serializedValue, typeOfPropertyType, contextValues, ref objectToDeserialize);

                    if (nullableType != null)
                    {
                        objectToDeserialize = Enum.Parse(nullableType, objectToDeserialize.ToString());
                    }
                }
                else
                {
                    // complexed property
                    IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(typeOfPropertyType);
                    DeserializeObject(serializedValue, typeOfPropertyType, complexSerializer, ref objectToDeserialize);
                }
            }
            #endregion general object deserialization

            // A null result, for example from an empty complex value, sets the property to null
            // and skips AfterDeserialize. Otherwise a surrogate receives the filled object through
            // SetDeserializedObject and stays the property value; any other result replaces
            // propertyValue.
            if (objectToDeserialize != null)
            {
                if (propertyValueAsEcfSerializable != null)
                {
                    propertyValueAsEcfSerializable.AfterDeserialize();
                }

                if (setDeserializedObjectMethod == null)
                {
                    // use the newly created object
                    propertyValue = objectToDeserialize;
                }
                else
                {
                    //propertyValue might have been replaced, so replace it again after it deserialized
                    // and use it to call the deserialized method.
                    setDeserializedObjectMethod.Invoke(propertyValue, new object[] { objectToDeserialize });
                }
            }
            else
            {
                propertyValue = null; // in case this is a nullable value type
            }
        }

        /// <summary>
        /// Same flow as the overload above, for properties of an IEcfDynamicObject. The collection
        /// branches differ: an existing list or dictionary is fetched from parentObj by
        /// propertyName and cleared, and missing ones are created. Properties declared as
        /// IList&lt;T&gt; or IDictionary&lt;,&gt; interfaces get an ObservableCollection&lt;T&gt;
        /// or a Dictionary&lt;string, T&gt;. Complex elements are built through parentObj.
        /// </summary>
        void IEcfSerializer.DeserializeProperty(string serializedValue, IEcfDynamicObject parentObj, string propertyName, Type propertyType, Dictionary<string, object> contextValues, ref object propertyValue)
        {
            bool createdNewPropertyValue = false;
            IEcfSerializable propertyValueAsEcfSerializable = null;
            object objectToDeserialize = propertyValue;
            MethodInfo setDeserializedObjectMethod = null;

            #region handle asClass
            var typeOfPropertyType = propertyType;
            if (!typeOfPropertyType.IsArray
                && typeOfPropertyType.IsClass
                && typeOfPropertyType != typeof(string))
            {
                if (propertyValue == null)
                {
                    // this prevents a serializer error that comes from referencing a property type that is an interface type
                    propertyValue = Activator.CreateInstance(propertyType, true);
                    createdNewPropertyValue = true;
                }

                objectToDeserialize = GetObjectToDeserialize(propertyValue, out setDeserializedObjectMethod);
                if (setDeserializedObjectMethod != null)
                {
                    typeOfPropertyType = objectToDeserialize.GetType();
                }

                propertyValueAsEcfSerializable = objectToDeserialize as IEcfSerializable;
                if (propertyValueAsEcfSerializable != null)
                {
                    propertyValueAsEcfSerializable.BeforeDeserialize(createdNewPropertyValue);
                }
            }
            #endregion handle asClass

            #region array deserialization
            // Arrays are read as in the first overload, except that complex elements receive
            // parentObj and propertyName, so each is built by parent.Create.
            if (typeOfPropertyType.IsArray)
            {
                var elementType = typeOfPropertyType.GetElementType();
                var underlyingType = elementType;
                if (elementType.IsEnum) underlyingType = Enum.GetUnderlyingType(elementType);
                IValueSerializer serializer = SerializerRegistry.GetValueSerializer(underlyingType);
                if (serializer != null)
                {
                    DeserializeCollection(serializedValue, ref objectToDeserialize, elementType, underlyingType, DataStore.Array, serializer, contextValues);
                }
                else
                {
                    IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                    DeserializeCollection(serializedValue, ref objectToDeserialize, elementType, DataStore.Array, complexSerializer, parentObj, propertyName);
                }
            }
            #endregion array deserialization
            #region generic deserialization
            else
            #region alternative handling of generic types
            if (typeOfPropertyType.IsGenericType && !typeOfPropertyType.IsValueType
                && propertyType.IsGenericType
                && (propertyType.GetGenericTypeDefinition() == typeof(IList<>) || propertyType.GetGenericTypeDefinition() == typeof(IDictionary<,>)))
            {
                // Taken only when the declared type is exactly IList<T> or IDictionary<,>;
                // concrete generic collection classes fall through to the branches below. Example:
                // a property declared as IList<Item> with no current value gets a new
                // ObservableCollection<Item>.
                Type genericTypeDef = propertyType.GetGenericTypeDefinition();
                if (genericTypeDef == typeof (IList<>))
                {
                    Type elementType = propertyType.GetGenericArguments()[0];
                    IList list = null;

                    list = (IList)parentObj.GetChildProperty(propertyName);

                    if (list == null)
                    {
                        list = (IList) Activator.CreateInstance(typeof (ObservableCollection<>).MakeGenericType(new[] {elementType}));
                    }
                    else
                    {
                        list.Clear();
                    }

                    objectToDeserialize = list;


                    // Here the element type itself picks the value serializer, with no
                    // enum-to-underlying step, and is passed as both the element type and the
                    // underlying type.
                    IValueSerializer serializer = SerializerRegistry.GetValueSerializer(elementType);
                    if (serializer != null)
                    {
                        DeserializeCollection(serializedValue, ref objectToDeserialize, elementType, elementType, DataStore.List,
                            serializer, contextValues);
                    }
                    else
                    {
                        IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                        DeserializeCollection(serializedValue, ref objectToDeserialize, elementType, DataStore.List, complexSerializer,
                            parentObj, propertyName);
                    }
                }
                else if (genericTypeDef == typeof (IDictionary<,>))
                {
                    Type elementType = propertyType.GetGenericArguments()[1];
                    IDictionary dictionary = null;

                    dictionary = (IDictionary)parentObj.GetChildProperty(propertyName);
                    if (dictionary == null)
                    {
                        // The dictionary created in this branch always has string keys, the key
                        // type the dictionary splitter returns.
                        dictionary = (IDictionary) Activator.CreateInstance(typeof (Dictionary<,>).MakeGenericType(new[] {typeof (string), elementType}));
                    }
                    else
                        dictionary.Clear();


                    IValueSerializer serializer = SerializerRegistry.GetValueSerializer(elementType);
                    if (serializer != null)
                    {
                        DeserializeDictionary(serializedValue, dictionary, elementType, elementType, serializer, contextValues);

                        objectToDeserialize = dictionary;
                    }
                    else
                    {
                        IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                        objectToDeserialize = dictionary;
                        DeserializeCollection(serializedValue, ref objectToDeserialize, elementType, DataStore.Dictionary, complexSerializer,
                            parentObj, propertyName);
                    }
                }
            }
            #endregion
            else if (typeOfPropertyType == typeof(DataTable))
            {
                // The table may be null here when the property had no value. DeserializeDataTable
                // asks parentObj for the column types.
                this.DeserializeDataTable(serializedValue, ref objectToDeserialize, parentObj, propertyName);
            }
            else if (typeof(System.Collections.IList).IsAssignableFrom(typeOfPropertyType))
            {
              
                Type elementType = propertyType.IsGenericType ? DorroRio.Extensions.TypeExtensions.GetGenericInterfaceArgumentTypes(propertyType, typeof(IList<>))?[0] : null;
                // A generic list type gives its element type through IList<T>. Otherwise the element
                // type comes from the first generic base class. Example: class Rows :
                // List<Row> gives Row.
                Type listType = propertyType;
                while (elementType == null)
                {
                    listType = listType.BaseType;
                    if (listType.IsGenericType)
                    {
                        elementType = listType.GetGenericArguments()[0];
                    }
                }
              
                
                
                // clear it
                IList list = null;

                // An existing list on the parent is reused after Clear; otherwise the runtime type
                // is created, which needs a public parameterless constructor. Elements in this
                // branch always go through the element type's complex serializer, with parentObj
                // creating each one.
                list = (IList)parentObj.GetChildProperty(propertyName);
                if (list == null)
                {
                    list = (IList) Activator.CreateInstance(typeOfPropertyType);
                }
                else
                {
                    list.Clear();
                }

                IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                objectToDeserialize = list;
                DeserializeCollection(serializedValue, ref objectToDeserialize, elementType, DataStore.List, complexSerializer, parentObj,
                    propertyName);
                // DeserializeCollection fills a list in place, so the same instance is kept as the
                // result.
                objectToDeserialize = list;
            }
            else if (typeof(System.Collections.IDictionary).IsAssignableFrom(typeOfPropertyType))
            {
                Type elementType = propertyType.IsGenericType ? DorroRio.Extensions.TypeExtensions.GetGenericInterfaceArgumentTypes(propertyType, typeof(IDictionary<,>))?[1] : null;
                // A generic dictionary type gives its value type through IDictionary<,>. Otherwise
                // takes the value type of the first generic base class. Example: class Map :
                // Dictionary<string, Item> gives Item.
                Type dictionaryType = propertyType;
              
                while (true)
                {
                    dictionaryType = dictionaryType.BaseType;
                    if (dictionaryType.IsGenericType)
                    {
                        elementType = dictionaryType.GetGenericArguments()[1];
                    }
                    if (elementType != null)
                    {
                        break;
                    }
                }

                // Same reuse rule as for lists: the parent's dictionary is cleared, or a new
                // instance of the runtime type is created, and each value is read as a complex
                // object.
                IDictionary dictionary = null;
                dictionary = (IDictionary)parentObj.GetChildProperty(propertyName);
                if (dictionary == null)
                {
                    dictionary = (IDictionary) Activator.CreateInstance(typeOfPropertyType);
                }
                else
                {
                    dictionary.Clear();
                }

                IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                objectToDeserialize = dictionary;
                DeserializeCollection(serializedValue, ref objectToDeserialize, elementType, DataStore.Dictionary, complexSerializer, parentObj,
                    propertyName);
            }
            else
            {
                // Enum and value handling here is the same as in the first overload.
                Type nullableType = null;
                if (typeOfPropertyType.IsEnum)
                {
                    nullableType = typeOfPropertyType;
                    typeOfPropertyType = Enum.GetUnderlyingType(typeOfPropertyType);
                }

                IValueSerializer serializer = SerializerRegistry.GetValueSerializer(typeOfPropertyType);
                if (serializer != null)
                {
                    // valued property
                    serializer.DeserializeValue(serializedValue, typeOfPropertyType, contextValues, ref objectToDeserialize);

                    if (nullableType != null)
                    {
                        objectToDeserialize = Enum.Parse(nullableType, objectToDeserialize.ToString());
                    }
                }
                else
                {
                    // complexed property
                    IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(typeOfPropertyType);
                    DeserializeObject(serializedValue, typeOfPropertyType, complexSerializer, ref objectToDeserialize);
                }
            }
            #endregion generic deserialization

            // The write-back rules are the same as in the first overload: a null result clears the
            // property, a surrogate receives the object, and anything else replaces it.
            if (objectToDeserialize != null)
            {
                if (propertyValueAsEcfSerializable != null)
                {
                    propertyValueAsEcfSerializable.AfterDeserialize();
                }

                if (setDeserializedObjectMethod == null)
                {
                    // use the newly created object
                    propertyValue = objectToDeserialize;
                }
                else
                {
                    //propertyValue might have been replaced, so replace it again after it deserialized
                    // and use it to call the deserialized method.
                    setDeserializedObjectMethod.Invoke(propertyValue, new object[] { objectToDeserialize });
                }
            }
            else
            {
                propertyValue = null; // in case this is a nullable value type
            }
        }

        /// <summary>
        /// This dictionary is passed as context to value serializers when DataTable cells are
        /// written and read. It starts empty, and this class never adds to it itself.
        /// </summary>
        Dictionary<string, object> IEcfSerializer.ConnectionContexts
        {
            get { return this._connectionContexts; }
        }

        /// <summary>
        /// Returns the object to write in place of obj; a null obj, or one that is not a surrogate
        /// marker, comes back unchanged. For a marker, each interface assignable to the marker is
        /// checked in the order GetInterfaces returns them. Its interface map must have exactly two
        /// methods, or InvalidOperationException is thrown. The class method implementing
        /// GetObjectToSerialize is then invoked, which also reaches explicit implementations. If no
        /// interface yields that method, InvalidOperationException is thrown.
        /// </summary>
        private static object GetObjectToSerialize(object obj)
        {
            if (!(obj is IEcfSerializationSurrogateMarker))
            {
                return obj;
            }

            var objType = obj.GetType();
            foreach (var interfaceType in objType.GetInterfaces())
            {
                if (typeof(IEcfSerializationSurrogateMarker).IsAssignableFrom(interfaceType))
                {
                    var interfaceMapping = objType.GetInterfaceMap(interfaceType);
                    if (interfaceMapping.InterfaceMethods.Length != 2)
                    {
                        throw new InvalidOperationException(string.Format(Resources.EcfSerializer_SerializationSurrogateMarkerImplemented, objType));
                    }
                    for (var i = 0; i < 2; i++)
                    {
                        var interfaceMethod = interfaceMapping.InterfaceMethods[i];
                        if (interfaceMethod.Name == "GetObjectToSerialize")
                        {
                            var targetMethod = interfaceMapping.TargetMethods[i];

                            return targetMethod.Invoke(obj, null);
                        }
                    }
                }
            }
            throw new InvalidOperationException(string.Format(Resources.EcfSerializer_UnknownSerializationSurrogateError, objType));
        }

        /// <summary>
        /// Returns a fresh object to fill instead of obj, plus the method for handing it back. A
        /// non-marker comes back unchanged with a null method, and obj must not be null. For a
        /// marker, the deserialized type is the only generic argument of the marker interface, or
        /// the second of two; for example Marker&lt;Wire, Model&gt; gives Model. A Model is
        /// created, with a non-public constructor allowed, and the method implementing
        /// SetDeserializedObject is returned for the caller to invoke on obj after filling.
        /// </summary>
        private static object GetObjectToDeserialize(object obj, out MethodInfo setDeserializedObjectMethod)
        {
            var objType = obj.GetType();
            if (!typeof(IEcfSerializationSurrogateMarker).IsAssignableFrom(objType))
            {
                setDeserializedObjectMethod = null;
                return obj;
            }

            foreach (var interfaceType in objType.GetInterfaces())
            {
                // 'if (interfaceType == typeof(IEcfSerializationSurrogateMarker))' doesn't work, because interfaceType is a generic IEcfSerializationSurrogateMarker<TSerialized, TDeserialized>
                if (typeof(IEcfSerializationSurrogateMarker).IsAssignableFrom(interfaceType))
                {
                    var interfaceMapping = objType.GetInterfaceMap(interfaceType);
                    if (interfaceMapping.InterfaceMethods.Length != 2)
                    {
                        throw new InvalidOperationException(string.Format(Resources.EcfSerializer_SerializationSurrogateMarkerImplemented, objType));
                    }
                    var genericArguments = interfaceType.GetGenericArguments(); // the generic types of the interface marker
                    var deserializeType = genericArguments.Length == 1 ? genericArguments[0] : genericArguments[1]; // deserializeType is TDeserialized
                    for (var i = 0; i < 2; i++)
                    {
                        var interfaceMethod = interfaceMapping.InterfaceMethods[i];
                        if (interfaceMethod.Name == "SetDeserializedObject")
                        {
                            setDeserializedObjectMethod = interfaceMapping.TargetMethods[i];
                            return Activator.CreateInstance(deserializeType, true);
                        }
                    }
                }
            }
            throw new InvalidOperationException(string.Format(Resources.EcfSerializer_UnknownSerializationSurrogateError, objType));
        }
    
        /// <summary>
        /// Writes a collection property: one header for the collection, then one record per
        /// element. Enum and nullable-enum elements are written as their underlying integer type,
        /// with isEnum telling each element to be converted. Other nullable types such as int? keep
        /// the nullable type for the serializer lookup. The serializer is chosen once from the
        /// declared element type, so elements of a derived runtime type use that same serializer.
        /// </summary>
        private void SerializeCollection(object collection, Type elementType, DataStore dataStore, Dictionary<string, object> contextValues)
		{
			bool isEnum = false;
			var underlyingType = elementType;
			if (elementType.IsEnum)
			{
				underlyingType = Enum.GetUnderlyingType(elementType);
				isEnum = true;
			}
			else if (!elementType.IsPrimitive)
			{
				var nullableUnderlyingType = Nullable.GetUnderlyingType(elementType);
				if (nullableUnderlyingType != null && nullableUnderlyingType.IsEnum)
				{
					isEnum = true;
					underlyingType = Enum.GetUnderlyingType(nullableUnderlyingType);
				}
			}

			var valueSerializer = SerializerRegistry.GetValueSerializer(underlyingType);
			IComplexSerializer complexElementSerializer = null;
			if (valueSerializer == null)
			{
				complexElementSerializer = SerializerRegistry.GetComplexSerializer(underlyingType);
			}

			// The header uses the collection's store as its own and Single as the parent, and
			// carries the current property name. GenerateNewProperty writes List as Array, so
			// lists and arrays share one header form.
			GenerateNewProperty(dataStore, DataStore.Single, false);
			if (dataStore == DataStore.Dictionary)
			{
				var dictionary = (IDictionary)collection;
				foreach (DictionaryEntry dictEntry in dictionary)
				{
					// Keys must be strings or primitive types, and their text must be non-empty;
					// either violation throws EcfSerializerException naming the property. Example:
					// an int key 7 is written as the text "7" from ToString.
					var keyType = dictEntry.Key.GetType();
					if (keyType != typeof(string) && !keyType.IsPrimitive)
					{
						throw new EcfSerializerException(string.Format(Resources.Serializer_DictionaryKeyTypeIsInvalid, this.SerializationState.GetPropertyName()));
					}
					var key = dictEntry.Key.ToString();

					if (string.IsNullOrEmpty(key))
					{
						throw new EcfSerializerException(string.Format(Resources.Serializer_DictionaryHasEmptyKey, this.SerializationState.GetPropertyName()));
					}

					object element = dictEntry.Value;

					this.SerializeCollectionInternal(element, underlyingType, dataStore, key, valueSerializer, complexElementSerializer, contextValues, isEnum);
				}
			}
			else
			{
				var list = (IList)collection;
				foreach (object element in list)
				{
					// List elements are written in enumeration order with an empty key.
					// SplitSerializedArray assigns indexes from the order of the records.
					this.SerializeCollectionInternal(element, underlyingType, dataStore, "", valueSerializer, complexElementSerializer, contextValues, isEnum);
				}
			}
		}

		/// <summary>
		/// Writes one collection element between InitializeCollectionElementSerialization and
		/// EndCollectionElementSerialization, which run in try/finally so the state is restored on
		/// failure. For enum collections the element is converted to the integral type passed as
		/// elementType; a null element stays null.
		/// </summary>
		private void SerializeCollectionInternal(object element, Type elementType, DataStore dataStore, string key, IValueSerializer elementSerializer, IComplexSerializer complexElementSerializer, Dictionary<string, object> contextValues, bool isEnum)
        {
            if (isEnum)
            {
                element = element == null ? null : Convert.ChangeType(element, elementType);
            }

            this.SerializationState.InitializeCollectionElementSerialization(dataStore, key);
#pragma warning disable EPC001 // Try-Finally Pattern Not Used
            try
            {
#pragma warning restore EPC001 // Try-Finally Pattern Not Used
                if (elementSerializer != null)
                {
                    this.SerializeCollectionElement(element, elementSerializer, contextValues, dataStore);
                }
                else
                {
                    this.SerializeCollectionElement(element, complexElementSerializer);
                }
            }
            finally
            {
                this.SerializationState.EndCollectionElementSerialization();
            }
        }

        #region SerializationType params
        /// <summary>
        /// Writes one complex element with the same sequence Serialize uses for the root: surrogate
        /// swap, property filter from BeforeSerialize, IsSerializing set around the complex
        /// serializer, then AfterSerialize.
        /// </summary>
        private void SerializeCollectionElement(object value, IComplexSerializer serializer)
        {
            value = GetObjectToSerialize(value);

            List<string> propsToSerialize = null;
            var requestAsEcfSerializable = value as IEcfSerializable;
            if (requestAsEcfSerializable != null)
            {
                propsToSerialize = new List<string>();
                requestAsEcfSerializable.BeforeSerialize(propsToSerialize);
                if (requestAsEcfSerializable.SerializeAllProperties)
                {
                    propsToSerialize = null;
                }
                requestAsEcfSerializable.IsSerializing = true;
            }

            serializer.Serialize(value, propsToSerialize, this);

            if (requestAsEcfSerializable != null)
            {
                requestAsEcfSerializable.IsSerializing = false;
                requestAsEcfSerializable.AfterSerialize();
            }
        }
        #endregion SerializationType params

        #region valued params
        /// <summary>
        /// Writes one value element as one or more element records. The text is encoded in
        /// this.Encoding, or in UTF-8 when the context asks for it. Dictionary elements repeat
        /// their key in every record, so the key bytes count against each packet along with the
        /// header. A null text from the value serializer writes no record.
        /// </summary>
        private void SerializeCollectionElement(object value, IValueSerializer serializer, Dictionary<string, object> contextValues, DataStore dataStore)
        {
            var packetSize = this.PacketSize;
            var isOverflow = false;

            int controlBytesRequired = NumPropertyValueControlBytes; // not overflow
            var encoding = this.Encoding;
            if (IsPropertyUtf8(contextValues))
            {
                encoding = Encoding.UTF8;
            }

            byte[] keyBytes = null;
            var keyLen = 0;
            if (dataStore == DataStore.Dictionary)
            {
                var keyValue = this.SerializationState.GetKey();
                keyBytes = encoding.GetBytes(keyValue);
                if (IsEncrypted)
                {
                    // When encrypting, the key is encrypted as text and the result is encoded with
                    // this.Encoding, whichever encoding was chosen above.
                    keyValue = PropertyCrypto.Encrypt(Encoding.GetString(keyBytes));
                    keyBytes = Encoding.GetBytes(keyValue);
                }
                keyLen = keyBytes.Length;
                controlBytesRequired = NumDictionaryValueControlBytes;
            }

            // Flushes first when the header and key do not fit, so the record starts in a packet
            // with room for both.
            if ((this.MemoryStream.Position + controlBytesRequired + keyLen) > packetSize)
            {
                FlushMemoryStream();
            }

            var stringValue = serializer.SerializeValue(value, contextValues);
            if (stringValue != null)
            {
                var loc = 0;
                var stringBytes = encoding.GetBytes(stringValue);
				var valueLen = stringBytes.Length;
			    do
			    {
                    // A value that does not fit is split: as many bytes as fit go into this
                    // record, the packet is flushed, and the rest continues in a new record marked
                    // with the 0x40 append bit. Example: packet size 100, position 80, a list
                    // element of 30 unencrypted bytes: 80+9+30 is 119, so 11 bytes are written and
                    // the flush resets the position to 3. Then 3+9+19 fits the remaining 19 bytes.
                    if ((this.MemoryStream.Position + controlBytesRequired + keyLen + (IsEncrypted ? PropertyCrypto.GetEncryptedLength(valueLen) : valueLen)) > packetSize)
                    {
                        var charsToWrite = packetSize - (int) this.MemoryStream.Position - controlBytesRequired - keyLen;
                        byte[] valueBytes;
                        if (IsEncrypted)
                        {
                            // With encryption, the room left is turned into the largest plain
                            // length whose encrypted form fits, capped at the bytes that remain.
                            // The record header states the encrypted chunk's own length.
                            charsToWrite = PropertyCrypto.GetMaxCharsForEncryptedLength(charsToWrite);
                            charsToWrite = Math.Min(charsToWrite, valueLen);
                            valueBytes = Encoding.GetBytes(PropertyCrypto.Encrypt(Encoding.GetString(stringBytes, loc, charsToWrite)));
                            WriteElementToMemoryStream(valueBytes, isOverflow, dataStore, keyBytes);
                        }
                        else
                        {
						    WriteElementToMemoryStream(stringBytes, loc, charsToWrite, isOverflow, dataStore, keyBytes);
                        }
                        // isOverflow stays true for every later record of this element, so only
                        // the first record lacks the append bit.
                        isOverflow = true;
                        valueLen -= charsToWrite;
                        loc += charsToWrite;
                        FlushMemoryStream();
                    }
                    else
                    {
                        byte[] valueBytes;
                        if (IsEncrypted)
                        {
                            valueBytes = Encoding.GetBytes(PropertyCrypto.Encrypt(Encoding.GetString(stringBytes, loc, valueLen)));
						    WriteElementToMemoryStream(valueBytes, isOverflow, dataStore, keyBytes);
                        }
                        else
                        {
						    WriteElementToMemoryStream(stringBytes, loc, valueLen, isOverflow, dataStore, keyBytes);
                        }
                        valueLen = 0;
                    }
			    } while (valueLen > 0);
            }
        }
        #endregion valued params

        /// <summary>
        /// Writes a DataTable as one property header, then one column record per column numbered
        /// from 1, then the rows. Nothing is written for a null table.
        /// </summary>
        private void SerializeDataTable(object value)
        {
            var serializedType = (DataTable)value;
            if (serializedType == null)
            {
                return;
			}
			GenerateNewProperty(DataStore.Single, DataStore.Single, false);
			for (int i = 0; i < serializedType.Columns.Count; i++)
			{
				string colName = serializedType.Columns[i].ColumnName;
				AddCol(i + 1, colName);
			}

			for (int i = 0; i < serializedType.Rows.Count; i++)
			{
				AddRow(serializedType.Rows[i]);
			}
		}

        #region DataTable extras
        /// <summary>
        /// Column record: byte 0 is 0x01, which DeserializeDataTable tests to tell column records
        /// from rows, and byte 2 carries the encryption bit. Then come the property number, the
        /// two-byte column number, a one-byte name length and the name in this.Encoding. Example:
        /// column 3 named Total gives column bytes 3 and 0 before EndianEncode, and a name length
        /// of 5.
        /// </summary>
        private void AddCol(int colNum, string colName)
        {
            int propertyNumber = this.SerializationState.CurrentPropertyNumber;
            if (this.MemoryStream.Position + NumDictionaryValueControlBytes + colName.Length > PacketSize)
            {
                FlushMemoryStream();
            }

            this._controlBytes[0] = 0x01;
            this._controlBytes[1] = 0x00;
            if (IsEncrypted)
            {
                this._controlBytes[2] = 0x80;
            }
            else
            {
                this._controlBytes[2] = 0x00;
            }

            this.SetPropertyNum(this._controlBytes, 3, propertyNumber);

            this._controlBytes[7] = (byte)((colNum & 0x00FF));
            this._controlBytes[8] = (byte)((colNum & 0xFF00) >> 8);
            this.EndianEncode(this._controlBytes, 7, 2); // because we're passing a byte value, we have to encode to the other value

            this._controlBytes[9] = (byte)colName.Length;

            this.MemoryStream.Write(this._controlBytes, 0, NumDictionaryValueControlBytes);
            var b = this.Encoding.GetBytes(colName);
            this.MemoryStream.Write(b, 0, b.Length);
        }

        /// <summary>
        /// Row record: a seven-byte header (byte 1 is 0x30, then the property number). For each
        /// cell it holds a two-byte column number counted from 1, a two-byte length and the value
        /// bytes. Two zero bytes end the record, and the reader takes column number zero as the
        /// end. A cell that does not fit is split across packets, and each new packet repeats the
        /// header with the 0x40 bit so the reader keeps the same row.
        /// </summary>
        private void AddRow(DataRow row)
        {
            int propertyNumber = this.SerializationState.CurrentPropertyNumber;
            bool isOverFlow = false;
            int packetSize = this.PacketSize;
            if (this.MemoryStream.Position + 15 > packetSize)
            {
                FlushMemoryStream();
            }

            this._controlBytes[0] = 0x00;
            this._controlBytes[1] = 0x30;
            this._controlBytes[2] = 0x00;

            this.SetPropertyNum(this._controlBytes, 3, propertyNumber);

            var itemArray = row.ItemArray;
            // sentFirstValue tells whether a header has been written in the current packet for
            // this row. lastValue tells whether the last bytes written were a terminator, so that
            // the closing one is not written twice.
            bool sentFirstValue = false;
            bool lastValue = false;
            for (int i = 0; i < itemArray.Length; i++)
            {
                var type = itemArray[i].GetType();
                // The serializer follows the cell's runtime type, not the column's DataType. It
                // gets _connectionContexts rather than the property's context values. A cell type
                // with no registered value serializer is sent as its text.
                var serializer = SerializerRegistry.GetValueSerializer(type);
                string value = serializer != null
                    ? serializer.SerializeValue(itemArray[i], this._connectionContexts)
                    : Convert.ToString(itemArray[i], this.CultureInfo);

                // The column number is set once per cell and stays in bytes 7 and 8 across
                // flushes, so a split cell continues under the same column.
                this._controlBytes[7] = (byte)(((i + 1) & 0x00FF));
                this._controlBytes[8] = (byte)(((i + 1) & 0xFF00) >> 8);
                this.EndianEncode(this._controlBytes, 7, 2); // because we're passing a byte value, we have to encode to the other value

                lastValue = false;
                do
                {
                    // The first cell in a packet writes the seven-byte header, flushing first when
                    // the packet is nearly full.
                    if (!sentFirstValue)
                    {
                        if ((this.MemoryStream.Position + 14) > packetSize)
                        {
                            FlushMemoryStream();
                        }

                        this.MemoryStream.Write(this._controlBytes, 0, 7);
                        sentFirstValue = true;
                        lastValue = false;
                    }
                    else if ((this.MemoryStream.Position + 7) > packetSize)
                    {
                        this._controlBytes[9] = 0x00;
                        this._controlBytes[10] = 0x00;
                        this.MemoryStream.Write(this._controlBytes, 9, 2); // terminate previous written value
                        if (!isOverFlow)
                        {
                            this._controlBytes[2] = (byte)(this._controlBytes[2] | 0x40);
                        }
                        FlushMemoryStream();
                        this.MemoryStream.Write(this._controlBytes, 0, 7);
                        sentFirstValue = true;
                        lastValue = false;
                    }

                    int valueLength;
                    byte[] valueBytes;
                    // Six bytes of overhead are reserved: four for the column number and length,
                    // and two for the terminator written after the chunk. Example: packet size
                    // 100, position 90, a ten-character unencrypted value: 90+6+10 is 106, so four
                    // characters are written, the record is terminated and the packet flushed. The
                    // next pass writes a header with the append bit and the remaining six
                    // characters.
                    if ((this.MemoryStream.Position + 6 + (IsEncrypted ? PropertyCrypto.GetEncryptedLength(value.Length) : value.Length)) > packetSize)
                    {
                        valueLength = packetSize - (int)this.MemoryStream.Position - 6;
                        
                        if (IsEncrypted)
                        {
                            valueLength = PropertyCrypto.GetMaxCharsForEncryptedLength(valueLength);
                            valueLength = Math.Min(valueLength, value.Length);
                            valueBytes = Encoding.GetBytes(PropertyCrypto.Encrypt(value.Substring(0, valueLength)));
                        }
                        else
                        {
                            valueBytes = Encoding.GetBytes(value.Substring(0, valueLength));
                        }

                        this._controlBytes[9] = (byte)(valueBytes.Length & 0x00FF);
                        this._controlBytes[10] = (byte)((valueBytes.Length & 0xFF00) >> 8);
                        this.EndianEncode(this._controlBytes, 9, 2); // because we're passing a byte value, we have to encode to the other value
                        this.MemoryStream.Write(this._controlBytes, 7, 4);
                        this.MemoryStream.Write(valueBytes, 0, valueBytes.Length);

                        //terminate value
                        this._controlBytes[9] = 0x00;
                        this._controlBytes[10] = 0x00;
                        this.MemoryStream.Write(this._controlBytes, 9, 2); 
                        if (!isOverFlow)
                        {
                            this._controlBytes[2] = (byte)(this._controlBytes[2] | 0x40);
                        }
                        // The remaining text stays in value, so the loop runs again.
                        // sentFirstValue is cleared so a fresh header opens the next packet.
                        value = value.Substring(valueLength);
                        FlushMemoryStream();
                        sentFirstValue = false;
                        lastValue = true;
                    }
                    else if (value != null)
                    {
                        if (IsEncrypted)
                        {
                            valueBytes = Encoding.GetBytes(PropertyCrypto.Encrypt(value));
                        }
                        else
                        {
                            valueBytes = Encoding.GetBytes(value);
                        }
                        this._controlBytes[9] = (byte)(valueBytes.Length & 0x00FF);
                        this._controlBytes[10] = (byte)((valueBytes.Length & 0xFF00) >> 8);
                        this.EndianEncode(this._controlBytes, 9, 2); // because we're passing a byte value, we have to encode to the other value
                        this.MemoryStream.Write(this._controlBytes, 7, 4);
                        this.MemoryStream.Write(valueBytes, 0, valueBytes.Length);
                        value = null;
                        lastValue = false;
                    }
                } while (!string.IsNullOrEmpty(value));
            }

            // Closes the row unless the last split already wrote a terminator.
            if (!lastValue)
            {
                this._controlBytes[9] = 0x00;
                this._controlBytes[10] = 0x00;
                this.MemoryStream.Write(this._controlBytes, 9, 2); // terminate previous written value
            }
        }
        #endregion DataTable extras
        #region valued param extras
        /// <summary>
        /// Writes a single value property: the property header first, then the value text in
        /// chunks, each carrying the property's number and its own length. Before each chunk the
        /// packet must have room for a header and one byte. Example: packet size 50 and a 100-byte
        /// unencrypted value whose first chunk starts at position 3: 38 bytes, flush, 38 bytes,
        /// flush, then the last 24, since 3+9+24 fits.
        /// </summary>
        private void SerializeValue(object propertyValue, IValueSerializer serializer, Dictionary<string, object> contextValues)
        {
            // The value's serializer runs before the header is written, so a serializer that
            // throws leaves no header in the stream.
            var stringValue = serializer.SerializeValue(propertyValue, contextValues);
            GenerateNewProperty(DataStore.Single, DataStore.Single, false);
            int packetSize = this.PacketSize;
            int loc = 0;
            byte[] encodedValue;
            var encoding = this.Encoding;
            if (IsPropertyUtf8(contextValues))
            {
                encoding = Encoding.UTF8;
            }
            var originalStringBytes = encoding.GetBytes(stringValue);
            int valueLen = originalStringBytes.Length;
            // The loop runs at least once, so an empty text still writes one chunk of length zero.
            do
            {
                int minimumPacketSize = NumPropertyValueControlBytes + 1;
                if (this.MemoryStream.Position + minimumPacketSize > packetSize)
                {
                    FlushMemoryStream();
                }

                if ((this.MemoryStream.Position + NumPropertyValueControlBytes + (IsEncrypted ? PropertyCrypto.GetEncryptedLength(valueLen) : valueLen)) > packetSize)
				{
                    var charsToWrite = packetSize - (int)this.MemoryStream.Position - NumPropertyValueControlBytes;
                    if (IsEncrypted)
                    {
                        // With encryption, the room left is converted to the plain bytes whose
                        // encrypted form fits. If none fit, the packet is flushed and the loop
                        // retries in the next one. continue jumps to the loop condition, which
                        // still holds because valueLen has not changed.
                        charsToWrite = PropertyCrypto.GetMaxCharsForEncryptedLength(charsToWrite);
                        charsToWrite = Math.Min(charsToWrite, valueLen);
                        if (charsToWrite == 0)
                        {
                            FlushMemoryStream();
                            continue;
                        }
                        encodedValue = Encoding.GetBytes(PropertyCrypto.Encrypt(Encoding.GetString(originalStringBytes, loc, charsToWrite)));
                        WriteValueToMemoryStream(encodedValue);
                    }
                    else
                    {
                        WriteValueToMemoryStream(originalStringBytes, loc, charsToWrite);
                    }
                    valueLen -= charsToWrite;
                    loc += charsToWrite;
					FlushMemoryStream();
				}
				else
				{
                    if (IsEncrypted)
                    {
                        encodedValue = Encoding.GetBytes(PropertyCrypto.Encrypt(Encoding.GetString(originalStringBytes, loc, valueLen)));
                        WriteValueToMemoryStream(encodedValue);
                    }
                    else
                    {
				        WriteValueToMemoryStream(originalStringBytes, loc, valueLen);
                    }
					valueLen = 0;
				}
            } while (valueLen > 0);
        }
        #endregion valued param extras

        #region complexed param extras
        /// <summary>
        /// Hands the whole object, the property filter and this instance to the complex serializer.
        /// </summary>
        private void SerializeValue(object propertyValue, List<string> propertiesToSerialize, IComplexSerializer complexSerializer)
        {
            complexSerializer.Serialize(propertyValue, propertiesToSerialize, this);
        }
        #endregion complexed param extras

        #region Deserialization
        #region Collections
        #region array and list
        /// <summary>
        /// Fills an array or list of values. The text is split into pieces by element index, and a
        /// SortedList keeps the indexes ascending, so list elements are added in index order. An
        /// array is always newly created with one slot per index and replaces collection; a list is
        /// filled in place. Enum elements come back as their underlying value and are parsed into
        /// realType, which also unwraps a nullable enum.
        /// </summary>
        internal void DeserializeCollection(string serializedValue, ref object collection, Type elementType, Type underlyingType, DataStore dataStore, IValueSerializer serializer, Dictionary<string, object> contextValues)
        {
            SortedList<int, StringBuilder> serVals = SplitSerializedArray(serializedValue);
            MethodInfo method = null;
            Array arrVal = null;
            IList list = null;
            var nullableType = elementType.IsGenericType && elementType.GetGenericTypeDefinition() == typeof(Nullable<>);
            var realType = nullableType ? Nullable.GetUnderlyingType(elementType) : elementType;
            if (dataStore == DataStore.List)
            {
                if (nullableType)
                {
                    // For a nullable element type, the list's own Add(T) is called through
                    // reflection instead of IList.Add.
                    method = collection.GetType().GetMethod("Add", new[] { elementType });
                }
                list = (IList)collection;
            }
            else
            {
                arrVal = Array.CreateInstance(elementType, serVals.Count);
                collection = arrVal;
            }

            foreach (var loc in serVals.Keys)
            {
                object val = null;

                serializer.DeserializeValue(serVals[loc].ToString(), underlyingType, contextValues, ref val);

                if (underlyingType != elementType && val != null)
                {
                    val = Enum.Parse(realType, val.ToString());
                }

                if (dataStore == DataStore.List)
                {
                    if (method == null)
                    {
                        list.Add(val);
                    }
                    else
                    {
                        method.Invoke(list, new object[] { val });
                    }
                }
                else
                {
                    // Indexes start at 0 and grow by one for each new element record, matching the
                    // array sized from the index count.
                    arrVal.SetValue(val, loc);
                }
                serVals[loc].Length = 0;
            }
            serVals = null;
        }

        /// <summary>
        /// Fills a dictionary, array or list whose elements are complex objects. The text is a run
        /// of element records. Dictionary records carry the key where a property record carries a
        /// name, and array records carry a leading block that is skipped. Arrays are gathered in a
        /// temporary List&lt;T&gt; and copied into a new array at the end; dictionaries and lists
        /// are filled in place.
        /// </summary>
        private void DeserializeCollection(string serializedValue, ref object collection, Type elementType, DataStore dataStore, IComplexSerializer serializer, IEcfDynamicObject parent, string propertyName)
        {
            IDictionary dictionary = null;
            IList list = null;
            if (dataStore == DataStore.Dictionary)
            {
                dictionary = (IDictionary)collection;
            }
            else if (dataStore == DataStore.Array)
            {
                list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType)); // used to dynamically collate array on Add()
            }
            else
            {
                list = (IList)collection;
            }
            int pos = 0;
            while (pos < serializedValue.Length)
            {
                string key = null;
                string val;
                if (dataStore == DataStore.Dictionary)
                {
                    val = GetSerializedPropertyValue(serializedValue, ref pos, out key);
                }
                else
                {
                    val = GetSerializedArrayValue(serializedValue, ref pos);
                }
                object value;
                if (parent == null)
                {
                    // Each element is a new object, created by Activator without a dynamic parent
                    // or by parent.Create otherwise. It goes through the same surrogate and
                    // BeforeDeserialize(true)/AfterDeserialize steps as a single property.
                    value = Activator.CreateInstance(elementType, true);
                }
                else
                {
                    value = parent.Create(parent, propertyName);
                }
                MethodInfo deserializedMethod;
                object objectToDeserialize = GetObjectToDeserialize(value, out deserializedMethod);
                var objectToDeserializeEcfSerializable = objectToDeserialize as IEcfSerializable;
                if (objectToDeserializeEcfSerializable != null)
                {
                    objectToDeserializeEcfSerializable.BeforeDeserialize(true);
                }
                DeserializeObject(val, elementType, serializer, ref objectToDeserialize);
                if (objectToDeserialize != null)
                {
                    if (objectToDeserializeEcfSerializable != null)
                    {
                        objectToDeserializeEcfSerializable.AfterDeserialize();
                    }
                    if (deserializedMethod != null)
                    {
                        deserializedMethod.Invoke(value, new object[] { objectToDeserialize });
                    }
                }
                else
                {
                    // An element whose record is empty is added as null, so the element count
                    // still matches the records.
                    value = null;
                }

                if (dataStore == DataStore.Dictionary)
                {
                    // Added with IDictionary.Add, which for Dictionary<,> throws on a duplicate
                    // key.
                    dictionary.Add(key, value);
                }
                else
                {
                    list.Add(value);
                }
            }

            // The array is built only after every record is read, sized to the number of elements
            // gathered.
            if (dataStore == DataStore.Array)
            {
                Array arrVal = Array.CreateInstance(elementType, list.Count);
                list.CopyTo(arrVal, 0);
                collection = arrVal;
            }
        }

        /// <summary>
        /// Reads one record laid out as nine control characters, a name and a value. The first four
        /// control bytes give a length and byte 8 gives the name length; the value takes the length
        /// minus the name length minus 4 characters. Example: length 20 and name length 6 give a
        /// 6-character name and a 10-character value, and position moves past all 25 characters.
        /// </summary>
        private string GetSerializedPropertyValue(string serializedData, ref int position, out string propertyName)
        {
            byte nameLength;
            var valueLength = GetPropertyLength(serializedData, ref position, out nameLength);

            propertyName = serializedData.Substring(position, nameLength);
            position += nameLength;

            var propertyValue = serializedData.Substring(position, valueLength - nameLength - 4);
            position += valueLength - nameLength - 4;
            return propertyValue;
        }

        /// <summary>
        /// Same layout as a property record, except the block counted by byte 8 is skipped instead
        /// of being read as a name.
        /// </summary>
        private string GetSerializedArrayValue(string serializedData, ref int position)
        {
            byte arrayIndex;
            var valueLength = GetPropertyLength(serializedData, ref position, out arrayIndex);
            position += arrayIndex; // this index is not needed, as we're not keeping track of the index.

            var propertyValue = serializedData.Substring(position, valueLength - arrayIndex - 4);
            position += valueLength - arrayIndex - 4;
            return propertyValue;
        }

        /// <summary>
        /// Encodes the nine control characters with Connection.Windows1252Encoding into
        /// _controlBytes, then combines bytes 0 to 3 low byte first, without EndianEncode. Example:
        /// bytes 0x14, 0, 0, 0 give 20.
        /// </summary>
        private int GetPropertyLength(string serializedData, ref int position, out byte propNameLength)
        {
            Connection.Windows1252Encoding.GetBytes(serializedData, position, NumPropertyValueControlBytes, this._controlBytes, 0);
            position += NumPropertyValueControlBytes;

			int length = this._controlBytes[0] | this._controlBytes[1] << 8 | this._controlBytes[2] << 16 | this._controlBytes[3] << 24;

            propNameLength = this._controlBytes[8];

            return length;
        }
        #endregion array and list
        #region dictionary
		/// <summary>
		/// Fills a dictionary of values. The text is split into key and value pieces, with pieces
		/// that share a key joined together. For nullable value types the dictionary's typed
		/// indexer is set through reflection; otherwise the IDictionary indexer is used. Either way
		/// a repeated key overwrites. Enum values are parsed back from their underlying number.
		/// </summary>
		internal void DeserializeDictionary(string serializedValue, IDictionary dictionary, Type elementType, Type underlyingType, IValueSerializer serializer, Dictionary<string, object> contextValues)
        {
            Dictionary<string, StringBuilder> serVals = SplitSerializedDictionary(serializedValue);
            bool isUtf8 = IsPropertyUtf8(contextValues);

            var nullableType = elementType.IsGenericType && elementType.GetGenericTypeDefinition() == typeof(Nullable<>);
            var realType = nullableType ? Nullable.GetUnderlyingType(elementType) : elementType;

            PropertyInfo itemSetter = null;
            if (nullableType)
            {
                itemSetter = dictionary.GetType().GetProperty("Item", elementType, new[] { typeof(string) });
            }

            foreach (var key in serVals.Keys)
            {
                object val = null;

                serializer.DeserializeValue(serVals[key].ToString(), underlyingType, contextValues, ref val);

                if (underlyingType != elementType && val != null)
                {
                    val = Enum.Parse(realType, val.ToString());
                }

                if (itemSetter == null)
                {
                    string newKey = key;
                    // With the UTF-8 context, the key read in this.Encoding is turned back into
                    // its bytes and decoded as UTF-8. The typed-indexer path uses the key
                    // unchanged.
                    if (isUtf8)
                    {
                        newKey = Encoding.UTF8.GetString(Encoding.GetBytes(key));
                    }
                    dictionary[newKey] = val;
                }
                else
                {
                    itemSetter.SetValue(dictionary, val, new object[] { key });
                }
                serVals[key].Length = 0;
            }
        }
        #endregion dictionary
        #endregion Collections
        #region objects
        /// <summary>
        /// Reads a complex object from a run of property records. Empty text yields null, which the
        /// DeserializeProperty overloads treat as a null property. Otherwise each record's name and
        /// value go, in order, to the complex serializer's DeserializeProperty between
        /// StartObjectDeserialization and EndObjectDeserialization, the latter in finally.
        /// </summary>
        private void DeserializeObject(string serializedValue, Type propertyType, IComplexSerializer serializer, ref object value)
        {
            if (string.IsNullOrEmpty(serializedValue))
            {
                value = null;
                return;
            }

            serializer.StartObjectDeserialization(value);
#pragma warning disable EPC001 // Try-Finally Pattern Not Used
            try
            {
#pragma warning restore EPC001 // Try-Finally Pattern Not Used
                string propertyName;
                string propertyValue;
                var serializableTypeInfo = SerializableTypeInfo.GetTypeInfo(value);
                int pos = 0;
                while (pos < serializedValue.Length)
                {
                    propertyValue = GetSerializedPropertyValue(serializedValue, ref pos, out propertyName);
                    serializer.DeserializeProperty(value, serializableTypeInfo, propertyName, propertyValue, this);
                }
            }
            finally
            {
                serializer.EndObjectDeserialization(value);
            }
        }

        /// <summary>
        /// Rebuilds a DataTable from its text. A given table keeps its columns and loses its rows;
        /// otherwise a new table takes this.CultureInfo as its Locale. Column records come first,
        /// then row records, and the first record without bit 0x01 ends the columns. Index,
        /// argument, key and null-reference errors from malformed text are rethrown as
        /// EcfSerializerException carrying the text.
        /// </summary>
        private void DeserializeDataTable(string serializedValue, ref object objectToDeserialize, IEcfDynamicObject parent, string propName)
        {
            var dataTable = (DataTable)objectToDeserialize;
            if (dataTable == null)
            {
                dataTable = new DataTable();
                dataTable.Locale = this.CultureInfo;
            }
            else
            {
                dataTable.Rows.Clear();
            }

            if (string.IsNullOrEmpty(serializedValue))
            {
                return;
            }

            // The text is turned back into bytes with this.Encoding, and all offsets below are
            // byte offsets into that array.
            var rowBytes = Encoding.GetBytes(serializedValue);
            byte flag;
            int columnNum;
            int valLength;
            short nameLen;
            string name;
            string[] rowVals = null;
            var columnNumberToNameMap = new Dictionary<int, string>();
            int prevRowNum = -1;
            int currentRowNum = 0;
            int position = 0;

            try
            {
                while (position < rowBytes.Length)
                {
                    flag = rowBytes[position++];
                    position += 2;

                    // A column record is read as a flag byte, two skipped bytes, a two-byte column
                    // number, a one-byte name length and the name. The column type comes from the
                    // parent, or is string when the parent gives none; a column already in the
                    // table keeps its existing type. Wire column numbers start at 1, so column 1
                    // maps to index 0.
                    if ((flag & 0x01) == 0x01)
                    {
                        EndianEncode(rowBytes, position, 2);
                        columnNum = (rowBytes[position++] | rowBytes[position++] << 8) - 1;

                        nameLen = rowBytes[position++];
                        name = Encoding.GetString(rowBytes, position, nameLen);
                        position += nameLen;

                        Type columnType = parent.GetColumnDataType(propName, name);
                        if (columnType != null)
                        {
                            if (!dataTable.Columns.Contains(name))
                            {
                                dataTable.Columns.Add(name, columnType);
                            }
                        }
                        else
                        {
                            if (!dataTable.Columns.Contains(name))
                            {
                                dataTable.Columns.Add(name, typeof(string));
                            }
                        }
                        columnNumberToNameMap[columnNum] = name;
                    }
                    else
                    {
                        // Rewinds over the three bytes just read, because row records are parsed
                        // from their start, with the flag in their third byte. The row buffer gets
                        // one text slot per column seen on the wire.
                        position -= 3;

                        rowVals = new string[columnNumberToNameMap.Count];
                        break;
                    }
                }

                // do this once, so we don't need to call it in the row deserializer
                Dictionary<string, int> colNameToNum = new Dictionary<string, int>();
                // Maps each table column name to its ordinal, so values land in table order even
                // when the wire order or the table's column set differs.
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    colNameToNum[dataTable.Columns[i].ColumnName] = i;
                }

                //Loop through items.
                while (position < rowBytes.Length)
                {
                    position += 2;//Move over control bytes. Malformed data is reported below as an EcfSerializerException.
                    flag = rowBytes[position++];
                    // A record without the 0x40 bit starts a new row; a record with it continues
                    // the row before it. Example: records marked new, continued, new give row
                    // numbers 0, 0 and 1.
                    if ((flag & 0x40) != 0x40)
                    {
                        prevRowNum++;
                    }

                    EndianEncode(rowBytes, position, 2);
                    columnNum = (rowBytes[position++] | rowBytes[position++] << 8) - 1;

                    // A change of row number commits the row gathered so far. The first record
                    // moves prevRowNum from -1 to 0, which equals currentRowNum, so no empty row
                    // is committed first.
                    if (prevRowNum != currentRowNum)
                    {
                        DeserializeRow(dataTable, rowVals, columnNumberToNameMap, colNameToNum);
                        rowVals = new string[columnNumberToNameMap.Count];
                        currentRowNum = prevRowNum;
                    }

                    // Reads column and value pairs until a column number of 0, which becomes -1
                    // here. Pieces of a value split across records are joined with +=, which
                    // starts from null for an empty slot.
                    while (columnNum != -1)
                    {
                        EndianEncode(rowBytes, position, 2);
                        valLength = rowBytes[position++] | rowBytes[position++] << 8;
                        rowVals[columnNum] += Encoding.GetString(rowBytes, position, valLength);
                        position += valLength;
                        EndianEncode(rowBytes, position, 2);
                        columnNum = (rowBytes[position++] | rowBytes[position++] << 8) - 1;
                    }
                }

                //On Exiting the loop we need to handle the last value, Please note this is the one we are currently working on.        
                if (rowVals == null)
                    return;

                // The last row is still buffered when the loop ends and is committed here; rowVals
                // is null only when no row record was seen.
                DeserializeRow(dataTable, rowVals, columnNumberToNameMap, colNameToNum);
            }
            catch (IndexOutOfRangeException e)
            {
                throw new EcfSerializerException(serializedValue, typeof(DataTable), e);
            }
            catch (ArgumentOutOfRangeException e)
            {
                throw new EcfSerializerException(serializedValue, typeof(DataTable), e);
            }
            catch (ArgumentException e)
            {
                throw new EcfSerializerException(serializedValue, typeof(DataTable), e);
            }
            catch (KeyNotFoundException e)
            {
                throw new EcfSerializerException(serializedValue, typeof(DataTable), e);
            }
            catch (NullReferenceException e)
            {
                throw new EcfSerializerException(serializedValue, typeof(DataTable), e);
            }
        }

        /// <summary>
        /// Commits one row. For each wire column, the table column is found by name, its DataType
        /// picks the value serializer, and the text is read with _connectionContexts as context.
        /// Each value goes to its column's ordinal, so table columns absent from the wire stay null
        /// in the array.
        /// </summary>
        private void DeserializeRow(DataTable dataTable, string[] colVals, Dictionary<int, string> numToName, Dictionary<string, int> nameToNum)
        {

            object[] commitValues = new object[nameToNum.Count];
            for (int x = 0; x < colVals.Length; x++)
            {
                Type columnType = dataTable.Columns[numToName[x]].DataType;
                IValueSerializer serializer = SerializerRegistry.GetValueSerializer(columnType);
                object value = null;
                serializer.DeserializeValue(colVals[x], columnType, this._connectionContexts, ref value);
                commitValues[nameToNum[numToName[x]]] = value;
            }

            dataTable.Rows.Add(commitValues);
		}
		#endregion objects

        /// <summary>
        /// Splits array text into one text per element index. Each record is two skipped bytes, a
        /// flag byte, a two-byte length and the text. A record without the 0x40 bit starts the next
        /// index, and one with it is appended to the current index. Example: "ab" new, "cd"
        /// continued, "e" new give index 0 with abcd and index 1 with e. Length errors become
        /// EcfSerializerException.
        /// </summary>
        private SortedList<int, StringBuilder> SplitSerializedArray(string serializedArray)
        {
            SortedList<int, StringBuilder> retVal = new SortedList<int, StringBuilder>();
            byte flag;
            byte[] byteVal = Encoding.GetBytes(serializedArray);
            int index = -1;
            int length;
            int position = 0;
            while (position < byteVal.Length)
            {
                position += 2; // we don't need any of the data held in these first two bytes
                
                flag = byteVal[position++];
                if ((flag & 0x40) != 0x40)
                {
                    index++;
                }

                EndianEncode(byteVal, position, 2);

                string value;
                try
                {
                    length = byteVal[position++] | byteVal[position++] << 8;
                    value = Encoding.GetString(byteVal, position, length);
                }
                catch (IndexOutOfRangeException e)
                {
                    throw new EcfSerializerException(serializedArray, typeof(IList), e);
                }
                catch (ArgumentOutOfRangeException e)
                {
                    throw new EcfSerializerException(serializedArray, typeof(IList), e);
                }

                position += length;
                if (retVal.ContainsKey(index))
                {
                    retVal[index].Append(value);
				}
				else
				{
                    retVal.Add(index, new StringBuilder(value));
				}
            }

            return retVal;
		}

        /// <summary>
        /// Splits dictionary text into one text per key. Each record is three skipped bytes, a
        /// one-byte name length, the name, a two-byte length and the text. A record whose name was
        /// already seen is appended to it, which joins a value whose records repeat its key across
        /// packets.
        /// </summary>
        private Dictionary<string, StringBuilder> SplitSerializedDictionary(string serializedDictionary)
        {
            var retVal = new Dictionary<string, StringBuilder>();

            string propertyName;
            short propNameLength;
            byte[] byteVal = Encoding.GetBytes(serializedDictionary);
            long position = 0;
            while (position < byteVal.Length)
            {
                position += NumLengthBytes; // we don't need any of the data held in control bytes
                propNameLength = byteVal[position++];
                propertyName = Encoding.GetString(byteVal, (int)position, propNameLength);
                position += propNameLength;
                EndianEncode(byteVal, position, 2);

                int length;
                string value;
                try
                {
                    length = byteVal[position++] | byteVal[position++] << 8;
                    value = Encoding.GetString(byteVal, (int)position, length);
                }
                catch (IndexOutOfRangeException e)
                {
                    throw new EcfSerializerException(serializedDictionary, typeof(IDictionary), e);
                }
                catch (ArgumentOutOfRangeException e)
                {
                    throw new EcfSerializerException(serializedDictionary, typeof(IDictionary), e);
                }

                position += length;
                if (retVal.ContainsKey(propertyName))
                {
                    retVal[propertyName].Append(value);
                }
                else
                {
                    retVal[propertyName] = new StringBuilder(value);
                }
            }
            return retVal;
        }
        #endregion Deserialization

        #region Serialization
        /// <summary>
        /// Writes a header that is not marked null; the property number comes from
        /// SerializationState.
        /// </summary>
        internal void GenerateNewProperty(DataStore propertyDatastore, DataStore parentDatastore, bool isComplex)
        {
            GenerateNewProperty(propertyDatastore, parentDatastore, isComplex, false);
        }

        /// <summary>
        /// Builds a property header in _controlBytes. Byte 0 is 0x02. Byte 1 holds the property's
        /// store in the high four bits and the parent's store in the low four, with List written as
        /// Array. Byte 2 has 0x80 when encrypting and 0x20 for a complex object. Then come the
        /// property number, or 0 when isNull, and the parent's property number. How the header is
        /// finished depends on the parent store.
        /// </summary>
        internal void GenerateNewProperty(DataStore propertyDatastore, DataStore parentDatastore, bool isComplex, bool isNull)
        {
            if (propertyDatastore == DataStore.List)
            {
                propertyDatastore = DataStore.Array;
            }
            if (parentDatastore == DataStore.List)
            {
                parentDatastore = DataStore.Array;
            }
            this._controlBytes[0] = 0x02;
            this._controlBytes[1] = (byte)(((int)propertyDatastore << 4) + (int)parentDatastore);
            this._controlBytes[2] = 0x00;
            if (IsEncrypted)
            {
                this._controlBytes[2] |= 0x80;
            }
            if (isComplex)
            {
                this._controlBytes[2] |= 0x20;
            }
            if (!isNull)
            {
                SetPropertyNum(this._controlBytes, 3, this.SerializationState.CurrentPropertyNumber);
            }
            else
            {
                SetPropertyNum(this._controlBytes, 3, 0); //indicates a null property
            }
            SetPropertyNum(this._controlBytes, 7, this.SerializationState.GetParentPropertyNumber());

            switch (parentDatastore)
            {
                // Under a single parent the header is followed by the property name, and under a
                // dictionary by the element's key. Under an array it is written alone.
                case DataStore.Single:
                    GenerateNewPropertyInternal(this._controlBytes, this.SerializationState.GetPropertyName());
                    break;
                case DataStore.Array:
                    // Array headers check the packet room here; named headers are checked in
                    // GenerateNewPropertyInternal.
                    if (this.MemoryStream.Position + NumNewPropertyControlBytes > PacketSize)
                    {
                        FlushMemoryStream();
                    }
                    this.MemoryStream.Write(this._controlBytes, 0, NumNewPropertyControlBytes);
                    break;
                case DataStore.Dictionary:
                    GenerateNewPropertyInternal(this._controlBytes, this.SerializationState.GetKey());
                    break;
            }
        }

        /// <summary>
        /// A null or empty name writes nothing, header included. The name is encrypted when
        /// encrypting, and the fit check uses &gt;=. The header is written first, then byte 0 of
        /// the buffer is reused to write the name's length as one byte, and then the name.
        /// </summary>
        private void GenerateNewPropertyInternal(byte[] buffer, string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                if (IsEncrypted) name = PropertyCrypto.Encrypt(name);
                var nameBytes = Encoding.GetBytes(name);
                if ((this.MemoryStream.Position + nameBytes.Length + NumNewPropertyControlBytes + 1) >= PacketSize)
                {
                    FlushMemoryStream();
                }

                this.MemoryStream.Write(buffer, 0, NumNewPropertyControlBytes);
                buffer[0] = (byte)nameBytes.Length;
                this.MemoryStream.Write(buffer, 0, 1);
                this.MemoryStream.Write(nameBytes, 0, nameBytes.Length);
            }
        }

        /// <summary>
        /// Writes the four bytes of propertyNumber low byte first at startIndex, then runs
        /// EndianEncode over them. Example: 0x01020304 gives 04 03 02 01 before EndianEncode.
        /// </summary>
        private void SetPropertyNum(byte[] buffer, int startIndex, int propertyNumber)
        {
            buffer[startIndex] = (byte)(propertyNumber & 0x000000FF);
            buffer[startIndex + 1] = (byte)((propertyNumber & 0x0000FF00) >> 8);
            buffer[startIndex + 2] = (byte)((propertyNumber & 0x00FF0000) >> 16);
            buffer[startIndex + 3] = (byte)((propertyNumber & 0xFF000000L) >> 24);
            EndianEncode(buffer, startIndex, 4);
        }

        private void WriteElementToMemoryStream(byte[] value, bool valueAppend, DataStore datastore, byte[] keyBytes)
        {
            WriteElementToMemoryStream(value, 0, value.Length, valueAppend, datastore, keyBytes);
        }

        /// <summary>
        /// Element record: byte 0 is 0 and byte 1 holds the store in its high four bits. Byte 2 has
        /// 0x40 for an appended piece and 0x80 when encrypting, and bytes 3 to 6 hold the parent
        /// property number. For a dictionary a key-length byte and the key follow. Then comes a
        /// two-byte length, and then the value bytes.
        /// </summary>
        private void WriteElementToMemoryStream(byte[] value, int startIndex, int length, bool valueAppend, DataStore datastore, byte[] keyBytes)
        {
            if (datastore == DataStore.List)
            {
                datastore = DataStore.Array;
            }
            this._controlBytes[0] = 0x00;
            this._controlBytes[1] = (byte)((int)datastore << 4);
            this._controlBytes[2] = 0x00;
            if (valueAppend)
            {
                this._controlBytes[2] = (byte)(this._controlBytes[2] | 0x40);
            }
            if (IsEncrypted)
            {
                this._controlBytes[2] = (byte)(this._controlBytes[2] | 0x80);
            }

            SetPropertyNum(this._controlBytes, 3, this.SerializationState.GetParentPropertyNumber());
            this.MemoryStream.Write(this._controlBytes, 0, 7);

            if (datastore == DataStore.Dictionary)
            {
                this.MemoryStream.WriteByte((byte)keyBytes.Length);
                this.MemoryStream.Write(keyBytes, 0, keyBytes.Length);
            }
            this._controlBytes[0] = (byte)(length & 0x00FF);
            this._controlBytes[1] = (byte)((length & 0xFF00) >> 8);
            this.EndianEncode(this._controlBytes, 0, 2); // because we're passing a byte value, we have to encode to the other value
            this.MemoryStream.Write(this._controlBytes, 0, 2);

            this.MemoryStream.Write(value, startIndex, length);
        }

        private void WriteValueToMemoryStream(byte[] value)
        {
            WriteValueToMemoryStream(value, 0, value.Length);
        }

        /// <summary>
        /// Value chunk: zeros in bytes 0 and 1, 0x80 in byte 2 when encrypting, then the current
        /// property number and a two-byte length, followed by the bytes themselves.
        /// </summary>
        private void WriteValueToMemoryStream(byte[] value, int startIndex, int length)
        {
            this._controlBytes[0] = 0x00;
            this._controlBytes[1] = 0x00;
            if (IsEncrypted)
            {
                this._controlBytes[2] = 0x80;
            }
            else
            {
                this._controlBytes[2] = 0x00;
            }

            SetPropertyNum(this._controlBytes, 3, this.SerializationState.CurrentPropertyNumber);

            this._controlBytes[7] = (byte)(length & 0x00FF);
            this._controlBytes[8] = (byte)((length & 0xFF00) >> 8);
            this.EndianEncode(this._controlBytes, 7, 2); // because this is now a byte array and not an int

            this.MemoryStream.Write(this._controlBytes, 0, NumPropertyValueControlBytes);
            this.MemoryStream.Write(value, startIndex, length);
        }

        /// <summary>
        /// Sends the current packet as a non-final one.
        /// </summary>
        private void FlushMemoryStream()
        {
            FlushMemoryStream(false);
        }

        /// <summary>
        /// Fills in the reserved length header, then sends the packet or keeps it. The length is
        /// Position minus _dataStartPos plus 1; example: data from 3 to position 53 gives 51. The
        /// stream is first truncated at Position, so bytes left from an earlier, longer packet are
        /// not sent. After a non-final send, the next packet reserves its header at 0 and its data
        /// starts at 3.
        /// </summary>
        private void FlushMemoryStream(bool finalPacket)
        {
            var dataLen = (int)(this.MemoryStream.Position - this._dataStartPos + 1);

            if (finalPacket)
            {
                this._lenBytes[2] = 0x01;
			}
			else
			{
                this._lenBytes[2] = 0x00;
			}

            this.MemoryStream.SetLength(this.MemoryStream.Position); // truncate the memoryStream
            this._lenBytes[0] = (byte)(dataLen & 0x00FF);
            this._lenBytes[1] = (byte)((dataLen & 0xFF00) >> 8);
            this.EndianEncode(this._lenBytes, 0, 2); // because this is now a byte array and not an int
            this.MemoryStream.Position = this._lenStartPos;
            this.MemoryStream.Write(this._lenBytes, 0, NumLengthBytes);

            if (finalPacket) //edge case exists when writing last packet
            {
                // if we're at the maximum size, and the last packet has a zero length read (ie have to flush, but we're at the maximum buffer) 
                if (this.MemoryStream.Length + 2 > MaximumPacketSize)
                {
                    NetworkStream.Write(this.MemoryStream);

                    this.MemoryStream.Position = 0; // zero length read
                }
                else
                {
                    // A final packet with room for two more bytes is not sent here; it stays in
                    // the stream, with the position at its end.
                    this.MemoryStream.Position = this.MemoryStream.Length;
				}
            }
            else
            {
                NetworkStream.Write(this.MemoryStream);
                this._lenStartPos = 0;
                this._dataStartPos = NumLengthBytes + 0;
                this.MemoryStream.Position = this._dataStartPos;
            }
        }
        #endregion Serialization

        #region IsPropertyUtf8
        /// <summary>
        /// Reads the UTF8 entry of the context values. A null dictionary or a missing entry gives
        /// false; an entry that is not a bool throws InvalidCastException from the unboxing cast.
        /// </summary>
        public static bool IsPropertyUtf8(Dictionary<string, object> contextValues)
        {
            var isUtf8 = false;
            object isUtf8Value;
            if ((contextValues != null) &&
                (contextValues.TryGetValue("UTF8", out isUtf8Value)))
            {
                isUtf8 = (bool)isUtf8Value;
            }

            return isUtf8;
        }

        #endregion
        //////////////////////////////
        // FIELDS
        //////////////////////////////

        private long _lenStartPos;
        /// <summary>
        /// Scratch buffer shared by all header writers and by GetPropertyLength; each writer fills
        /// it and writes it out before another writer runs. FlushMemoryStream uses _lenBytes
        /// instead, so a flush in the middle of AddRow leaves the row header in place to be written
        /// again.
        /// </summary>
        private readonly byte[] _controlBytes = new byte[NumNewPropertyControlBytes];
        /// <summary>
        /// Packet length header built by FlushMemoryStream: two length bytes and the final flag.
        /// </summary>
        private readonly byte[] _lenBytes = new byte[NumLengthBytes];
        /// <summary>
        /// Starts at 3, matching a length header at position 0; that is also where
        /// FlushMemoryStream puts each packet that follows a non-final send.
        /// </summary>
        private long _dataStartPos = NumLengthBytes + 0;
        /// <summary>
        /// Context passed to the DataTable cell serializers in both directions; exposed as
        /// ConnectionContexts.
        /// </summary>
        private readonly Dictionary<string, object> _connectionContexts = new Dictionary<string, object>();
    }
}
