/*
 * Converts object graphs to and from a framed binary property format. Values are written into a
 * MemoryStream as control-byte headers followed by encoded, and optionally encrypted, text, and
 * the stream is handed to the network stream in frames of at most MaximumPacketSize. Serialization
 * runs InitializeSerialization, then Serialize or SerializeContextValues, then
 * FinalizeSerialization. The IComplexSerializer found in SerializerRegistry walks each object with
 * this instance, whose StartObjectSerialization and SerializeProperty choose array, list,
 * dictionary, enum, scalar or nested handling, while SerializationState supplies the property
 * numbers, names and keys the headers are built from. Deserialization takes property strings,
 * resolves surrogate types, decodes scalars with an IValueSerializer or re-enters the complex
 * serializer, and rejoins collection chunks split across frames.
 */
namespace DorroRio.Communication.Serialization
{
    using Connection;
    using DorroRio.Communication.Internal;
    using DorroRio.Communication.Properties;
    using DorroRio.Communication.Security;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Text;

    /// <summary>
    /// Serializer that will handle the proper EcfSerializer formatting for the API to serialize/desierlaize.
    /// </summary>
    internal sealed class EcfSerializer : IEcfSerializer, IEcfInternalSerializer
    {
        /// <summary>
        /// Size of the frame header reserved at _lenStartPos: two length bytes followed by one
        /// PacketType byte; elsewhere NumLengthBytes - 1 serves as the width of a two-byte length
        /// field.
        /// </summary>
        private const int NumLengthBytes = 3;
        /// <summary>
        /// Header before a scalar value or a list/array element: seven bytes of flags and property
        /// number plus a two-byte value length, giving 9; it is also the number of characters
        /// GetPropertyLength reads when parsing.
        /// </summary>
        private const int NumPropertyValueControlBytes = 9;
        /// <summary>
        /// Dictionary element header: the same seven leading bytes, one key-length byte and the
        /// two-byte value length; the key bytes themselves come on top of this count.
        /// </summary>
        private const int NumDictionaryValueControlBytes = 10;
        private const int NumTableColumnControlBytes = 10;
        /// <summary>
        /// Header that opens a property: type byte, datastore byte, flags byte and two four-byte
        /// property numbers (own and parent), 11 in total; named properties add a length byte and
        /// the name after it.
        /// </summary>
        private const int NumNewPropertyControlBytes = 11;

#pragma warning disable IDE1006 // Naming Styles

        /// <summary>
        /// Stream position of the three header bytes of the frame being filled; FlushMemoryStream
        /// goes back here to write the frame length once it is known.
        /// </summary>
        private long _lenStartPos;
        /// <summary>
        /// Scratch buffer shared by GenerateNewProperty, WriteElementToMemoryStream,
        /// WriteValueToMemoryStream and GetPropertyLength; its contents only matter between being
        /// filled and being written, and GenerateNewPropertyInternal overwrites byte 0 with the
        /// name length.
        /// </summary>
        private byte[] _controlBytes = new byte[11];
        /// <summary>
        /// Scratch for the frame header: length low byte, length high byte, then the PacketType.
        /// </summary>
        private byte[] _lenBytes = new byte[3];
        /// <summary>
        /// First byte after the reserved header; the frame length is measured from here. It starts
        /// at 3 to match a frame opened at position 0.
        /// </summary>
        private long _dataStartPos = 3;
#pragma warning restore IDE1006 // Naming Styles

        /// <summary>
        /// The context service provider
        /// </summary>
        private Dictionary<string, object> _connectionContexts = new Dictionary<string, object>();

        /// <summary>
        /// Initializes a new instance of the <see cref="EcfSerializer"/> class to be used by a connection.
        /// </summary>
        /// <param name="encoding">The encoding.</param>
        /// <param name="endianEncode">The endian encode delegate.</param>
        /// <param name="maxPacketSize">Maximum size of the packet.</param>
        /// <param name="propertyCrypto">The encryption wrapper.</param>
        /// <param name="networkStream">The network stream.</param>
        /// <param name="memoryStream">The memory stream.</param>
        internal EcfSerializer(
            Encoding encoding,
            EndianEncodeDelegate endianEncode,
            int maxPacketSize,
            IEDBCommCryptWrapper propertyCrypto,
            INetworkStream networkStream,
            MemoryStream memoryStream,
            CultureInfo cultureInfo)
            : base()
        {
            // The collaborators are stored as given; a null propertyCrypto turns encryption off
            // through IsEncrypted, and each instance gets its own SerializationState.
            this.Encoding = encoding;
            this.EndianEncode = endianEncode;
            this.MaximumPacketSize = maxPacketSize;
            this.PropertyCrypto = propertyCrypto;
            this.NetworkStream = networkStream;
            this.MemoryStream = memoryStream;
            this.CultureInfo = cultureInfo;
            this.SerializationState = new SerializationState();
        }

        /// <summary>
        /// Gets the encoding.
        /// </summary>
        /// <value>The encoding.</value>
        internal Encoding Encoding { get; private set; }

        /// <summary>
        /// Gets the endian encode delegate.
        /// </summary>
        /// <value>The endian encode delegate.</value>
        internal EndianEncodeDelegate EndianEncode { get; private set; }

        /// <summary>
        /// Gets the size of the maximum packet.
        /// </summary>
        /// <value>The size of the packet.</value>
        internal int MaximumPacketSize { get; private set; }

        /// <summary>
        /// Gets the encryption wrapper.
        /// </summary>
        /// <value>The encryption wrapper.</value>
        internal IEDBCommCryptWrapper PropertyCrypto { get; private set; }

        /// <summary>
        /// Gets the memory stream.
        /// </summary>
        /// <value>The memory stream.</value>
        internal MemoryStream MemoryStream { get; private set; }

        /// <summary>
        /// Gets the network stream.
        /// </summary>
        /// <value>The network stream.</value>
        internal INetworkStream NetworkStream { get; private set; }

        /// <summary>
        /// Gets or sets the culture info.
        /// </summary>
        /// <value>The culture info.</value>
        private CultureInfo CultureInfo { get; set; }

        /// <summary>
        /// Gets the size of the packet.
        /// </summary>
        /// <value>The size of the packet.</value>
        private int PacketSize { get { return this.MaximumPacketSize; } }

        /// <summary>
        /// Gets a value indicating whether this instance is encrypted.
        /// </summary>
        /// <value><c>true</c> if this instance is encrypted; otherwise, <c>false</c>.</value>
        private bool IsEncrypted { get { return this.PropertyCrypto != null; } }

        /// <summary>
        /// Gets or sets the state of the serialization.
        /// </summary>
        /// <value>
        /// The state of the serialization.
        /// </value>
        internal SerializationState SerializationState { get; set; }

        /// <summary>
        /// Initializes serialization.  Call this before calling Serialize for a series of objects.
        /// </summary>
        void IEcfInternalSerializer.InitializeSerialization()
        {
            // A frame starts wherever the stream stands, which may be after a final frame that
            // FlushMemoryStream left buffered. Example: Position 40 gives _lenStartPos 40 and
            // _dataStartPos 43, and writing resumes at 43, leaving three header bytes to be filled
            // in on flush.
            this._lenStartPos = MemoryStream.Position;
            this._dataStartPos = _lenStartPos + NumLengthBytes;
            MemoryStream.Position = this._dataStartPos;
        }

        /// <summary>
        /// Serializes the specified request.
        /// </summary>
        /// <param name="request">The request to serialize.</param>
        void IEcfInternalSerializer.Serialize(object request)
        {

            //SerializerRegistry needs to be completed before any serialization occurs.
            //This method will be more performant if it is called at a later time.
            //Want to ensure that it happens before Serialize is called.
            SerializerRegistry.FinishRegisteringSerializers();

            // A surrogate marker is replaced by the object its GetObjectToSerialize returns, so
            // the registry lookup below uses the type of that product, not of the surrogate.
            request = GetObjectToSerialize(request);

            List<string> propertiesToSerialize = null;
            IEcfSerializable serializable = request as IEcfSerializable;
            if (serializable != null)
            {
                // BeforeSerialize fills the list with the property names to write; when
                // SerializeAllProperties is set the list is dropped, and a null list tells the
                // complex serializer to write every property.
                propertiesToSerialize = new List<string>();
                serializable.BeforeSerialize(propertiesToSerialize);

                if (serializable.SerializeAllProperties)
                {
                    propertiesToSerialize = null;
                }

                // IsSerializing is set for the duration of the complex serializer's walk and
                // cleared again before AfterSerialize is called.
                serializable.IsSerializing = true;
            }

            // The complex serializer receives this instance, so it writes through the
            // IEcfSerializer methods below; no bytes are written by this method directly.
            IComplexSerializer serializer = SerializerRegistry.GetComplexSerializer(request.GetType());
            serializer.Serialize(request, propertiesToSerialize, this);

            if (serializable != null)
            {
                serializable.IsSerializing = false;
                serializable.AfterSerialize();
            }
        }

        /// <summary>
        /// Serializes the dictionary of context values.
        /// </summary>
        /// <param name="contextValues">The context values.</param>
        void IEcfInternalSerializer.SerializeContextValues(Dictionary<string, object> contextValues)
        {
            //SerializerRegistry needs to be completed before any serialization occurs.
            //This method will be more performant if it is called at a later time.
            //Want to ensure that it happens before Serialize is called.
            SerializerRegistry.FinishRegisteringSerializers();

            // Null or empty contexts write nothing; otherwise each entry becomes a top-level
            // property named by its key, serialized with no context values of its own.
            if (contextValues == null || contextValues.Count == 0)
            {
                return;
            }

            foreach (KeyValuePair<string, object> keyValue in contextValues)
            {
                ((IEcfSerializer)this).SerializeProperty(keyValue.Key, keyValue.Value, null);
            }
        }

