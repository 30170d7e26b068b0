/*
 * Writes and reads an object graph in a compact binary form. Each non-leaf value starts with a
 * header: null/default, a back-reference id, "same type as declared", or a type key for a
 * different runtime type. A body follows, produced by a leaf converter, by the array routines, or
 * by a per-type BinaryObjectSerializer that the SerializerProvider hands out. Arrays are written
 * as an optional descriptor (final element type key, nesting depth, rank per level), then one
 * length per dimension, then the elements, and nested arrays recurse through the same header
 * logic. Reading must consume the stream in exactly the order writing produced it and must assign
 * ids in the same sequence the writer registered objects, because back-references are plain ids. A
 * value that refers to an object still under construction is reported through a non-zero required
 * id, and the caller registers a fixup instead of storing the value.
 */
namespace DorroRio.Serialization
{
    using System;
    using System.Runtime.Serialization;
    using System.Collections.Generic;

    /// <summary>
    /// Instances carry one type's body writer and reader delegates, which are set after
    /// construction; the static members handle headers, arrays, leaves and child objects around
    /// those bodies.
    /// </summary>
    internal sealed class BinaryObjectSerializer
    {
        /// <summary>
        /// Writes only the body; the header has already been written by WriteObjectHeader before
        /// this is invoked.
        /// </summary>
        internal SerializationDelegate Serialize { get; set; }
        /// <summary>
        /// Receives the id already reserved for the object (SerializationInfo is passed as null
        /// from DeserializeChildObject); a null return means the object is unfinished, and its id
        /// becomes the one a fixup waits on.
        /// </summary>
        internal DeserializationDelegate Deserialize { get; set; }

        internal delegate void ArrayDeserializationDelegate(Array array, ObjectGraphDeserializationContext context, SerializerProvider provider);
        internal delegate void SerializationDelegate(object obj, ObjectGraphSerializationContext context, SerializerProvider serializerProvider);
        internal delegate void ArraySerializationDelegate(Array array, ObjectGraphSerializationContext context, SerializerProvider provider);
        internal delegate object DeserializationDelegate(uint id, SerializationInfo info, ObjectGraphDeserializationContext context, SerializerProvider deserializerProvider);

        /// <summary>
        /// Null and default(T) share one Default header with no payload: an int 0 costs only the
        /// header, while 5 writes NonDefaultValue followed by the leaf payload. No object id is
        /// assigned here, unlike boxed leaves in SerializeChildObject.
        /// </summary>
        public static void SerializeLeafMember<T>(T value, LeafConverter.LeafSerializationDelegate<T> serializeLeaf, ObjectGraphSerializationContext context)
        {
            if (value != null && !value.Equals(default(T)))
            {
                context.WriteHeader(HeaderState.NonDefaultValue);
                serializeLeaf(value , context);
            }
            else
            {
                context.WriteHeader(HeaderState.Default);
            }
        }

        public static T DeserializeLeafMember<T>(LeafConverter.LeafDeserializationDelegate<T> deserializeLeaf, ObjectGraphDeserializationContext context)
        {
            // A Default header means no payload was written, so default(T) is returned without
            // reading further; any other header is followed by the leaf payload.
            var header = context.ReadLeafHeader();

            if (header == HeaderState.Default)
            {
                return default(T);
            }

            return deserializeLeaf(context);
        }

        /// <summary>
        /// Entry point for an array-typed member whose elements are not leaves; referenceType is
        /// the declared array type, so a runtime array of exactly that type is written without a
        /// descriptor.
        /// </summary>
        public static void SerializeArrayOfNonLeaves(Type referenceType, Array array, ObjectGraphSerializationContext context, SerializerProvider provider)
        {
            WriteOutermostArray(referenceType, array, WriteElementsOfArrayOfObjects, context, provider);
        }

        /// <summary>
        /// Each element, null or nested array included, goes through the full child-object header
        /// path with the element type as reference, so elements of exactly that type omit their
        /// type key; foreach visits a multidimensional array in row-major order, which
        /// IncrementIndices reproduces when reading.
        /// </summary>
        static void WriteElementsOfArrayOfObjects(Array array, ObjectGraphSerializationContext context, SerializerProvider provider)
        {
            Type elementType = array.GetType().GetElementType();

            foreach (object obj in array)
            {
                SerializeChildObject(obj, elementType, context, provider);
            }
        }

