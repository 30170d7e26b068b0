namespace DorroRio.Communication.Serialization
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using DorroRio.Communication.Properties;
    using DorroRio.Serialization;

    /// <summary>
    /// Keeps track of the arguments needed to deserialize an object at
    /// a particular point in the ECF stream. Used in conjunction with
    /// a stack to parse a full ECF stream (i.e., an object graph stream).
    /// </summary>
    internal sealed class DeserializationObject : DeserializationProperty
    {
        /// <summary>
        /// Method to set the object at deserialization time.
        /// </summary>
        private MethodInfo _setDeserializedObjectMethod;

        /// <summary>
        /// The Type of the surrogate object.
        /// </summary>
        private Type _surrogateType;

        /// <summary>
        /// The value of the property that is using this serialization surrogate.
        /// </summary>
        private object _propertyValueForSurrogate;

        /// <summary>
        /// Whether or not objects have been created yet.
        /// </summary>
        private bool _areObjectsSet;

        /// <summary>
        /// Gets the value of the object being deserialized.
        /// </summary>
        public object PropertyValue { get; set; }

        /// <summary>
        /// Gets the dictionary of deserialized object properties keyed
        /// by their property names instead of their serialized IDs.
        /// </summary>
        public Dictionary<string, int> ObjectPropertyNameToId { get; private set; }

        /// <summary>
        /// Gets where this object's properties should be read from/written to (during
        /// serialization or deserialization).
        /// </summary>
        public DataStore DataStore { get; private set; }

        /// <summary>
        /// Gets the Type information of the object being deserialized.
        /// </summary>
        public SerializableTypeInfo TypeInfo { get; private set; }

        /// <summary>
        /// Gets the object builder to use when deserializing the properties of
        /// this object. This will be null if this deserialization object isn't
        /// the top level object getting deserialized.
        /// </summary>
        public IObjectBuilder Builder { get; private set; }

        /// <summary>
        /// Gets the helper object that is used to track information about the deserialization of elements in a
        /// collection that is being deserialized using this deserialization object.  This object will
        /// be null if this deserialization object is not being used to deserialize a collection.
        /// </summary>
        public CollectionInformation CollectionInfo { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the object that was created to deserialize into was
        /// created new or if it came from a cache.
        /// </summary>
        public bool NewCreatedObject { get; set; }

        /// <summary>
        /// Initializes a new instance of this serialization object. Used for the outermost (i.e.,
        /// the object being deserialized).
        /// </summary>
        /// <param name="propertyValue">Object to be deserialized.</param>
        /// <param name="createdNew">Whether or not the object has just been created and does not have a value.</param>
        /// <param name="dataType">The data type of the object to be serialized.</param>
        public DeserializationObject(object propertyValue, bool createdNew, Type dataType)
        {
            // This top-level constructor always uses the Single store and a builder, even when the
            // type is a list or dictionary.
            ObjectPropertyNameToId = new Dictionary<string, int>();

            PropertyValue = propertyValue;
            DataStore = DataStore.Single;
            DataType = dataType;

            Type objectType = dataType;
            // For a surrogate-marked type, the type info and builder come from the surrogate type,
            // while instances are still created from the declared type.
            Type surrogateType = GetSurrogateType(dataType, out MethodInfo setDeserializedObjectMethod);
            if (surrogateType != null)
            {
                objectType = surrogateType;
                _surrogateType = surrogateType;
                _setDeserializedObjectMethod = setDeserializedObjectMethod;
            }

            TypeInfo = SerializableTypeInfo.GetTypeInfo(objectType);
            Builder = SerializerRegistry.GetObjectBuilder(objectType);
            // Objects are created eagerly here; the property constructor below leaves a
            // Single-store object to be created on the first InitializeProperty.
            CreateObjects();
            StartDeserialization(createdNew);
        }

        /// <summary>
        /// Initializes a new instance of the serialization object (used for deserializing properties
        /// of an object).
        /// </summary>
        /// <param name="propertyValue">Value of the property being serialized.</param>
        /// <param name="property">Property (i.e., top-level) object that has arguments this object
        /// is to use to deserialize itself.</param>
        public DeserializationObject(object propertyValue, DeserializationProperty property)
            : base(property)
        {
            ObjectPropertyNameToId = new Dictionary<string, int>();
            PropertyValue = propertyValue;
            Type objectType = DataType;
            Type elementType = null;
            // Arrays get no TypeInfo or builder and no object is created here; the caller builds
            // the array once all elements have been read.
            if (objectType.IsArray)
            {
                DataStore = DataStore.Array;
                elementType = objectType.GetElementType();

                // Track information about this collection.
                CollectionInfo = new CollectionInformation(elementType, DataStore.Array);

                // We cannot create the array now since we won't have the values to put into the array until
                // after we have read all of the contents. Also, there isn't a good way to be able to add or
                // remove elements later since arrays are fixed size and we don't know the size of the array
                // until after we have read all of the elements.
                return;
            }

            // Surrogate lookup is skipped for tables already marked by the parent.
            if (!IsTable)
            {
                Type surrogateType = GetSurrogateType(objectType, out MethodInfo setDeserializedObjectMethod);
                if (surrogateType != null)
                {
                    _surrogateType = surrogateType;
                    _setDeserializedObjectMethod = setDeserializedObjectMethod;
                    objectType = surrogateType;
                }
            }

            TypeInfo = SerializableTypeInfo.GetTypeInfo(objectType);
            // Lists and dictionaries are checked before IDataTable, so a table that also
            // implements IList is handled as a list.
            if (typeof(IList).IsAssignableFrom(objectType))
            {
                DataStore = DataStore.List;

                // We can create the object now since it is possible to clear/add to an existing list.
                // Find the generic argument for the IList type.
                foreach (Type type in objectType.GetInterfaces())
                {
                    if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IList<>))
                    {
                        elementType = type.GetGenericArguments()[0];
                        break;
                    }
                }

                // A list must implement IList<T> so the element type is known; a non-generic IList
                // alone is rejected.
                if (elementType == null)
                {
                    throw new EcfSerializerException(string.Format(Resources.EcfSerializer_ImplementsNonGenericIList, objectType));
                }

                // Track information about this collection.
                CollectionInfo = new CollectionInformation(elementType, DataStore.List);

                // An existing list is cleared and reused, so items already in the property are
                // replaced, not merged.
                if (propertyValue is IList list)
                {
                    list.Clear();
                }

                // Since we know this is a collection in the stream, we need to signify that our objects are created.
                bool createdNew = CreateObjects();
                StartDeserialization(createdNew);
            }
            else if (typeof(IDictionary).IsAssignableFrom(objectType))
            {
                DataStore = DataStore.Dictionary;

                // We can create the object now since it is possible to clear/add to an existing dictionary.
                // Find the generic argument for the IDictionary type.
                foreach (Type type in objectType.GetInterfaces())
                {
                    if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IDictionary<,>))
                    {
                        // For dictionaries the element type is the value type; if no generic
                        // IDictionary<,> is found it stays null and CollectionInformation will
                        // throw on it.
                        elementType = type.GetGenericArguments()[1];
                        break;
                    }
                }

                // Track information about this collection.
                CollectionInfo = new CollectionInformation(elementType, DataStore.Dictionary);

                if (propertyValue is IDictionary dictionary)
                {
                    dictionary.Clear();
                }

                // Since we know this is a collection in the stream, we need to signify that our objects are created.
                bool createdNew = CreateObjects();
                StartDeserialization(createdNew);
            }
            else if (typeof(DorroRio.DataTable.IDataTable).IsAssignableFrom(objectType))
            {
                // We are actually dealing with a table, switch the data store.
                IsTable = true;
                // A table gets no builder or TypeInfo-based start; DataTableSerializer fills it
                // later.
                DataStore = DataStore.Table;
            }
            else
            {
                // Regular object that we can send to a builder.
                Builder = SerializerRegistry.GetObjectBuilder(objectType);
                DataStore = DataStore.Single;
            }
        }

        /// <summary>
        /// Create instances of the objects for this DeserializationObject.
        /// </summary>
        /// <returns>True if the object was created as opposed to being an object from a property.</returns>
        private bool CreateObjects()
        {
            // NewCreatedObject stays false when the property already held an instance, and
            // SetProperty then skips reassigning it.
            NewCreatedObject = false;

            if (PropertyValue == null)
            {
                // Create an instance of the object.
                PropertyValue = Activator.CreateInstance(DataType, true);
                NewCreatedObject = true;
            }

            // The real object is kept aside and the surrogate becomes PropertyValue, so properties
            // from the stream go into the surrogate.
            if (_surrogateType != null)
            {
                // Set the top-level object to be the surrogate object.
                _propertyValueForSurrogate = PropertyValue;
                PropertyValue = Activator.CreateInstance(_surrogateType, true);
            }

            _areObjectsSet = true;

            return NewCreatedObject;
        }

        /// <summary>
        /// Start the deserialization of an object by calling the relevant methods on it and on the builder.
        /// </summary>
        /// <param name="createdNew">True if the object was created new, false otherwise.</param>
        private void StartDeserialization(bool createdNew)
        {
            if (PropertyValue is IEcfSerializable serializable)
            {
                serializable.BeforeDeserialize(createdNew);
            }

            // Only the Single store has a builder; lists and dictionaries get BeforeDeserialize
            // but no builder calls.
            if (DataStore == DataStore.Single)
            {
                Builder.StartObjectDeserialization(PropertyValue, TypeInfo);
            }
        }

        /// <summary>
        /// End the deserialization of an object by calling the relevant methods on it and on the builder.
        /// </summary>
        public void EndDeserialization()
        {
            // Arrays and tables skip BeforeDeserialize and AfterDeserialize, so those callbacks
            // are never run for them.
            if (DataStore == DataStore.Array || DataStore == DataStore.Table)
            {
                // We don't have anything to call for either of these objects.
                return;
            }

            if (PropertyValue != null)
            {
                if (DataStore == DataStore.Single)
                {
                    Builder.EndObjectDeserialization(PropertyValue, TypeInfo);
                }

                if (PropertyValue is IEcfSerializable serializable)
                {
                    serializable.AfterDeserialize();
                }
            }

            // The surrogate is finished before it is handed over, and PropertyValue then goes back
            // to the real object for the parent to assign.
            if (_setDeserializedObjectMethod != null)
            {
                // Hand the deserialized surrogate to the original object.
                object surrogateObject = _propertyValueForSurrogate;
                _setDeserializedObjectMethod.Invoke(surrogateObject, new object[] { PropertyValue });
                PropertyValue = surrogateObject;
            }
        }

        /// <summary>
        /// Initializes the (sub-)property on the object being deserialized.
        /// </summary>
        /// <param name="propertyName">Name of the property being set.</param>
        /// <param name="propertyValue">The value of the property after calling this method.</param>
        /// <param name="context">Additional information provided on the request.</param>
        /// <returns>Data type of the property to setup.</returns>
        public Type InitializeProperty(string propertyName, out object propertyValue, Dictionary<string, object> context)
        {
            // A Single-store object created through the property constructor is only created when
            // its first property arrives.
            if (!_areObjectsSet)
            {
                bool createdNew = CreateObjects();
                StartDeserialization(createdNew);
            }

            return Builder.InitializeProperty(PropertyValue, TypeInfo, propertyName, out propertyValue, context);
        }

        /// <summary>
        /// Resets a property to the default value before its
        /// value is to be deserialized and set.
        /// </summary>
        /// <param name="propertyName">Name of the property being reset.</param>
        public void ResetProperty(string propertyName)
        {
            Builder.ResetProperty(PropertyValue, TypeInfo, propertyName);
        }

        /// <summary>
        /// Gets the surrogate type, if there is one, for this object type.
        /// </summary>
        /// <param name="objectType">The object type to look for a surrogate Type for.</param>
        /// <param name="setDeserializedObjectMethod">The method to set the deserialized object on the surrogate.</param>
        /// <returns>Null if no surrogate exists, the Type of the surrogate otherwise.</returns>
        private static Type GetSurrogateType(Type objectType, out MethodInfo setDeserializedObjectMethod)
        {
            if (!typeof(IEcfSerializationSurrogateMarker).IsAssignableFrom(objectType))
            {
                setDeserializedObjectMethod = null;
                return null;
            }

            // Find the surrogate type.
            foreach (Type i in objectType.GetInterfaces())
            {
                if (typeof(IEcfSerializationSurrogateMarker).IsAssignableFrom(i))
                {
                    InterfaceMapping map = objectType.GetInterfaceMap(i);
                    // The surrogate marker interface is expected to have exactly two methods, one
                    // of them SetDeserializedObject.
                    if (map.InterfaceMethods.Length != 2)
                    {
                        throw new InvalidOperationException(string.Format(Resources.EcfSerializer_SerializationSurrogateMarkerImplemented, objectType));
                    }

                    Type[] genericArgs = i.GetGenericArguments();
                    // The surrogate type is the only generic argument, or the second one when
                    // there are two.
                    Type surrogateType = genericArgs.Length == 1 ? genericArgs[0] : genericArgs[1];

                    // Find the method to call to set up the deserialization.
                    for (int j = 0; j < 2; j++)
                    {
                        MethodInfo methodInfo = map.InterfaceMethods[j];
                        if (methodInfo.Name == "SetDeserializedObject")
                        {
                            setDeserializedObjectMethod = map.TargetMethods[j];
                            return surrogateType;
                        }
                    }
                }
            }

            // This is reached when the type is marked but no matching interface exposes
            // SetDeserializedObject.
            throw new InvalidOperationException(string.Format(Resources.EcfSerializer_UnknownSerializationSurrogateError, objectType));
        }

        /// <summary>
        /// Returns the property ID linked to the provided string name.
        /// </summary>
        /// <param name="propertyName">Name of the object property.</param>
        /// <returns>The property ID for the matching name, if there was one.</returns>
        public int? GetPropertyIdFromName(string propertyName)
        {
            return ObjectPropertyNameToId.TryGetValue(propertyName, out int id) ? (int?)id : null;
        }

        /// <summary>
        /// Sets the a property to the provided value.
        /// </summary>
        /// <param name="propertyValue">Value to set to the property.</param>
        public override void SetProperty(object propertyValue)
        {
            // A reused existing instance was changed in place, so writing it back to the parent is
            // skipped.
            if (ShouldUseNewReference())
            {
                base.SetProperty(propertyValue);
            }
        }

        private bool ShouldUseNewReference()
        {
            // If NewCreatedObject is false, it means that the assignment went to a property
            // and not to a clear object that needs to be reassigned. Finally, the Array check
            // handles the case where we are dealing with an array (which can't be modified in
            // place since they are a fixed size).
            return NewCreatedObject || DataStore == DataStore.Array;
        }

        /// <summary>
        /// Keeps track of information about the processing of serializing an out-of-stream-order
        /// collection (e.g., a List&lt;IBase&gt; would require this information).
        /// </summary>
        internal class CollectionInformation
        {
            /// <summary>
            /// Gets the element type of the collection being serialized.
            /// </summary>
            public Type ElementType { get; private set; }

            /// <summary>
            /// Gets the element underlying type of the collection being serialized. This is necessary because the
            /// element type might be an enum type, in which case the element underlying type is some sort of
            /// integer type.
            /// </summary>
            public Type ElementUnderlyingType { get; private set; }

            /// <summary>
            /// Gets whether or not the element type for this collection is primitive. Primitive is defined below.
            /// All instances of these Types must be serialized immediately in-stream such that they
            /// don't have to be added to the outstanding objects list. Must be one of: Boolean, Byte,
            /// Int16, Int32, Int64, Single, Double, Decimal, DateTime, Char, String, DBNull, or
            /// IId (by immediately, we mean placing the serialized value in the same top-level ECF
            /// as the collection).
            /// </summary>
            public bool IsElementTypePrimitive { get; private set; }

            /// <summary>
            /// Gets the temporary collection to keep track of information relevant to serializing
            /// the collection. Used to keep in mind the pending objects that we still need to
            /// write and read post-deserialization.
            /// </summary>
            public List<int> CollectionContents { get; private set; }

            /// <summary>
            /// Initializes a new instance of the <see cref="CollectionInformation"/> class.
            /// </summary>
            /// <param name="elementType">The element type of the collection being serialized.</param>
            /// <param name="dataStore">The collection type of the collection being serialized.</param>
            public CollectionInformation(Type elementType, DataStore dataStore)
            {
                // Figure out the element underlying type and whether or not the element is primitive.
                Type elementUnderlyingType = elementType;
                // Enum elements also record their underlying integer type; primitive status is
                // judged on the enum type itself, which is a value type.
                if (elementType.IsEnum)
                {
                    elementUnderlyingType = Enum.GetUnderlyingType(elementType);
                }

                ElementType = elementType;
                ElementUnderlyingType = elementUnderlyingType;
                IsElementTypePrimitive = IsDataTypePrimitive(elementType);

                // Only non-primitive elements in lists and arrays get a list of pending ids; for
                // dictionaries and primitive elements it stays null.
                if (dataStore != DataStore.Dictionary && !IsElementTypePrimitive)
                {
                    CollectionContents = new List<int>();
                }
            }
        }
    }
}