        void IEcfInternalSerializer.FinalizeSerialization()
        {
            // If nothing was written since InitializeSerialization, the reserved header is given
            // back by rewinding to _lenStartPos, so no empty frame is produced; otherwise the
            // frame is closed as the last packet.
            if (MemoryStream.Position != _dataStartPos)
            {
                FlushMemoryStream(true);
            }
            else
            {
                MemoryStream.Position = _lenStartPos;
            }
        }

        /// <summary>
        /// Fills response from flat property strings: paramValues holds the raw text for each key
        /// and paramNames the property name under the same key.
        /// </summary>
        void IEcfInternalSerializer.Deserialize(Dictionary<int, StringBuilder> paramValues, Dictionary<int, string> paramNames, object response, bool createdNewResponse)
        {
            MethodInfo setDeserializedObjectMethod;
            // For a surrogate response, target is a fresh instance of the surrogate's target type
            // and setDeserializedObjectMethod its SetDeserializedObject implementation; otherwise
            // target is response itself. response must not be null because its type is read.
            object target = GetObjectToDeserialize(response, out setDeserializedObjectMethod);

            //SerializerRegistry needs to be completed before any Deserialization occurs.
            //This method will be more performant if it is called at a later time.
            //Want to ensure that it happens before Deserialize is called.
            SerializerRegistry.FinishRegisteringSerializers();

            IComplexSerializer serializer = SerializerRegistry.GetComplexSerializer(target.GetType());
            // StartObjectDeserialization runs before the BeforeDeserialize hook, and
            // AfterDeserialize and EndObjectDeserialization run in the finally, so both pairs are
            // closed even when a property fails.
            serializer.StartObjectDeserialization(target);

            IEcfSerializable serializableObject = target as IEcfSerializable;
            if (serializableObject != null)
            {
                serializableObject.BeforeDeserialize(createdNewResponse);
            }
            
            try
            {
                object dynamicParent = null;

                // Each value is matched to its name by the same integer key, so paramNames must
                // hold every key of paramValues or the indexer throws KeyNotFoundException;
                // dynamicParent stays null for these top-level properties.
                foreach (KeyValuePair<int, StringBuilder> propertyValue in paramValues)
                {
                    serializer.DeserializeProperty(target, dynamicParent, paramNames[propertyValue.Key], propertyValue.Value.ToString(), this);
                }
            }
            finally
            {
                if(serializableObject != null)
                {
                    serializableObject.AfterDeserialize();
                }

                serializer.EndObjectDeserialization(target);
            }

            // The surrogate only receives the filled object after the try/finally completed
            // without an exception, since this call sits outside it.
            if (setDeserializedObjectMethod != null)
            {
                setDeserializedObjectMethod.Invoke(response, new object[] { target });
            }
        }

        void IEcfInternalSerializer.ResetProperty(object parentObject, string propertyName)
        {
            //SerializerRegistry needs to be completed before any Deserialization occurs.
            //This method will be more performant if it is called at a later time.
            //Want to ensure that it happens before Deserialize is called.
            SerializerRegistry.FinishRegisteringSerializers();

            // Delegates to the complex serializer registered for the parent's runtime type; this
            // method only adds the registry completion.
            IComplexSerializer serializer = SerializerRegistry.GetComplexSerializer(parentObject.GetType());
            serializer.ResetProperty(parentObject, propertyName);
        }

        void IEcfSerializer.StartObjectSerialization()
        {
            // At property number 0 no header is written; otherwise a nested object gets a complex
            // property header whose parent datastore comes from SerializationState, so it is
            // tagged as a plain member, an array element or a dictionary entry.
            if (this.SerializationState.CurrentPropertyNumber > 0)
            {
                this.GenerateNewProperty(DataStore.Single, this.SerializationState.GetParentDatastore(), true);
            }
        }

        void IEcfSerializer.SerializeProperty(string propertyName, object propertyValue, Dictionary<string, object> contextValues)
        {
            // A null value is written as an empty string through the registered string serializer,
            // so it still produces a property header and a zero-length value record; nothing is
            // written if no string serializer is registered.
            if (propertyValue == null)
            {
                this.SerializationState.InitializePropertySerialization(propertyName);
                try
                {
                    IValueSerializer serializer = SerializerRegistry.GetValueSerializer(typeof(string));
                    if (serializer != null)
                    {
                        this.SerializeValue(string.Empty, serializer, contextValues);
                    }
                }
                finally
                {
                    this.SerializationState.EndPropertySerialization();
                }

                return;
            }

            // InitializePropertySerialization and EndPropertySerialization bracket everything
            // below, and the finally closes the property on every early return as well.
            this.SerializationState.InitializePropertySerialization(propertyName);
            try
            {
                // The surrogate swap happens inside the bracket, so the property keeps its name
                // but the product object is written; a null product falls into the empty-string
                // case below.
                propertyValue = GetObjectToSerialize(propertyValue);

                if (propertyValue == null)
                {
                    IValueSerializer serializer = SerializerRegistry.GetValueSerializer(typeof(string));
                    if (serializer != null)
                    {
                        this.SerializeValue(string.Empty, serializer, contextValues);
                        return;
                    }
                }
                else
                {
                    Type propertyType = propertyValue.GetType();

                    // Arrays go straight to SerializeCollection as DataStore.Array and return
                    // before the IEcfSerializable hooks further down.
                    if (propertyType.IsArray)
                    {
                        this.SerializeCollection(propertyValue, propertyType.GetElementType(), DataStore.Array, contextValues);
                        return;
                    }

                    List<string> propertiesToSerialize = null;
                    IEcfSerializable ecfSerializable = propertyValue as IEcfSerializable;
                    if (ecfSerializable != null)
                    {
                        propertiesToSerialize = new List<string>();
                        ecfSerializable.BeforeSerialize(propertiesToSerialize);

                        if (ecfSerializable.SerializeAllProperties)
                        {
                            propertiesToSerialize = null;
                        }

                        ecfSerializable.IsSerializing = true;
                    }

                    // List handling needs both the non-generic IList and a generic IList<T>, which
                    // supplies the element type; e.g. List<int> gives element type int under
                    // DataStore.List. A type with only IList writes nothing here but still runs
                    // the hooks below.
                    if (typeof(IList).IsAssignableFrom(propertyType))
                    {
                        foreach (Type interfaceType in propertyType.GetInterfaces())
                        {
                            if (interfaceType.IsGenericType && interfaceType.GetGenericTypeDefinition() == typeof(IList<>))
                            {
                                Type elementType = interfaceType.GetGenericArguments()[0];
                                this.SerializeCollection(propertyValue, elementType, DataStore.List, contextValues);
                                break;
                            }
                        }
                    }
                    else if (typeof(IDictionary).IsAssignableFrom(propertyType))
                    {
                        // Dictionaries take the value type from IDictionary<TKey,TValue>, the
                        // second generic argument; keys are checked per entry in
                        // SerializeCollection.
                        foreach (Type interfaceType in propertyType.GetInterfaces())
                        {
                            if (interfaceType.IsGenericType && interfaceType.GetGenericTypeDefinition() == typeof(IDictionary<,>))
                            {
                                Type elementType = interfaceType.GetGenericArguments()[1];
                                this.SerializeCollection(propertyValue, elementType, DataStore.Dictionary, contextValues);
                                break;
                            }
                        }

                        // The hooks are closed here because this branch returns before the shared
                        // hook code at the end of the else-chain.
                        if (ecfSerializable != null)
                        {
                            ecfSerializable.IsSerializing = false;
                            ecfSerializable.AfterSerialize();
                        }

                        return;
                    }
                    else
                    {
                        // Enums are written as their underlying integer: for an int-backed enum,
                        // the member with value 2 becomes the boxed int 2 and is written by the
                        // int value serializer.
                        if (propertyType.IsEnum)
                        {
                            propertyType = Enum.GetUnderlyingType(propertyType);
                            propertyValue = Convert.ChangeType(propertyValue, propertyType);
                        }

                        // A registered value serializer means a scalar written as text; otherwise
                        // the value is a nested object handed to its complex serializer together
                        // with the property list from BeforeSerialize.
                        IValueSerializer serializer = SerializerRegistry.GetValueSerializer(propertyType);
                        if (serializer != null)
                        {
                            this.SerializeValue(propertyValue, serializer, contextValues);
                        }
                        else
                        {
                            IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(propertyType);
                            this.SerializeValue(propertyValue, propertiesToSerialize, complexSerializer);
                        }
                    }

                    if (ecfSerializable != null)
                    {
                        ecfSerializable.IsSerializing = false;
                        ecfSerializable.AfterSerialize();
                    }
                }
            }
            finally
            {
                this.SerializationState.EndPropertySerialization();
            }
        }