        public static void SerializeArrayOfLeaves<T>(Type referenceType, Array array, LeafConverter.ArrayOfLeafSerializationDelegate<T> serializeArrayElements, ObjectGraphSerializationContext context, SerializerProvider provider)
        {
            // Wraps the leaf filler in ArraySerializationDelegate so the shared outer-array logic
            // can call it at the innermost level.
            var serializeArray = new ArraySerializationDelegate(serializeArrayElements);
            WriteOutermostArray(referenceType, array, serializeArray, context, provider);
        }

        /// <summary>
        /// Used for an array reached through a variable of another type; the header has already
        /// written the Array type key, so the descriptor always follows, and the element writer is
        /// chosen from the final element type.
        /// </summary>
        static void SerializeBoxedArray(Type arrayType, Array array, ObjectGraphSerializationContext context, SerializerProvider provider)
        {
            Stack<int> ranks;
            Type finalElementType = GetFinalElementType(arrayType, out ranks);

            ArraySerializationDelegate serializeArray = null;
            LeafType leafType = LeafConverter.GetLeafTypeForType(finalElementType);

            if (leafType == LeafType.NotLeaf)
            {
                serializeArray = WriteElementsOfArrayOfObjects;
            }
            else
            {
                serializeArray = LeafConverter.GetBoxedArrayOfLeavesSerializer(leafType);
            }

            // Descriptor before body, the order DeserializeBoxedArray reads them in.
            WriteArrayDescriptor(finalElementType, ranks, context, provider);
            WriteArrayBody(array, serializeArray, context, provider);
        }

        /// <summary>
        /// A null or already-written array ends after its header. Otherwise a descriptor is written
        /// only when the runtime type differs from the declared one, matching ReadOutermostArray,
        /// which reads one only when the header carried a type key.
        /// </summary>
        static void WriteOutermostArray(Type referenceType, Array array, ArraySerializationDelegate serializeArray, ObjectGraphSerializationContext context, SerializerProvider provider)
        {
            Type arrayType = (array == null) ? null : array.GetType();

            bool mustSerializeBody = WriteObjectHeader(array, arrayType, referenceType, context, provider);

            if (mustSerializeBody)
            {
                if (arrayType != referenceType)
                {
                    Stack<int> ranks;
                    Type finalElementType = GetFinalElementType(arrayType, out ranks);
                    WriteArrayDescriptor(finalElementType, ranks, context, provider);
                }

                WriteArrayBody(array, serializeArray, context, provider);
            }
        }

        // Array Descriptor := TypeKey of final element type, NestingDepth, Rank of each nesting level, ...
        static void WriteArrayDescriptor(Type finalElementType, Stack<int> ranks, ObjectGraphSerializationContext context, SerializerProvider provider)
        {
            // The key of the final element type is written, not that of the array type; the reader
            // rebuilds the array type from it plus the ranks.
            int finalElementTypeKey = provider.GetKey(finalElementType);
            NumberEncoder.WriteUnsignedVar(context.BodyStream, finalElementTypeKey);
            NumberEncoder.WriteUnsignedVar(context.BodyStream, ranks.Count);

            // The ranks come out in reverse push order: for a vector whose elements are rank-2 int
            // arrays, GetFinalElementType pushes 1 then 2, so the stream holds the int key, depth
            // 2, then 2 and 1, and ReadArrayDescriptor wraps int first as rank 2, then as a
            // vector.
            foreach (int rank in ranks)
            {
                NumberEncoder.WriteUnsignedVar(context.BodyStream, rank);
            }
        }

        // Array Body := Rank1Length, [Rank2Length], ..., SerializedElements 
        static void WriteArrayBody(Array array, ArraySerializationDelegate serializeArray, ObjectGraphSerializationContext context, SerializerProvider provider)
        {
            // One length per dimension, e.g. 2 then 3 for a 2x3 array; ReadArrayBody reads exactly
            // as many as the known type's rank, so both sides must agree on the array type before
            // this point.
            for (int rank = 0; rank < array.Rank; rank++)
            {
                NumberEncoder.WriteUnsignedVar(context.BodyStream, array.GetLength(rank));
            }

            // Jagged levels recurse one inner array at a time, each with its own header so null or
            // shared inner arrays are covered; only the innermost level hands the whole array to
            // serializeArray.
            if (array.GetType().GetElementType().IsArray)
            {
                foreach (Array innerArray in array)
                {
                    WriteInnerArray(innerArray, serializeArray, context, provider);
                }
            }
            else
            {
                serializeArray(array, context, provider);
            }
        }