        void IEcfSerializer.DeserializeProperty(string serializedValue, Type propertyType, Dictionary<string, object> contextValues, ref object propertyValue)
        {
            // isNotNull is set when the instance has to be created here and is passed to
            // BeforeDeserialize, like the createdNewResponse flag of the top-level Deserialize.
            bool isNotNull = false;
            IEcfSerializable ecfSerializable = null;
            object targetProperty = propertyValue;
            MethodInfo setDeserializedObjectMethod = null;

            // Only non-array, non-string classes get an instance and surrogate handling;
            // Activator.CreateInstance with true also accepts a non-public parameterless
            // constructor.
            if (!propertyType.IsArray && propertyType.IsClass && propertyType != typeof(string))
            {
                if (propertyValue == null)
                {
                    isNotNull = true;
                    propertyValue = Activator.CreateInstance(propertyType, true);
                }

                // When the value is a surrogate, decoding continues on a fresh instance of its
                // target type and propertyType is switched to that type, so the dispatch below
                // picks serializers for the target, not the surrogate.
                targetProperty = GetObjectToDeserialize(propertyValue, out setDeserializedObjectMethod);
                if (setDeserializedObjectMethod != null)
                {
                    propertyType = targetProperty.GetType();
                }

                ecfSerializable = targetProperty as IEcfSerializable;
                if (ecfSerializable != null)
                {                    
                    ecfSerializable.BeforeDeserialize(isNotNull);
                }
            }

            // Arrays are rebuilt rather than filled: DeserializeCollection assigns a new array to
            // targetProperty. Enum elements are decoded with the underlying type's serializer and
            // converted back afterwards.
            if (propertyType.IsArray)
            {
                Type elementType = propertyType.GetElementType();
                Type underlyingType = elementType;

                if (elementType.IsEnum)
                {
                    underlyingType = Enum.GetUnderlyingType(elementType);
                }

                IValueSerializer serializer = SerializerRegistry.GetValueSerializer(underlyingType);

                if (serializer != null)
                {
                    this.DeserializeCollection(serializedValue, ref targetProperty, elementType, underlyingType, DataStore.Array, serializer, contextValues);
                }
                else
                {
                    IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                    this.DeserializeCollection(serializedValue, ref targetProperty, elementType, DataStore.Array, complexSerializer, null, "");
                }
            }
            else if (typeof(IList).IsAssignableFrom(propertyType))
            {
                bool foundGenericIListImplementation = false;

                foreach (Type interfaceType in propertyType.GetInterfaces())
                {
                    if (interfaceType.IsGenericType && interfaceType.GetGenericTypeDefinition() == typeof(IList<>))
                    {
                        Type elementType = interfaceType.GetGenericArguments()[0];
                        Type underlyingType = elementType;
                        if (elementType.IsEnum)
                        {
                            underlyingType = Enum.GetUnderlyingType(elementType);
                        }

                        // The existing list instance is kept and cleared, so the incoming elements
                        // replace its old contents instead of being appended; a type with IList
                        // but no IList<T> ends in EcfSerializerException below.
                        IList collection = (IList)targetProperty;
                        collection.Clear();

                        IValueSerializer serializer = SerializerRegistry.GetValueSerializer(underlyingType);
                        
                        if (serializer != null)
                        {
                            this.DeserializeCollection(serializedValue, ref targetProperty, elementType, underlyingType, DataStore.List, serializer, contextValues);
                        }
                        else
                        {
                            IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                            this.DeserializeCollection(serializedValue, ref targetProperty, elementType, DataStore.List, complexSerializer, null, "");
                        }

                        foundGenericIListImplementation = true;
                        break;
                    }
                }

                if (!foundGenericIListImplementation)
                {
                    throw new EcfSerializerException(string.Format(CultureInfo.CurrentCulture, Resources.EcfSerializer_ImplementsNonGenericIList, propertyType));
                }
            }
            else if (typeof(IDictionary).IsAssignableFrom(propertyType))
            {
                bool foundGenericIDictionaryImplementation = false;

                foreach (Type interfaceType in propertyType.GetInterfaces())
                {
                    if (interfaceType.IsGenericType && interfaceType.GetGenericTypeDefinition() == typeof(IDictionary<,>))
                    {
                        Type elementType = interfaceType.GetGenericArguments()[1];
                        Type underlyingType = elementType;
                        if (elementType.IsEnum)
                        {
                            underlyingType = Enum.GetUnderlyingType(elementType);
                        }

                        var dictionary = (IDictionary)targetProperty;
                        dictionary.Clear();

                        IValueSerializer serializer = SerializerRegistry.GetValueSerializer(underlyingType);
                        
                        // Dictionaries of scalars are parsed by DeserializeDictionary, which
                        // groups chunks by key; dictionaries of objects go through
                        // DeserializeCollection, which reads each entry's key from its record
                        // header.
                        if (serializer != null)
                        {
                            this.DeserializeDictionary(serializedValue, dictionary, elementType, underlyingType, serializer, contextValues);
                        }
                        else
                        {
                            IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                            this.DeserializeCollection(serializedValue, ref targetProperty, elementType, DataStore.Dictionary, complexSerializer, null, "");
                        }

                        foundGenericIDictionaryImplementation = true;
                        break;
                    }
                }

                if (!foundGenericIDictionaryImplementation)
                {
                    throw new EcfSerializerException(string.Format(CultureInfo.CurrentCulture, Resources.EcfSerializer_ImplementsNonGenericIDictionary, propertyType));
                }
            }
            else 
            {
                Type enumType = null;
                // Enum values are read as their underlying integer and converted with Enum.Parse
                // on its string form; a decoded 2 becomes the enum value 2, since Enum.Parse
                // accepts numeric text even without a named member.
                if(propertyType.IsEnum)
                {
                    enumType = propertyType;
                    propertyType = Enum.GetUnderlyingType(propertyType);
                }

                IValueSerializer serializer = SerializerRegistry.GetValueSerializer(propertyType);
                if (serializer != null)
                {
                    serializer.DeserializeValue(serializedValue, propertyType, contextValues, ref targetProperty);
                    if (enumType != null)
                    {
                        targetProperty = Enum.Parse(enumType, targetProperty.ToString());
                    }
                }
                else
                {
                    // Nested objects are filled in place by DeserializeObject; an empty serialized
                    // string sets targetProperty to null.
                    IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(propertyType);
                    this.DeserializeObject(serializedValue, propertyType, complexSerializer, ref targetProperty);
                }
            }

            // A null result skips AfterDeserialize and sets the caller's value to null. Otherwise
            // a surrogate receives the decoded target through SetDeserializedObject and stays the
            // caller's value, and without a surrogate the decoded value replaces it.
            if (targetProperty != null)
            {
                if (ecfSerializable != null)
                {
                    ecfSerializable.AfterDeserialize();
                }

                if (setDeserializedObjectMethod != null)
                {
                    setDeserializedObjectMethod.Invoke(propertyValue, new object[] { targetProperty });
                }
                else
                {
                    propertyValue = targetProperty;
                }
            }
            else
            {
                propertyValue = null;
            }
        }