        /// <summary>
        /// The inner array's own runtime type serves as reference type, so its header never carries
        /// a type key and no descriptor is written; the reader takes the type from the outer
        /// array's element type.
        /// </summary>
        static void WriteInnerArray(Array array, ArraySerializationDelegate serializeArray, ObjectGraphSerializationContext context, SerializerProvider provider)
        {
            Type arrayType = (array == null) ? null : array.GetType();

            bool mustSerializeBody = WriteObjectHeader(array, arrayType, arrayType, context, provider);

            if (mustSerializeBody)
            {
                WriteArrayBody(array, serializeArray, context, provider);
            }
        }

        /// <summary>
        /// Peels array levels from the outside in, pushing each level's rank; a non-array type
        /// yields an empty stack and is returned unchanged.
        /// </summary>
        internal static Type GetFinalElementType(Type arrayType, out Stack<int> ranks)
        {
            ranks = new Stack<int>();

            while (arrayType.IsArray)
            {
                ranks.Push(arrayType.GetArrayRank());
                arrayType = arrayType.GetElementType();
            }

            return arrayType;
        }

        public static Array DeserializeArrayOfNonLeaves(Type referenceType, ObjectGraphDeserializationContext context, SerializerProvider provider)
        {
            return ReadOutermostArray(referenceType, ReadElementsOfArrayOfNonLeaves, context, provider);
        }

        /// <summary>
        /// Each element is read as a child object; a finished one is stored at once, while one
        /// referring to an object still under construction gets a fixup keyed by its position,
        /// filled in when that id completes.
        /// </summary>
        static void ReadElementsOfArrayOfNonLeaves(Array array, ObjectGraphDeserializationContext context, SerializerProvider provider)
        {
            Type elementType = array.GetType().GetElementType();

            int rank = array.Rank;
            if (rank == 1)
            {
                for (int id = 0; id < array.Length; id++)
                {
                    uint innerId;
                    object newChildObject;
                    bool objectFinished = DeserializeChildObject(elementType, context, provider, out newChildObject, out innerId);

                    if (objectFinished)
                    {
                        array.SetValue(newChildObject, id);
                    }
                    else
                    {
                        context.RegisterFixup(array, id, innerId);
                    }
                }
            }
            else
            {
                // Multidimensional array
                int[] indices = new int[rank];
                // Lengths feed IncrementIndices, which starts from all-zero indices and steps in
                // the same row-major order in which foreach wrote the elements.
                int[] lengths = new int[rank];

                for (int r = 0; r < rank; r++)
                {
                    lengths[r] = array.GetLength(r);
                }

                // The loop runs once per element across all dimensions; the indices are advanced
                // after the element is stored or its fixup registered.
                for (long lCurrent = 0; lCurrent < array.LongLength; lCurrent++)
                {
                    uint innerId;
                    object newChildObject;
                    bool objectFinished = DeserializeChildObject(elementType, context, provider, out newChildObject, out innerId);

                    if (objectFinished)
                    {
                        array.SetValue(newChildObject, indices);
                    }
                    else
                    {
                        context.RegisterFixup(array, indices, innerId);
                    }

                    IncrementIndices(indices, lengths);
                }
            }
        }

        public static Array DeserializeArrayOfLeaves<T>(Type referenceType, LeafConverter.ArrayOfLeafDeserializationDelegate<T> populateArray, ObjectGraphDeserializationContext context, SerializerProvider provider)
        {
            // Array<T>
            var nestedArrayOfLeafDeserializer = new ArrayDeserializationDelegate(populateArray);
            return ReadOutermostArray(referenceType, nestedArrayOfLeafDeserializer, context, provider);
        }

        #region Private Static Methods
        /// <summary>
        /// Reads an array whose header carried the Array type key: the descriptor yields the full
        /// array type, and the element reader is chosen from its final element type just as
        /// SerializeBoxedArray chose the writer.
        /// </summary>
        static Array DeserializeBoxedArray(ObjectGraphDeserializationContext context, SerializerProvider provider)
        {
            Type valueType = ReadArrayDescriptor(context, provider);

            Stack<int> ranks;
            // Only the final element type is needed here; the ranks are already built into
            // valueType.
            Type finalElementType = GetFinalElementType(valueType, out ranks);

            ArrayDeserializationDelegate populateArray = null;
            LeafType leafType = LeafConverter.GetLeafTypeForType(finalElementType);

            if (leafType == LeafType.NotLeaf)
            {
                populateArray = ReadElementsOfArrayOfNonLeaves;
            }
            else
            {
                populateArray = LeafConverter.GetBoxedArrayOfLeavesDeserializer(leafType);
            }

            return ReadArrayBody(valueType, populateArray, context, provider);
        }