        /// <summary>
        /// Variant for an IEcfDynamicObject parent: existing collections are fetched from the
        /// parent by propertyName, object elements are created through the parent, and origType
        /// keeps the declared type after a surrogate has switched propertyType.
        /// </summary>
        void IEcfSerializer.DeserializeProperty(string serializedValue, IEcfDynamicObject parentObj, string propertyName, Type propertyType, Dictionary<string, object> contextValues, ref object propertyValue)
        {
            bool isNotNull = false;
            IEcfSerializable ecfSerializable = null;
            object targetProperty = propertyValue;
            MethodInfo setDeserializedObjectMethod = null;

            Type origType = propertyType;

            if (!propertyType.IsArray && propertyType.IsClass && propertyType != typeof(string))
            {
                if (propertyValue == null)
                {
                    isNotNull = true;
                    propertyValue = Activator.CreateInstance(propertyType, true);
                }

                targetProperty = GetObjectToDeserialize(propertyValue, out setDeserializedObjectMethod);
                if (setDeserializedObjectMethod != null)
                {
                    propertyType = targetProperty.GetType();
                }

                ecfSerializable = targetProperty as IEcfSerializable;
                if (ecfSerializable != null)
                {
                    ecfSerializable.BeforeDeserialize(isNotNull);
                }
            }

            if (propertyType.IsArray)
            {
                Type elementType = propertyType.GetElementType();
                Type underlyingType = elementType;

                if (elementType.IsEnum)
                {
                    underlyingType = Enum.GetUnderlyingType(elementType);
                }

                IValueSerializer serializer = SerializerRegistry.GetValueSerializer(underlyingType);

                if (serializer != null)
                {
                    this.DeserializeCollection(serializedValue, ref targetProperty, elementType, underlyingType, DataStore.Array, serializer, contextValues);
                }
                else
                {
                    IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                    this.DeserializeCollection(serializedValue, ref targetProperty, elementType, DataStore.Array, complexSerializer, parentObj, propertyName);
                }
            }
            else if (propertyType.IsGenericType && !propertyType.IsValueType)
            {
                // Declared generic reference types are matched on the open definition of origType;
                // only IList<> and IDictionary<,> are handled, so a property declared as List<T>
                // or any other generic class leaves targetProperty as it was.
                Type openGenericTypeDefinition = origType.GetGenericTypeDefinition();

                if (openGenericTypeDefinition == typeof(IList<>))
                {
                    Type elementType = origType.GetGenericArguments()[0];
                    IList collection = null;

                    // An existing collection on the parent is reused and cleared; otherwise a new
                    // ObservableCollection<T> is created. The element type is used as declared, so
                    // enum elements are not mapped to an underlying type in this branch.
                    collection = (IList)parentObj.GetChildProperty(propertyName);
                    if (collection == null)
                    {
                        collection = (IList)Activator.CreateInstance(typeof(ObservableCollection<>).MakeGenericType(new Type[] { elementType }));
                    }
                    else
                    {
                        collection.Clear();
                    }

                    targetProperty = collection;

                    IValueSerializer serializer = SerializerRegistry.GetValueSerializer(elementType);
                    if (serializer != null)
                    {
                        this.DeserializeCollection(serializedValue, ref targetProperty, elementType, elementType, DataStore.List, serializer, contextValues);
                    }
                    else
                    {
                        IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                        this.DeserializeCollection(serializedValue, ref targetProperty, elementType, DataStore.List, complexSerializer, parentObj, propertyName);
                    }
                }
                else if (openGenericTypeDefinition == typeof(IDictionary<,>))
                {
                    Type elementType = origType.GetGenericArguments()[1];
                    IDictionary dictionary = null;

                    // A missing dictionary is created as Dictionary<string, TValue> whatever the
                    // declared key type; an existing one is cleared and refilled.
                    dictionary = (IDictionary)parentObj.GetChildProperty(propertyName);
                    if (dictionary == null)
                    {
                        dictionary = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(new Type[] { typeof(string), elementType }));
                    }
                    else
                    {
                        dictionary.Clear();
                    }

                    IValueSerializer serializer = SerializerRegistry.GetValueSerializer(elementType);
                    
                    if (serializer != null)
                    {
                        this.DeserializeDictionary(serializedValue, dictionary, elementType, elementType, serializer, contextValues);
                        targetProperty = dictionary;
                    }
                    else
                    {
                        IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                        targetProperty = dictionary;
                        this.DeserializeCollection(serializedValue, ref targetProperty, elementType, DataStore.Dictionary, complexSerializer, parentObj, propertyName);
                    }
                }
            }
            else if (typeof(IList).IsAssignableFrom(propertyType))
            {
                Type elementType = null;
                Type currentType = origType;

                // Non-generic list subclasses: the loop climbs BaseType until it finds a generic
                // base and takes its first type argument, e.g. class OrderList : List<Order> gives
                // Order. This requires such a base somewhere up the chain; elements always go
                // through a complex serializer.
                while (elementType == null)
                {
                    currentType = currentType.BaseType;
                    if (currentType.IsGenericType)
                    {
                        elementType = currentType.GetGenericArguments()[0];
                    }
                }

                IList collection = null;

                collection = (IList)parentObj.GetChildProperty(propertyName);

                if (collection == null)
                {
                    // Without an existing instance on the parent, the concrete property type is
                    // created with its public parameterless constructor.
                    collection = (IList)Activator.CreateInstance(propertyType);
                }
                else
                {
                    collection.Clear();
                }

                IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                targetProperty = collection;
                this.DeserializeCollection(serializedValue, ref targetProperty, elementType, DataStore.List, complexSerializer, parentObj, propertyName);
                // targetProperty is set back to the same collection; for DataStore.List
                // DeserializeCollection fills the instance it was given.
                targetProperty = collection;
            }
            else if (typeof(IDictionary).IsAssignableFrom(propertyType))
            {
                Type currentType = origType;
                Type elementType = null;

                // Same climb for non-generic dictionary subclasses, taking the second type
                // argument, e.g. class ItemLookup : Dictionary<string, Item> gives Item.
                while (elementType == null)
                {
                    currentType = currentType.BaseType;
                    if (currentType.IsGenericType)
                    {
                        elementType = currentType.GetGenericArguments()[1];
                    }
                }

                IDictionary dictionary = null;

                dictionary = (IDictionary)parentObj.GetChildProperty(propertyName);

                if (dictionary == null)
                {
                    dictionary = (IDictionary)Activator.CreateInstance(propertyType);
                }
                else
                {
                    dictionary.Clear();
                }

                IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
                targetProperty = dictionary;
                this.DeserializeCollection(serializedValue, ref targetProperty, elementType, DataStore.Dictionary, complexSerializer, parentObj, propertyName);
            }
            else
            {
                // Scalars, enums and nested objects are handled exactly as in the other
                // DeserializeProperty overload.
                Type enumType = null;
                if (propertyType.IsEnum)
                {
                    enumType = propertyType;
                    propertyType = Enum.GetUnderlyingType(propertyType);
                }

                IValueSerializer serializer = SerializerRegistry.GetValueSerializer(propertyType);
                if (serializer != null)
                {
                    serializer.DeserializeValue(serializedValue, propertyType, contextValues, ref targetProperty);
                    if (enumType != null)
                    {
                        targetProperty = Enum.Parse(enumType, targetProperty.ToString());
                    }
                }
                else
                {
                    IComplexSerializer complexSerializer = SerializerRegistry.GetComplexSerializer(propertyType);
                    this.DeserializeObject(serializedValue, propertyType, complexSerializer, ref targetProperty);
                }
            }

            // Same result rules as the other overload: null clears the caller's value, a surrogate
            // receives the target, otherwise the target replaces the value.
            if (targetProperty != null)
            {
                if (ecfSerializable != null)
                {
                    ecfSerializable.AfterDeserialize();
                }

                if (setDeserializedObjectMethod != null)
                {
                    setDeserializedObjectMethod.Invoke(propertyValue, new object[] { targetProperty });
                }
                else
                {
                    propertyValue = targetProperty;
                }
            }
            else
            {
                propertyValue = null;
            }
        }

        /// <summary>
        /// Gets the connection contexts that are managed by this connection.
        /// </summary>
        Dictionary<string, object> IEcfSerializer.ConnectionContexts
        {
            get { return this._connectionContexts; }
        }

        /// <summary>
        /// Gets the object to serialize.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>An object to be serialized.</returns>
        private static object GetObjectToSerialize(object obj)
        {
            // Non-surrogates, including null, pass through unchanged because the as-cast yields
            // null for them.
            IEcfSerializationSurrogateMarker surrogateMarker = obj as IEcfSerializationSurrogateMarker;
            if (surrogateMarker == null)
            {
                return obj;
            }

            Type type = obj.GetType();
            // Each interface deriving from the marker is examined through its interface map; a map
            // without exactly two methods throws at once, and a map containing
            // GetObjectToSerialize returns that method's result. If no interface yields it,
            // InvalidOperationException is thrown.
            foreach (Type interfaceType in type.GetInterfaces())
            {
                if (typeof(IEcfSerializationSurrogateMarker).IsAssignableFrom(interfaceType))
                {
                    InterfaceMapping method = type.GetInterfaceMap(interfaceType);
                    
                    if(method.InterfaceMethods.Length != 2)
                    {
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.EcfSerializer_SerializationSurrogateMarkerImplemented, type));
                    }