        // No need to return bool, since with arrays the reference stream is always correct.
        // Therefore I don't need to "reserve" an ID for future association.
        // I can associate and register fixups right away.
        static Array ReadOutermostArray(Type referenceType, ArrayDeserializationDelegate populateArray, ObjectGraphDeserializationContext context, SerializerProvider provider)
        {
            uint idRequired;
            Type valueTypeIfDifferentFromReferenceType;
            object objectFromHeader;
            bool mustDeserializeBody = ReadObjectHeader(context, provider, out idRequired, out objectFromHeader, out valueTypeIfDifferentFromReferenceType);

            // No body follows for a Default header, which yields null, or for a back-reference,
            // which yields the object already associated with that id.
            if (!mustDeserializeBody)
            {
                return (Array)objectFromHeader;
            }

            // Without a type key the declared array type is used, since the writer wrote no
            // descriptor in that case.
            Type arrayType = referenceType;

            if (valueTypeIfDifferentFromReferenceType != null)
            {
                arrayType = ReadArrayDescriptor(context, provider);
            }

            return ReadArrayBody(arrayType, populateArray, context, provider);
        }

        // This object doesn't have a RetValue field of ReadObjectHeader, so instead the deserializer
        // user will have to cast this to Array.
        static Array ReadInnerArray(Type arrayType, ArrayDeserializationDelegate populateArray, ObjectGraphDeserializationContext context, SerializerProvider provider)
        {
            uint idRequired;
            Type valueTypeIfDifferentFromReferenceType;
            object retValue;
            bool mustDeserializeBody = ReadObjectHeader(context, provider, out idRequired, out retValue, out valueTypeIfDifferentFromReferenceType);

            if (mustDeserializeBody)
            {
                // The array type comes from the parent's element type because WriteInnerArray
                // never writes a type key or a descriptor.
                return ReadArrayBody(arrayType, populateArray, context, provider);
            }

            return (Array)retValue;
        }

        // Needs to be verbose so that derserialization can map Serialize Key -> ObjectGraphDeserializationContext.Type
        static Type ReadArrayDescriptor(ObjectGraphDeserializationContext context, SerializerProvider provider)
        {
            int arrayElementTypeKey = NumberEncoder.ReadNonNegativeInt(context.Source);
            // The key resolves to the final element type, which is then wrapped once per nesting
            // level.
            Type arrayType = provider.GetType(arrayElementTypeKey);

            int rank = NumberEncoder.ReadNonNegativeInt(context.Source);

            for (int r = 0; r < rank; r++)
            {
                int length = NumberEncoder.ReadNonNegativeInt(context.Source);

                // A recorded rank of 1 uses MakeArrayType() to get a zero-based vector such as
                // int[]; MakeArrayType(1) would produce a distinct multidimensional rank-1 type
                // that does not match the arrays built with a single length.
                if (length == 1)
                {
                    arrayType = arrayType.MakeArrayType();
                }
                else
                {
                    arrayType = arrayType.MakeArrayType(length);
                }
            }

            return arrayType;
        }

        static Array ReadArrayBody(Type arrayType, ArrayDeserializationDelegate populateArray, ObjectGraphDeserializationContext context, SerializerProvider provider)
        {
            Array array;
            // Lengths are read per dimension of the known type, matching WriteArrayBody: a rank-2
            // type consumes two lengths from the stream.
            int[] lengths = new int[arrayType.GetArrayRank()];

            for (int r = 0; r < lengths.Length; r++)
            {
                lengths[r] = NumberEncoder.ReadNonNegativeInt(context.Source);
            }

            Type elementType = arrayType.GetElementType();

            // A single length uses the int overload, so the created array is a vector of the
            // expected type.
            if (lengths.Length == 1)
            {
                array = Array.CreateInstance(elementType, lengths[0]);
            }
            else
            {
                array = Array.CreateInstance(elementType, lengths);
            }

            // The id is taken before any element is read so ids follow the writer's order, where
            // AddObject ran in the header before the elements; an element that refers back to this
            // array then finds it.
            context.AssociateObjectWithNextId(array);

            // Jagged levels read each inner array with its own header and store it at once, so a
            // nested array is complete when assigned.
            if (elementType.IsArray)
            {
                // Handle 1D specially for performance
                if (array.Rank == 1)
                {
                    for (int i = 0; i < lengths[0]; i++)
                    {
                        array.SetValue(ReadInnerArray(elementType, populateArray, context, provider), i);
                    }
                }
                else
                {
                    // Multidimensional array
                    int[] indices = new int[lengths.Length];

                    for (long lCurrent = 0; lCurrent < array.LongLength; lCurrent++)
                    {
                        array.SetValue(ReadInnerArray(elementType, populateArray, context, provider), indices);
                        IncrementIndices(indices, lengths);
                    }
                }
            }
            else
            {
                // Innermost level: the element reader fills the already-created array in place.
                populateArray(array, context, provider);
            }

            return array;
        }

        /// <summary>
        /// Advances indices like an odometer, last dimension fastest: with lengths {2,3}, {0,2}
        /// becomes {1,0}, and {1,2} wraps back to {0,0}.
        /// </summary>
        internal static void IncrementIndices(int[] current, int[] lengths)
        {
            for (int d = current.Length - 1; d >= 0; d--)
            {
                if (current[d] + 1 < lengths[d])
                {
                    current[d]++;
                    return;
                }

                current[d] = 0;
            }
        }

        /// <summary>
        /// Shared converter handed to every SerializationInfo created in this class.
        /// </summary>
        private static readonly FormatterConverter SerializationInfoConverter = new FormatterConverter();

        public static void SerializeISerializable(ISerializable value, StreamingContext streamingContext, ObjectGraphSerializationContext serializationContext, SerializerProvider provider)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // The object fills a SerializationInfo; the type written next is the one it reports
            // afterwards, which GetObjectData may have changed.
            SerializationInfo serializationInfo = new SerializationInfo(value.GetType(), SerializationInfoConverter);
            value.GetObjectData(serializationInfo, streamingContext);

            NumberEncoder.WriteUnsignedVar(serializationContext.BodyStream, provider.GetKey(serializationInfo.ObjectType));
            NumberEncoder.WriteUnsignedVar(serializationContext.BodyStream, serializationInfo.MemberCount);

            SerializationInfoEnumerator enumerator = serializationInfo.GetEnumerator();

            // Each pair is its name as a string, then its value as a child object with object as
            // reference type, so every non-null value not written before carries its own type key.
            while (enumerator.MoveNext())
            {
                LeafConverter.SerializeString(enumerator.Name, serializationContext);
                SerializeChildObject(enumerator.Value, typeof(object), serializationContext, provider);
            }
        }

        /// <summary>
        /// Reads what SerializeISerializable wrote and returns the filled SerializationInfo, or
        /// null when some member still waits on an unfinished object.
        /// </summary>
        public static SerializationInfo DeserializeSerializationInfo(Type expectedType, uint idOfObjectRepresented, ObjectGraphDeserializationContext deserializationContext, SerializerProvider provider)
        {
            int actualTypeKey = NumberEncoder.ReadNonNegativeInt(deserializationContext.Source);
            Type actualType = provider.GetType(actualTypeKey);

            // For types other than IObjectReference, an uninitialized instance is associated with
            // the given id before members are read, so members that point back at this object
            // resolve to it.
            if (!typeof(IObjectReference).IsAssignableFrom(actualType))
            {
                // The written type must be assignable to the expected type, otherwise
                // TypeMismatchException is thrown.
                if (!expectedType.IsAssignableFrom(actualType))
                {
                    throw new TypeMismatchException(string.Format(
                        "An instance of the actual type, {0}, cannot be assigned to an instance of the expected type, {1}.",
                        actualType,
                        expectedType));
                }

                object uninitializedObject = FormatterServices.GetUninitializedObject(actualType);
                deserializationContext.AssociateObjectWithId(idOfObjectRepresented, uninitializedObject);
            }

            SerializationInfo retValue = new SerializationInfo(actualType, SerializationInfoConverter);

            List<string> fixupMemberNames = new List<string>();
            List<uint> fixupMemberIds = new List<uint>();

            int memberCount = NumberEncoder.ReadNonNegativeInt(deserializationContext.Source);

            for (int i = 0; i < memberCount; i++)
            {
                string key = LeafConverter.DeserializeString(deserializationContext);

                uint innerId;
                object innerObject;

                // Members whose objects are not yet complete are collected by name and id instead
                // of being added.
                bool innerObjectFinished = DeserializeChildObject(typeof(object), deserializationContext, provider, out innerObject, out innerId);

                if (innerObjectFinished)
                {
                    retValue.AddValue(key, innerObject);
                }
                else
                {
                    fixupMemberNames.Add(key);
                    fixupMemberIds.Add(innerId);
                }
            }

            // With any pending member, the fixup is registered on the context and null is
            // returned, which DeserializeChildObject treats as an unfinished object.
            if (fixupMemberNames.Count > 0)
            {
                deserializationContext.RegisterFixup(retValue, fixupMemberNames, fixupMemberIds, idOfObjectRepresented);
                return null;
            }

            return retValue;
        }
        #endregion