                    for (int i = 0; i < method.InterfaceMethods.Length; i++)
                    {
                        MethodInfo methodInfo = method.InterfaceMethods[i];

                        // Matching is by name on the interface method, while TargetMethods at the
                        // same index gives the implementing method, which also covers explicit
                        // interface implementations.
                        if (methodInfo.Name == "GetObjectToSerialize")
                        {
                            MethodInfo targetMethodInfo = method.TargetMethods[i];
                            return targetMethodInfo.Invoke(obj, null);
                        }
                    }
                }
            }

            throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.EcfSerializer_UnknownSerializationSurrogateError, type));
        }

        /// <summary>
        /// Gets the object to deserialize.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="setDeserializedObjectMethod">The setDeserializedObjectMethod method info.</param>
        /// <returns>An instance of the object, if it was created. Otherwise, the same value as the first parameter.</returns>
        private static object GetObjectToDeserialize(object obj, out MethodInfo setDeserializedObjectMethod)
        {
            // obj must not be null, since its runtime type decides whether it is a surrogate.
            Type type = obj.GetType();
            if (!typeof(IEcfSerializationSurrogateMarker).IsAssignableFrom(type))
            {
                setDeserializedObjectMethod = null;
                return obj;
            }

            foreach (Type interfaceType in type.GetInterfaces())
            {
                if (typeof(IEcfSerializationSurrogateMarker).IsAssignableFrom(interfaceType))
                {
                    InterfaceMapping method = type.GetInterfaceMap(interfaceType);

                    if (method.InterfaceMethods.Length != 2)
                    {
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.EcfSerializer_SerializationSurrogateMarkerImplemented, type));
                    }

                    var genericArguments = interfaceType.GetGenericArguments();
                    // The object to build is a generic argument of the marker interface: its only
                    // argument, or the second when there are two or more; e.g. an interface with
                    // arguments A and B yields a new B.
                    Type objectToDeserializeType = genericArguments.Length == 1 ? genericArguments[0] : genericArguments[1];

                    for (int i = 0; i < method.InterfaceMethods.Length; i++)
                    {
                        MethodInfo methodInfo = method.InterfaceMethods[i];

                        if (methodInfo.Name == "SetDeserializedObject")
                        {
                            // The surrogate itself is left untouched here; callers invoke the
                            // returned method on it with the filled instance once decoding is
                            // finished.
                            setDeserializedObjectMethod = method.TargetMethods[i];
                            return Activator.CreateInstance(objectToDeserializeType, true);
                        }
                    }
                }
            }


            throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.EcfSerializer_UnknownSerializationSurrogateError, type));
        }

        /// <summary>
        /// Serializes the collection.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <param name="elementType">Type of the element.</param>
        /// <param name="dataStore">The data store.</param>
        /// <param name="contextValues">The context values.</param>
        private void SerializeCollection(object collection, Type elementType, DataStore dataStore, Dictionary<string, object> contextValues)
        {
            // Enum elements are written as their underlying integers; isEnum tells
            // SerializeCollectionInternal to convert each element before writing.
            bool isEnum = false;
            if (elementType.IsEnum)
            {
                elementType = Enum.GetUnderlyingType(elementType);
                isEnum = true;
            }

            // A value serializer for the element type wins; the complex serializer is looked up
            // only when none is registered.
            IValueSerializer valueSerializer = SerializerRegistry.GetValueSerializer(elementType);
            IComplexSerializer complexSerializer = null;

            if (valueSerializer == null)
            {
                complexSerializer = SerializerRegistry.GetComplexSerializer(elementType);
            }

            // The collection gets one header as a named property under a Single parent, carrying
            // its datastore in the high nibble; the elements follow after it.
            this.GenerateNewProperty(dataStore, DataStore.Single, false);

            if (dataStore == DataStore.Dictionary)
            {
                IDictionary dictionary = (IDictionary)collection;

                foreach (DictionaryEntry dictionaryEntry in dictionary)
                {
                    Type keyType = dictionaryEntry.Key.GetType();

                    // Keys must be strings or primitive types and must not turn into an empty
                    // string: an int key 7 is written as "7", while a Guid key or an empty string
                    // key throws EcfSerializerException naming the property.
                    if (keyType != typeof(string) && !keyType.IsPrimitive)
                    {
                        throw new EcfSerializerException(string.Format(CultureInfo.CurrentCulture,
                            Resources.Serializer_DictionaryKeyTypeIsInvalid,
                            this.SerializationState.GetPropertyName()));
                    }

                    string key = dictionaryEntry.Key.ToString();

                    if (string.IsNullOrEmpty(key))
                    {
                        throw new EcfSerializerException(string.Format(CultureInfo.CurrentCulture,
                            Resources.Serializer_DictionaryHasEmptyKey,
                            this.SerializationState.GetPropertyName()));
                    }

                    object val = dictionaryEntry.Value;

                    this.SerializeCollectionInternal(val, elementType, dataStore, key, valueSerializer, complexSerializer, contextValues, isEnum);
                }
            }
            else
            {
                IList list = (IList)collection;

                // List elements carry no key; the empty string is passed for the key argument.
                foreach (object element in list)
                {
                    object val = element;
                    this.SerializeCollectionInternal(val, elementType, dataStore, "", valueSerializer, complexSerializer, contextValues, isEnum);
                }
            }
        }

        private void SerializeCollectionInternal(object element, Type elementType, DataStore dataStore, string key, IValueSerializer elementSerializer, 
            IComplexSerializer complexElementSerializer, Dictionary<string, object> contextValues, bool isEnum)
        {
            if (isEnum)
            {
                element = Convert.ChangeType(element, elementType);
            }

            // Element state is opened before writing and closed in the finally, so
            // SerializationState stays balanced when an element fails.
            this.SerializationState.InitializeCollectionElementSerialization(dataStore, key);
            try
            {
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
        
        /// <summary>
        /// Serializes the collection element.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="serializer">The serializer.</param>
        private void SerializeCollectionElement(object value, IComplexSerializer serializer)
        {
            // Each object element may itself be a surrogate and gets the same hook sequence as a
            // top-level object.
            value = GetObjectToSerialize(value);

            IEcfSerializable ecfSerializable = value as IEcfSerializable;
            List<string> propertiesToSerialize = null;

            if (ecfSerializable != null)
            {
                propertiesToSerialize = new List<string>();
                ecfSerializable.BeforeSerialize(propertiesToSerialize);

                if (ecfSerializable.SerializeAllProperties)
                {
                    propertiesToSerialize = null;
                }

                ecfSerializable.IsSerializing = true;
            }

            serializer.Serialize(value, propertiesToSerialize, this);

            if (ecfSerializable != null)
            {
                ecfSerializable.IsSerializing = false;
                ecfSerializable.AfterSerialize();
            }
        }

        /// <summary>
        /// Serializes the collection element.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="serializer">The serializer.</param>
        /// <param name="contextValues">The context values.</param>
        /// <param name="dataStore">The collection type.</param>
        private void SerializeCollectionElement(object value, IValueSerializer serializer, Dictionary<string, object> contextValues, DataStore dataStore)
        {
            int packetLen = this.PacketSize;
            bool valueAppend = false;
            int controlBytesLength = NumPropertyValueControlBytes;
            string key = string.Empty;
            byte[] bytes;
            byte[] keyBytes = null;
            int numKeyBytes = 0;

            // For dictionaries the key, encrypted when crypto is on, is written in every chunk's
            // header, which lets SplitSerializedDictionary regroup chunks by key.
            if (dataStore == DataStore.Dictionary)
            {
                key = this.SerializationState.GetKey();
                if (this.IsEncrypted)
                {
                    key = this.PropertyCrypto.Encrypt(key);
                }

                keyBytes = this.Encoding.GetBytes(key);
                numKeyBytes = keyBytes.Length;
                controlBytesLength = NumDictionaryValueControlBytes;
            }

            // If the header and key do not fit, the current frame is flushed first; this check
            // counts the key's characters, while the check inside the loop counts its encoded
            // bytes.
            if (this.MemoryStream.Position + controlBytesLength + key.Length > packetLen)
            {
                this.FlushMemoryStream();
            }

            // A null result writes nothing for this element, so it is absent from the collection
            // payload.
            var serializedValue = serializer.SerializeValue(value, contextValues);

            if (serializedValue != null)
            {
                do
                {
                    // When the rest does not fit, as much as fits is written, the frame is flushed
                    // and the loop goes on with valueAppend set, so later chunks carry I_APPEND.
                    // Example unencrypted list element, PacketSize 100, Position 60, 50 chars:
                    // 60+9+50 = 119 > 100, so 31 chars go now and 19 follow in the next frame.
                    if (this.MemoryStream.Position + controlBytesLength + numKeyBytes + (this.IsEncrypted ?
                        this.PropertyCrypto.GetEncryptedLength(serializedValue.Length) : serializedValue.Length) > packetLen)
                    {
                        int proppartlen = packetLen - (int)this.MemoryStream.Position - controlBytesLength - numKeyBytes;

                        if (this.IsEncrypted)
                        {
                            // With encryption the free space is counted in encrypted bytes, so
                            // GetMaxCharsForEncryptedLength turns it back into plain characters,
                            // capped at what is left of the value.
                            proppartlen = this.PropertyCrypto.GetMaxCharsForEncryptedLength(proppartlen);
                            proppartlen = Math.Min(proppartlen, serializedValue.Length);
                            bytes = this.Encoding.GetBytes(this.PropertyCrypto.Encrypt(serializedValue.Substring(0, proppartlen)));
                        }
                        else
                        {
                            bytes = this.Encoding.GetBytes(serializedValue.Substring(0, proppartlen));
                        }

                        this.WriteElementToMemoryStream(bytes, valueAppend, dataStore, keyBytes);

                        valueAppend = true;
                        serializedValue = serializedValue.Substring(proppartlen);
                        this.FlushMemoryStream();
                    }
                    else
                    {
                        if (this.IsEncrypted)
                        {
                            bytes = this.Encoding.GetBytes(this.PropertyCrypto.Encrypt(serializedValue));
                        }
                        else
                        {
                            bytes = this.Encoding.GetBytes(serializedValue);
                        }

                        this.WriteElementToMemoryStream(bytes, valueAppend, dataStore, keyBytes);
                        serializedValue = null;
                    }
                }
                while (!string.IsNullOrEmpty(serializedValue));
            }
        }

        /// <summary>
        /// Serializes a supported value.
        /// </summary>
        /// <param name="propertyValue">The property value.</param>
        /// <param name="serializer">The serializer.</param>
        /// <param name="contextValues">The context values.</param>
        private void SerializeValue(object propertyValue, IValueSerializer serializer, Dictionary<string, object> contextValues)
        {
            // GenerateNewProperty writes the property's named header first; the value then follows
            // as one or more value records carrying CurrentPropertyNumber.
            string serializedValue = serializer.SerializeValue(propertyValue, contextValues);
            this.GenerateNewProperty(DataStore.Single, DataStore.Single, false);
            byte[] bytes;

            int packetLen = this.PacketSize;

            do
            {
                // Makes sure at least the 9-byte value header plus one byte fits in the frame
                // before the chunk is sized.
                if (this.MemoryStream.Position + NumPropertyValueControlBytes + 1 > packetLen)
                {
                    this.FlushMemoryStream();
                }

                int val = serializedValue.Length;
                // Example unencrypted: PacketSize 100, Position 80, 30 chars gives 80+9+30 = 119 >
                // 100, so proppartlen = 100-80-9 = 11; those 11 chars are written and the frame
                // flushed, and the next pass starts at Position 3 where the remaining 19 fit
                // (3+9+19 = 31).
                if (this.MemoryStream.Position + NumPropertyValueControlBytes + (this.IsEncrypted ? this.PropertyCrypto.GetEncryptedLength(val) : val) > packetLen)
                {
                    int proppartlen = packetLen - (int)this.MemoryStream.Position - NumPropertyValueControlBytes;
                    if (this.IsEncrypted)
                    {
                        proppartlen = this.PropertyCrypto.GetMaxCharsForEncryptedLength(proppartlen);
                        proppartlen = Math.Min(proppartlen, serializedValue.Length);

                        // When encryption leaves room for no character at all, the frame is
                        // flushed and the loop retries; continue jumps to the while test, which
                        // still sees the unchanged non-empty remainder.
                        if (proppartlen == 0)
                        {
                            this.FlushMemoryStream();
                            continue;
                        }

                        bytes = this.Encoding.GetBytes(this.PropertyCrypto.Encrypt(serializedValue.Substring(0, proppartlen)));
                    }
                    else
                    {
                        bytes = this.Encoding.GetBytes(serializedValue.Substring(0, proppartlen));
                    }
                    
                    this.WriteValueToMemoryStream(bytes);
                    serializedValue = serializedValue.Substring(proppartlen);
                    this.FlushMemoryStream();
                }
                else
                {
                    if (this.IsEncrypted)
                    {
                        bytes = this.Encoding.GetBytes(this.PropertyCrypto.Encrypt(serializedValue));
                    }
                    else
                    {
                        bytes = this.Encoding.GetBytes(serializedValue);
                    }

                    // An empty string reaches this branch once and writes a record of length 0,
                    // which is how null properties appear in the stream.
                    this.WriteValueToMemoryStream(bytes);
                    serializedValue = null;
                }
            }
            while (!string.IsNullOrEmpty(serializedValue));
        }

        /// <summary>
        /// Serializes a single value.
        /// </summary>
        /// <param name="propertyValue">The property value.</param>
        /// <param name="complexSerializer">The complex serializer.</param>
        private void SerializeValue(object propertyValue, List<string> propertiesToSerialize, IComplexSerializer complexSerializer)
        {
            // propertiesToSerialize comes from the object's BeforeSerialize; null means every
            // property is written.
            complexSerializer.Serialize(propertyValue, propertiesToSerialize, this);
        }

        /// <summary>
        /// Deserializes the collection.
        /// </summary>
        /// <param name="serializedValue">The serialized value.</param>
        /// <param name="collection">The collection.</param>
        /// <param name="elementType">Type of the element.</param>
        /// <param name="underlyingType">The underlying type of the element.  Same as elementType unless elementType is an enum.</param>
        /// <param name="serializer">The serializer.</param>
        /// <param name="contextValues">The context values.</param>
        internal void DeserializeCollection(string serializedValue, ref object collection, Type elementType, Type underlyingType, DataStore dataStore, IValueSerializer serializer, Dictionary<string, object> contextValues)
        {
            // Sections arrive ordered by element index, with appended chunks already joined into
            // one string each.
            SortedList<int, StringBuilder> serializedValSections = this.SplitSerializedArray(serializedValue);

            MethodInfo addMethod = null;

            Array array = null;
            IList list = null;

            if (dataStore == DataStore.List)
            {
                // For Nullable<T> elements the collection's own Add(T?) is found by reflection and
                // invoked instead of IList.Add; if no such public method exists GetMethod returns
                // null and IList.Add is used.
                if (elementType.IsGenericType && elementType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    addMethod = collection.GetType().GetMethod("Add", new Type[1] { elementType }); ;
                }

                list = (IList)collection;
            }
            else
            {
                // Arrays get one slot per section and replace the caller's reference;
                // SplitSerializedArray numbers sections 0 to n-1, so SetValue(val, idx) fills
                // every slot.
                array = Array.CreateInstance(elementType, serializedValSections.Count);
                collection = array;
            }

            foreach (int idx in serializedValSections.Keys)
            {
                object val = null;
                serializer.DeserializeValue(serializedValSections[idx].ToString(), underlyingType, contextValues, ref val);
                // underlyingType differs from elementType only for enum elements; the decoded
                // integer's text is parsed back into the enum.
                if (underlyingType != elementType)
                {
                    val = Enum.Parse(elementType, val.ToString());
                }

                if (dataStore == DataStore.List)
                {
                    if (addMethod == null)
                    {
                        list.Add(val);
                    }
                    else
                    {
                        addMethod.Invoke(list, new object[1] { val });
                    }
                }
                else
                {
                    array.SetValue(val, idx);
                }

                serializedValSections[idx].Length = 0; // Free StringBuilder memory
            }

            serializedValSections = null;
        }

        /// <summary>
        /// Deserializes the collection.
        /// </summary>
        /// <param name="serializedValue">The serialized value.</param>
        /// <param name="collection">The collection.</param>
        /// <param name="elementType">Type of the element.</param>
        /// <param name="dataStore">The Datastore that is being deserialized</param>
        /// <param name="serializer">The serializer.</param>
        private void DeserializeCollection(string serializedValue, ref object collection, Type elementType, DataStore dataStore, IComplexSerializer serializer, IEcfDynamicObject parent, string propertyName)
        {
            IDictionary dictionary = null;
            IList list = null;
            // Dictionaries and lists are filled in place; arrays are collected in a temporary
            // List<T> and copied into an array at the end, since the count is only known after the
            // whole string is read.
            if (dataStore == DataStore.Dictionary)
            {
                dictionary = (IDictionary)collection;
            }
            else if (dataStore == DataStore.Array)
            {
                list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(new Type[] { elementType }));
            }
            else
            {
                list = (IList)collection;
            }

            int pos = 0;
            string elementValue;
            // Each pass consumes one element record, a control header and an optional name or key
            // followed by the element's own property records, which DeserializeObject parses
            // further.
            while (pos < serializedValue.Length)
            {
                string key = null;

                if (dataStore == DataStore.Dictionary)
                {
                    elementValue = this.GetSerializedPropertyValue(serializedValue, ref pos, out key);
                }
                else
                {
                    elementValue = this.GetSerializedArrayValue(serializedValue, ref pos);
                }

                object target;

                // Without a dynamic parent the element is created from elementType, non-public
                // constructor allowed; with one, the parent's Create supplies the instance.
                if (parent == null)
                {
                    target = Activator.CreateInstance(elementType, true);
                }
                else
                {
                    target = parent.Create(parent, propertyName);
                }

                MethodInfo setDeserializedObjectMethod;
                object obj = GetObjectToDeserialize(target, out setDeserializedObjectMethod);

                IEcfSerializable ecfSerializable = obj as IEcfSerializable;
                if (ecfSerializable != null)
                {
                    ecfSerializable.BeforeDeserialize(true);
                }

                // An empty element string makes obj null, and the element is then stored as null.
                this.DeserializeObject(elementValue, elementType, serializer, ref obj);

                if (obj != null)
                {
                    if (ecfSerializable != null)
                    {
                        ecfSerializable.AfterDeserialize();
                    }

                    if (setDeserializedObjectMethod != null)
                    {
                        setDeserializedObjectMethod.Invoke(target, new object[] { obj });
                    }
                }
                else
                {
                    target = null;
                }

                // A surrogate element is stored as the surrogate (target), not the decoded inner
                // object. IDictionary.Add is used, so a key that repeats within the payload throws
                // an ArgumentException.
                if (dataStore == DataStore.Dictionary)
                {
                    dictionary.Add(key, target);
                }
                else
                {
                    list.Add(target);
                }
            }

            if (dataStore == DataStore.Array)
            {
                Array array = Array.CreateInstance(elementType, list.Count);
                list.CopyTo(array, 0);
                collection = array;
            }
        }

        /// <summary>
        /// Gets the serialized value and property name from a serialized dictionary with enforced Big-Endian order.
        /// After the return, position will be set to the next element if it exists.
        /// </summary>
        /// <param name="serializedData">The serialized dictionary.</param>
        /// <param name="position">The position.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>string</returns>
        private string GetSerializedPropertyValue(string serializedData, ref int position, out string propertyName)
        {
            byte propertyNameLength;
            // Example: if the nine header bytes give a length of 30 and a name length of 5, the
            // name is the next 5 characters and the value the following 30 - 5 - 3 - 1 = 21
            // characters, so position ends 9 + 5 + 21 = 35 characters after the record's start.
            int propertyLength = this.GetPropertyLength(serializedData, ref position, out propertyNameLength);

            propertyName = serializedData.Substring(position, propertyNameLength);
            position = position + propertyNameLength;

            string serializedValue = serializedData.Substring(position, propertyLength - propertyNameLength - NumLengthBytes - 1);
            position = position + (propertyLength - propertyNameLength - NumLengthBytes - 1);
            
            return serializedValue;
        }

        /// <summary>
        /// Gets the serialized value and adjusts the position to the next item if it exists.
        /// The array serialized structure does not have the Big-Endian problem as dictionary and by-passes that.
        /// Note that the controlByte variable gets filled here.
        /// </summary>
        /// <param name="serializedData">The serialized array.</param>
        /// <param name="position">The position.</param>
        /// <returns>string</returns>
        private string GetSerializedArrayValue(string serializedData, ref int position)
        {
            byte propertyNameLength;
            int propertyLength = this.GetPropertyLength(serializedData, ref position, out propertyNameLength);
            
            // The name section is skipped unread, since array elements are identified by their
            // order.
            position = position + propertyNameLength;

            string serializedValue = serializedData.Substring(position, propertyLength - propertyNameLength - NumLengthBytes - 1);
            position = position + (propertyLength - propertyNameLength - NumLengthBytes - 1);
            return serializedValue;
        }

        /// <summary>
        /// Gets the length of the property and the length of the name of the property.
        /// Also the controlBytes are filled with appropriate values.
        /// </summary>
        /// <param name="serializedData">The serialized data.</param>
        /// <param name="position">The position.</param>
        /// <param name="propNameLength">Length of the prop name.  Used for references in arrays.</param>
        /// <returns>The length of the entire property element (Control Bytes + key if dictionary + serialized value).</returns>
        private int GetPropertyLength(string serializedData, ref int position, out byte propNameLength)
        {
            // The nine header characters are converted through Windows1252Encoding, one byte per
            // character, independent of this.Encoding; bytes 0-3 are combined low byte first into
            // the record length and byte 8 is the name length, with no EndianEncode step here.
            Windows1252Encoding.GetBytes(serializedData, position, NumPropertyValueControlBytes, this._controlBytes, 0);
            position = position + NumPropertyValueControlBytes;

            int propertyLength = this._controlBytes[0] | (_controlBytes[1] << 8) | (_controlBytes[2] << 16) | (_controlBytes[3] << 24);
            propNameLength = this._controlBytes[8];
            return propertyLength;
        }

        /// <summary>
        /// Deserializes the dictionary.
        /// </summary>
        /// <param name="serializedValue">The serialized value.</param>
        /// <param name="dictionary">The dictionary.</param>
        /// <param name="elementType">Type of the element.</param>
        /// <param name="underlyingType">The underlying type of the element.  Same as elementType unless elementType is an enum.</param>
        /// <param name="serializer">The serializer.</param>
        /// <param name="contextValues">The context values.</param>
        internal void DeserializeDictionary(string serializedValue, IDictionary dictionary, Type elementType, Type underlyingType, IValueSerializer serializer, Dictionary<string, object> contextValues)
        {
            // Chunks sharing a key have already been concatenated, so each key yields one complete
            // value.
            Dictionary<string, StringBuilder> serializedValSections = this.SplitSerializedDictionary(serializedValue);

            PropertyInfo dictItemSetProperty = null;

            // For Nullable<T> values the indexer is set through reflection, using the Item
            // property typed T? with a string index; otherwise the non-generic indexer is used,
            // and in both cases an existing key is overwritten.
            if (elementType.IsGenericType && elementType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                dictItemSetProperty = dictionary.GetType().GetProperty("Item", elementType, new Type[1] { typeof(string) });
            }

            foreach (string key in serializedValSections.Keys)
            {
                object val = null;
                serializer.DeserializeValue(serializedValSections[key].ToString(), underlyingType, contextValues, ref val);
                if (underlyingType != elementType)
                {
                    val = Enum.Parse(elementType, val.ToString());
                }

                if (dictItemSetProperty == null)
                {
                    dictionary[key] = val;
                }
                else
                {
                    dictItemSetProperty.SetValue(dictionary, val, new object[1] { key });
                }

                serializedValSections[key].Length = 0; // Free StringBuilder memory
            }

            serializedValSections = null;
        }

        /// <summary>
        /// Deserializes the object.  If DeserializedValue is a non-primitive type, it must implement IEcfSerializable.
        /// </summary>
        /// <param name="serializedValue">The serialized value.</param>
        private void DeserializeObject(string serializedValue, Type propertyType, IComplexSerializer serializer, ref object value)
        {
            // Null or empty text means the nested object was absent, and the caller's reference
            // becomes null without touching the serializer.
            if (string.IsNullOrEmpty(serializedValue))
            {
                value = null;
                return;
            }

            serializer.StartObjectDeserialization(value);
            try
            {
                string propertyName;
                string propertyValue;
                object dynamicParent = null;

                int pos = 0;

                // The payload is a run of named property records; each name and raw value goes to
                // the complex serializer together with this instance, with no dynamic parent.
                while (pos < serializedValue.Length)
                {
                    propertyValue = this.GetSerializedPropertyValue(serializedValue, ref pos, out propertyName);

                    serializer.DeserializeProperty(value, dynamicParent, propertyName, propertyValue, this);
                }
            }
            finally
            {
                serializer.EndObjectDeserialization(value);
            }
        }

        /// <summary>
        /// Splits the serialized array into an indexed container.
        /// </summary>
        /// <param name="serializedArray">The serialized array.</param>
        /// <returns>SortedList&lt;int, StringBuilder&gt;.</returns>
        private SortedList<int, StringBuilder> SplitSerializedArray(string serializedArray)
        {
            SortedList<int, StringBuilder> container = new SortedList<int, StringBuilder>();

            byte ctrlByte;

            // Offsets below are byte offsets into the string as re-encoded with this.Encoding.
            byte[] sArrayBytes = this.Encoding.GetBytes(serializedArray);

            // currKey starts at -1 so the first section without I_APPEND gets index 0; a section
            // with I_APPEND extends the previous index. Example: flags none, append, none give
            // indices 0, 0, 1, and the first two chunks are concatenated.
            int currKey = -1;
            int numTotalBytes;

            int pos = 0;

            while (pos < sArrayBytes.Length)
            {
                pos = pos + 2; // Skip over total length bytes.  Not used at this time.
                ctrlByte = sArrayBytes[pos++];

                if ((ctrlByte & (byte)PacketOptions.I_APPEND) != (byte)PacketOptions.I_APPEND)
                {
                    currKey++;
                }

                // The two length bytes are passed to EndianEncode in the array and then combined
                // low byte first; e.g. 0x05 0x00 after that step means a 5-byte value follows.
                this.EndianEncode(sArrayBytes, pos, NumLengthBytes - 1);
                string serializedValue = null;

                try 
	            {
                    numTotalBytes = (sArrayBytes[pos++] | sArrayBytes[pos++] << 8); // Next Two Bytes are the length of the value section
                    serializedValue = this.Encoding.GetString(sArrayBytes, pos, numTotalBytes);
                } 
                catch (IndexOutOfRangeException e)
	            {
                    // Lengths running past the end of the data surface as EcfSerializerException
                    // carrying the raw string and IList as the expected type.
                    throw new EcfSerializerException(serializedArray, typeof (IList), e);
                } 
                catch (ArgumentOutOfRangeException e)
	            {
                    throw new EcfSerializerException(serializedArray, typeof (IList), e);
	            }

                pos = pos + numTotalBytes;

                if (container.ContainsKey(currKey))
                {
                    container[currKey].Append(serializedValue);
                }
                else
                {
                    container.Add(currKey, new StringBuilder(serializedValue));
                }
            }

            return container;
        }

        /// <summary>
        /// Splits the serialized dictionary into a keyed container.
        /// </summary>
        /// <param name="serializedDictionary">The serialized dictionary.</param>
        /// <returns>Dictionary&lt;string, StringBuilder&gt;.</returns>
        private Dictionary<string, StringBuilder> SplitSerializedDictionary(string serializedDictionary)
        {
            Dictionary<string, StringBuilder> container = new Dictionary<string, StringBuilder>();

            string key;
            short totalIKeyBytesNum;

            byte[] sDictBytes = this.Encoding.GetBytes(serializedDictionary);

            long pos = 0;

            while (pos < sDictBytes.Length)
            {
#pragma warning disable IDE0059 // Unnecessary assignment of a value
                // Each entry is read as three skipped bytes, one key-length byte, the key, two
                // value-length bytes and the value itself.
                pos = pos + NumLengthBytes; // Skip over total length bytes.  Not used at this time.
#pragma warning restore IDE0059 // Unnecessary assignment of a value
                totalIKeyBytesNum = sDictBytes[pos++];
                key = this.Encoding.GetString(sDictBytes, (int)pos, (int)totalIKeyBytesNum);
                pos = pos + totalIKeyBytesNum;
                
                this.EndianEncode(sDictBytes, pos, NumLengthBytes - 1);
                int numTotalBytes = 0;
                string serializedValue = null;
                
                try 
	            {
                    numTotalBytes = (sDictBytes[pos++] | (sDictBytes[pos++]) << 8); // Next two bytes are the value length.
                    serializedValue = this.Encoding.GetString(sDictBytes, (int)pos, numTotalBytes);
                } 
                catch (IndexOutOfRangeException e)
	            {
                    throw new EcfSerializerException(serializedDictionary, typeof(IDictionary), e);
                }
                catch (ArgumentOutOfRangeException e)
	            {
                    throw new EcfSerializerException(serializedDictionary, typeof(IDictionary), e);
	            }

                pos = pos + numTotalBytes;

                // Chunks with the same key are concatenated in arrival order, so a value split
                // across frames is rebuilt as one string.
                if (container.ContainsKey(key))
                {
                    container[key].Append(serializedValue);
                }
                else
                {
                    container[key] = new StringBuilder(serializedValue);
                }
            }

            return container;
        }

        /// <summary>
        /// Generates the new property.  Note that in an array the property gets nested at write time.
        /// </summary>
        /// <param name="propertyDatastore">The property datastore.</param>
        /// <param name="parentDatastore">The parent datastore.</param>
        /// <param name="isComplex">if set to <c>true</c> [is complex].</param>
        internal void GenerateNewProperty(DataStore propertyDatastore, DataStore parentDatastore, bool isComplex)
        {
            // Shorthand with isNull false, so the header carries CurrentPropertyNumber.
            this.GenerateNewProperty(propertyDatastore, parentDatastore, isComplex, false);
        }
        
        /// <summary>
        /// Generates the new property.
        /// A new property is only made when it is being used for a complex type, dictionary, list, or array.
        /// If being used for any of those it must also;
        ///    Deserialize the name
        ///    Deserialize the id's
        ///    Serialize the value
        ///    Plenty of stuff so don't make it if you don't need to
        /// </summary>
        /// <param name="propertyDatastore">The property datastore.</param>
        /// <param name="parentDatastore">The parent datastore.</param>
        /// <param name="isComplex">if set to <c>true</c> [is complex].</param>
        /// <param name="isNull">if set to <c>true</c> [is null].</param>
        internal void GenerateNewProperty(DataStore propertyDatastore, DataStore parentDatastore, bool isComplex, bool isNull)
        {
            // Lists and arrays share one wire code: both datastores are mapped to Array before the
            // header is built.
            if (propertyDatastore == DataStore.List)
            {
                propertyDatastore = DataStore.Array;
            }

            if (parentDatastore == DataStore.List)
            {
                parentDatastore = DataStore.Array;
            }

            this._controlBytes[0] = (byte)PacketType.P_CTRL;
            // The property datastore goes in the high nibble and the parent datastore in the low
            // nibble, e.g. values 1 and 3 give 0x13; byte 2 then collects the encryption and
            // complex flags.
            this._controlBytes[1] = (byte)(((int)propertyDatastore << 4) + (int)parentDatastore);
            this._controlBytes[2] = 0;

            if (this.IsEncrypted)
            {
                this._controlBytes[2] |= (byte)PacketOptions.P_ENCRYPT;
            }

            if (isComplex)
            {
                this._controlBytes[2] |= (byte)PacketOptions.P_COMPLEX;
            }

            // Bytes 3-6 hold this property's number, or 0 when isNull is set, and bytes 7-10 the
            // parent property's number.
            if (!isNull)
            {
                this.SetPropertyNum(this._controlBytes, 3, this.SerializationState.CurrentPropertyNumber);
            }
            else
            {
                this.SetPropertyNum(this._controlBytes, 3, 0);
            }

            this.SetPropertyNum(this._controlBytes, 7, this.SerializationState.GetParentPropertyNumber());

            // Named parents (Single, Dictionary) write the header followed by the name or key;
            // array elements have no name, so only the 11 bytes are written, after a flush if they
            // would pass PacketSize.
            switch (parentDatastore)
            {
                case DataStore.Single:
                    this.GenerateNewPropertyInternal(this._controlBytes, this.SerializationState.GetPropertyName());
                    break;
                case DataStore.Array:
                    if ((this.MemoryStream.Position + NumNewPropertyControlBytes) > this.PacketSize)
                    {
                        this.FlushMemoryStream();
                    }

                    this.MemoryStream.Write(this._controlBytes, 0, NumNewPropertyControlBytes);
                    break;
                case DataStore.Dictionary:
                    this.GenerateNewPropertyInternal(this._controlBytes, this.SerializationState.GetKey());
                    break;
            }
        }

        /// <summary>
        /// Generates the new property internal.
        /// </summary>
        /// <param name="buffer">The buffer values to be written out.  The length should be equal to NumNewPropertyControlBytes.</param>
        /// <param name="name">The name.</param>
        private void GenerateNewPropertyInternal(byte[] buffer, string name)
        {
            // With a null or empty name nothing is written at all, not even the control bytes.
            if (!string.IsNullOrEmpty(name))
            {
                if (this.IsEncrypted)
                {
                    name = this.PropertyCrypto.Encrypt(name);
                }

                byte[] newPropBytes = this.Encoding.GetBytes(name);

                // Flushes first when header, length byte and name would reach PacketSize, so these
                // parts stay together in one frame.
                if (this.MemoryStream.Position + newPropBytes.Length + NumNewPropertyControlBytes + 1 >= this.PacketSize)
                {
                    this.FlushMemoryStream();
                }

                this.MemoryStream.Write(buffer, 0, NumNewPropertyControlBytes);
                // Byte 0 of the shared buffer is reused for the name length after the 11 bytes are
                // written; the byte cast keeps only the low 8 bits of longer lengths.
                buffer[0] = (byte)newPropBytes.Length;
                this.MemoryStream.Write(buffer, 0, 1);
                this.MemoryStream.Write(newPropBytes, 0, newPropBytes.Length);
            }
        }

        /// <summary>
        /// Sets the property number in the MSB with enforced Big-Endian ordering.
        /// </summary>
        /// <param name="buffer">The buffer values to be written out.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="propertyNumber">The property number.</param>
        private void SetPropertyNum(byte[] buffer, int startIndex, int propertyNumber)
        {
            const int numPropertyBytes = sizeof(int);

            // The number is split low byte first and then passed to EndianEncode over the four
            // bytes; e.g. 0x01020304 becomes 04 03 02 01 before that step.
            buffer[startIndex] = (byte)(propertyNumber & 0xFF);
            buffer[startIndex + 1] = (byte)((propertyNumber & 0xFF00) >> 8);
            buffer[startIndex + 2] = (byte)((propertyNumber & 0xFF0000) >> 16);
            buffer[startIndex + 3] = (byte)((propertyNumber & 0xFF000000L) >> 24);

            this.EndianEncode(buffer, startIndex, numPropertyBytes);
        }

        /// <summary>
        /// Writes the element to memory stream.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="valueAppend">if set to <c>true</c> append the data to the previous element value.</param>
        /// <param name="datastore">The datastore.</param>
        /// <param name="keyBytes">The key bytes when the datastore is a dictionary.</param>
        private void WriteElementToMemoryStream(byte[] value, bool valueAppend, DataStore datastore, byte[] keyBytes)
        {
            if (datastore == DataStore.List)
            {
                datastore = DataStore.Array;
            }

            // Element header: byte 0 zero, byte 1 the datastore in the high nibble, byte 2 the
            // flags, bytes 3-6 the parent property number; only these seven bytes of the buffer
            // are written.
            this._controlBytes[0] = 0;
            this._controlBytes[1] = (byte)((int)datastore << 4);
            this._controlBytes[2] = 0;

            if (valueAppend)
            {
                this._controlBytes[2] |= (byte)PacketOptions.I_APPEND;
            }

            if (this.IsEncrypted)
            {
                this._controlBytes[2] |= (byte)PacketOptions.P_ENCRYPT;
            }

            this.SetPropertyNum(this._controlBytes, 3, this.SerializationState.GetParentPropertyNumber());

            this.MemoryStream.Write(this._controlBytes, 0, 7);

            if (datastore == DataStore.Dictionary)
            {
                this.MemoryStream.WriteByte((byte)keyBytes.Length);
                this.MemoryStream.Write(keyBytes, 0, keyBytes.Length);
            }

            // The two-byte length keeps only the low 16 bits of value.Length, so a record
            // describes at most 65535 bytes.
            this._controlBytes[0] = (byte)(value.Length & 0xFF);
            this._controlBytes[1] = (byte)((value.Length & 0xFF00) >> 8);
            this.EndianEncode(this._controlBytes, 0, NumLengthBytes - 1);

            this.MemoryStream.Write(this._controlBytes, 0, NumLengthBytes - 1);
            this.MemoryStream.Write(value, 0, value.Length);
        }

        private void WriteValueToMemoryStream(byte[] value)
        {
            // Value record: bytes 0-1 zero, byte 2 the encryption flag, bytes 3-6
            // CurrentPropertyNumber and bytes 7-8 the value length, 9 bytes followed by the value.
            this._controlBytes[0] = 0;
            this._controlBytes[1] = 0;

            if (this.IsEncrypted)
            {
                this._controlBytes[2] = (byte)PacketOptions.P_ENCRYPT;
            }
            else
            {
                this._controlBytes[2] = 0;
            }

            this.SetPropertyNum(this._controlBytes, 3, this.SerializationState.CurrentPropertyNumber);

            this._controlBytes[7] = (byte)(value.Length & 0xFF);
            this._controlBytes[8] = (byte)((value.Length & 0xFF00) >> 8);
            this.EndianEncode(this._controlBytes, 7, NumLengthBytes - 1);

            this.MemoryStream.Write(this._controlBytes, 0, NumPropertyValueControlBytes);
            this.MemoryStream.Write(value, 0, value.Length);
        }

        /// <summary>
        /// Flushes the memory stream out to a storage stream.
        /// </summary>
        private void FlushMemoryStream()
        {
            // Intermediate flush: the frame is always sent and the buffer restarts at position 0.
            this.FlushMemoryStream(false);
        }

        /// <summary>
        /// Flushes the memory stream out to a storage stream.
        /// </summary>
        /// <param name="finalPacket"><c>true</c> if this is the final packet of stream and we're finished writing but want to send the data now.</param>
        private void FlushMemoryStream(bool finalPacket)
        {
            // We need to set the total length of the data being written for this packet
            int packetLength = (int)(this.MemoryStream.Position - _dataStartPos + 1);

            // The length above counts from _dataStartPos plus one; e.g. _dataStartPos 3 and
            // Position 103 give 101.
            if (finalPacket)
            {
                this._lenBytes[2] = (byte)PacketType.P_LAST;
            }
            else
            {
                this._lenBytes[2] = (byte)PacketType.P_OK;
            }

            // Cuts off bytes left over from a longer earlier frame, since the buffer is reused
            // after a send without being cleared.
            this.MemoryStream.SetLength(this.MemoryStream.Position);

            this._lenBytes[0] = (byte)(packetLength & 0x00FF);
            this._lenBytes[1] = (byte)((packetLength & 0xFF00) >> 8);
            this.EndianEncode(this._lenBytes, 0, NumLengthBytes - 1);

            // The header goes into the three reserved bytes at _lenStartPos, leaving Position just
            // after them.
            this.MemoryStream.Position = this._lenStartPos;
            this.MemoryStream.Write(this._lenBytes, 0, NumLengthBytes);

            if (finalPacket)
            {
                // A last frame is sent at once only when the buffer plus 2 would exceed
                // MaximumPacketSize; otherwise it stays buffered with Position at its end, so a
                // following InitializeSerialization appends the next frame after it.
                if (this.MemoryStream.Length + 2 > this.MaximumPacketSize)
                {
                    this.NetworkStream.Write(this.MemoryStream);
                    this.MemoryStream.Position = 0;
                }
                else
                {
                    this.MemoryStream.Position = this.MemoryStream.Length;
                }
            }
            else
            {
                // Intermediate frames are always sent, and the next frame is laid out from the
                // start of the buffer: header at 0, data at 3.
                this.NetworkStream.Write(this.MemoryStream);

                this._lenStartPos = 0;
                this._dataStartPos = NumLengthBytes;
                this.MemoryStream.Position = this._dataStartPos;
            }
        }
    }
}