        #region Internal Static Methods
        /// <summary>
        /// Writes the header, then the body by kind: a boxed leaf, an array with a descriptor (the
        /// header's type key for any array is only the Array key), or the provider's per-type
        /// serializer. Boxed leaves also receive an id through AddObject, which the reader mirrors
        /// with AssociateObjectWithNextId.
        /// </summary>
        public static void SerializeChildObject(object value, Type referenceType, ObjectGraphSerializationContext context, SerializerProvider serializerProvider)
        {
            Type valueType = (value == null) ? null : value.GetType();

            bool mustSerializeBody = WriteObjectHeader(value, valueType, referenceType, context, serializerProvider);

            if (!mustSerializeBody)
            {
                return;
            }

            LeafType leafType = LeafConverter.GetLeafTypeForType(valueType);

            if (leafType != LeafType.NotLeaf)
            {
                LeafConverter.SerializeBoxedLeaf(value, leafType, context);
                return;
            }

            if (valueType.IsArray)
            {
                SerializeBoxedArray(valueType, (Array)value, context, serializerProvider);
                return;
            }

            BinaryObjectSerializer serializer = serializerProvider.GetSerializer(valueType);
            serializer.Serialize(value, context, serializerProvider);
        }

        /// <summary>
        /// Returns true when deserializedObject is final (null included, for a Default header) and
        /// false when idRequired names an object still under construction, in which case the caller
        /// registers a fixup; an idRequired of 0 means nothing is pending.
        /// </summary>
        public static bool DeserializeChildObject(Type referenceType, ObjectGraphDeserializationContext context, SerializerProvider serializerProvider, out object deserializedObject, out uint idRequired)
        {
            Type variableTypeIfDifferentFromReferenceType;

            bool mustDeserializeBody = ReadObjectHeader(context, serializerProvider, out idRequired, out deserializedObject, out variableTypeIfDifferentFromReferenceType);

            if (mustDeserializeBody)
            {
                // Without a type key in the header, the declared type is used as the runtime type.
                Type valueType = variableTypeIfDifferentFromReferenceType ?? referenceType;
                LeafType leafType = LeafConverter.GetLeafTypeForType(valueType);

                if (leafType != LeafType.NotLeaf)
                {
                    // Throws Exception when deserializedObj isn't assignable (which would only happen due to bad data).
                    deserializedObject = LeafConverter.DeserializeBoxedLeaf(leafType, context);
                    // If the exception was not thrown before this point add deserialized object to associatedObjects list for identity;
                    context.AssociateObjectWithNextId(deserializedObject);
                }
                else if (valueType == typeof(Array))
                {
                    // If the valueType is array, deserialize now rather than em-caching for fixup resolution.
                    // This ensures that arrays of arrays are "all or nothing" in the way that nested 1d arrays are.
                    deserializedObject = DeserializeBoxedArray(context, serializerProvider);
                }
                else
                {
                    // The id is reserved before the body is read so that nested objects get later
                    // ids, in the same order in which the writer assigned them.
                    uint innerId = context.ReserveId();
                    BinaryObjectSerializer serializer = serializerProvider.GetSerializer(valueType);
                    // Here again changes are made to the ObjectGraphDeserializationContext. 
                    // Args are passed by value so the original reference stream id doesn't need to be cached.
                    deserializedObject = serializer.Deserialize(innerId, null, context, serializerProvider);

                    // A null result marks the object unfinished: its reserved id becomes the
                    // required id, so the method returns false.
                    if (deserializedObject == null)
                    {
                        idRequired = innerId;
                    }
                    else
                    {
                        context.AssociateObjectWithId(innerId, deserializedObject);
                    }
                }
            }

            return (idRequired == 0);
        }
        #endregion

        #region Object / Array Header
        /// <summary>
        /// Every array type is written as the key of Array; the concrete array type travels in the
        /// descriptor that follows.
        /// </summary>
        private static void WriteTypeKey(Type type, ObjectGraphSerializationContext context, SerializerProvider provider)
        {
            int key;

            if (type.IsArray)
            {
                key = provider.GetKey(typeof(Array));
            }
            else
            {
                key = provider.GetKey(type);
            }

            NumberEncoder.WriteUnsignedVar(context.BodyStream, key);
        }

        private static Type ReadType(ObjectGraphDeserializationContext context, SerializerProvider provider)
        {
            // An unknown key throws SerializationException instead of returning null.
            int key = NumberEncoder.ReadNonNegativeInt(context.Source);
            Type retValue = provider.GetType(key);

            if (retValue == null)
            {
                throw new SerializationException(string.Format("The key {0} could not be found in the TypeMap. Submit QAN to Hyperspace", key));
            }

            return retValue;
        }

        /// <summary>
        /// Returns whether a body must follow. Null writes Default; an object already registered
        /// writes PreviouslySerialized and its id; a new object writes ValueTypeIsVariableType when
        /// its runtime type equals the declared one, otherwise ValueTypeAssignableToVariableType
        /// and a type key, e.g. a string stored in an object field.
        /// </summary>
        private static bool WriteObjectHeader(object obj, Type objType, Type referenceType, ObjectGraphSerializationContext context, SerializerProvider provider)
        {
            if (obj == null)
            {
                context.WriteHeader(HeaderState.Default);
                return false;
            }

            bool addedObject;
            uint refStreamId = context.AddObject(obj, out addedObject);

            if (!addedObject)
            {
                context.WriteHeader(HeaderState.PreviouslySerialized);
                NumberEncoder.WriteUnsignedVar(context.BodyStream, refStreamId);
                return false;
            }

            if (referenceType == objType)
            {
                context.WriteHeader(HeaderState.ValueTypeIsVariableType);
            }
            else
            {
                context.WriteHeader(HeaderState.ValueTypeAssignableToVariableType);
                WriteTypeKey(objType, context, provider);
            }

            return true;
        }

        private static bool ReadObjectHeader(ObjectGraphDeserializationContext context, SerializerProvider provider, out uint idRequired, out object objFromHeader, out Type valueTypeIfDifferentFromReferenceType)
        {
            // All outputs start cleared, so a Default header leaves a null object and no required
            // id.
            idRequired = 0;
            valueTypeIfDifferentFromReferenceType = null;
            objFromHeader = null;

            HeaderState header = context.ReadNonLeafHeader();

            switch (header)
            {
                case HeaderState.Default:
                    return false;
                case HeaderState.PreviouslySerialized:
                    // A back-reference whose object is not yet available hands its id to
                    // idRequired, so the caller sets up a fixup.
                    uint id = NumberEncoder.ReadUnsignedInt(context.Source);
                    objFromHeader = context.GetObject(id);
                    if (objFromHeader == null)
                    {
                        idRequired = id;
                    }
                    return false;
                case HeaderState.ValueTypeAssignableToVariableType:
                    valueTypeIfDifferentFromReferenceType = ReadType(context, provider);
                    return true;
                case HeaderState.ValueTypeIsVariableType:
                    return true;
                // Any other header state throws SerializationException.
                default:
                    throw new SerializationException(string.Format("Unexpected header state for an object: {0}", header));
            }
        }
        #endregion

        /// <summary>
        /// Serializer for Type values: the body is only a type key, read back through the
        /// provider's key lookup.
        /// </summary>
        internal static readonly BinaryObjectSerializer SystemTypeObjectSerializer = new BinaryObjectSerializer
        {
            Serialize = delegate(object obj, ObjectGraphSerializationContext context, SerializerProvider provider)
            {
                WriteTypeKey((Type)obj, context, provider);
            },
            Deserialize = delegate(uint id, SerializationInfo info, ObjectGraphDeserializationContext context, SerializerProvider provider)
            {
                return ReadType(context, provider);
            }
        };
    }
}
