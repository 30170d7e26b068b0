/*
 * Writes and reads an object graph in a compact binary form. Most values start with a header that
 * marks them as null, as a back-reference to an object already in the stream, or as a full value
 * whose runtime type either equals the declared reference type or follows as a provider type key.
 * A full value then goes to a leaf converter, to the array routines, or to a per-type
 * BinaryObjectSerializer obtained from the SerializerProvider. On reading, objects are tied to ids
 * as they are created. A value that is not yet available is reported back to the caller as an id,
 * so the caller can register a fixup with the context.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace DorroRio.Serialization
{
    /// <summary>
    /// An instance is a pair of delegates for one type: Serialize writes an object's body after its
    /// header, and Deserialize reads that body, returning null when the object cannot be completed
    /// yet. The static members hold the shared header, array and child-object logic that those
    /// delegates call.
    /// </summary>
    internal sealed class BinaryObjectSerializer
    {
        /// <summary>
        /// One converter is shared by every SerializationInfo built in this class, for both writing
        /// and reading.
        /// </summary>
        private static readonly FormatterConverter SerializationInfoConverter = new FormatterConverter();

        /// <summary>
        /// A Type is written only as its provider key. Reading ignores the reserved id and the info
        /// and resolves the key through the provider, and ReadType throws if the key is unknown.
        /// </summary>
        internal static readonly BinaryObjectSerializer SystemTypeObjectSerializer = new BinaryObjectSerializer
            {
                Serialize = (obj, context, provider) => WriteTypeKey((Type)obj, context, provider),
                Deserialize = (id, info, context, provider) => ReadType(context, provider)
            };

        /// <summary>
        /// Writes the elements of an array whose header and lengths are already in the stream; the
        /// array routines pick the implementation from the innermost element type.
        /// </summary>
        internal delegate void ArraySerializationDelegate(
            Array array,
            ObjectGraphSerializationContext context,
            SerializerProvider provider);

        /// <summary>
        /// Fills an array that is already allocated with its final lengths, so the delegate only
        /// reads elements.
        /// </summary>
        internal delegate void ArrayDeserializationDelegate(
            Array array,
            ObjectGraphDeserializationContext context,
            SerializerProvider provider);

        /// <summary>
        /// Reads an object body for an id reserved beforehand. A null return means the object still
        /// waits on fixups, and DeserializeChildObject then reports that id as pending. info is
        /// null when the call comes from DeserializeChildObject.
        /// </summary>
        internal delegate object DeserializationDelegate(
            uint id,
            SerializationInfo info,
            ObjectGraphDeserializationContext context,
            SerializerProvider deserializerProvider);

        /// <summary>
        /// Writes an object body; WriteObjectHeader has already written the header and any type
        /// key.
        /// </summary>
        internal delegate void SerializationDelegate(
            object obj,
            ObjectGraphSerializationContext context,
            SerializerProvider serializerProvider);

        internal SerializationDelegate Serialize { get; set; }
        internal DeserializationDelegate Deserialize { get; set; }

        /// <summary>
        /// Leaf members use a one-flag header. A null value, or one equal to default(T), writes
        /// only the default header and no body, so an int member holding 0 costs just the header.
        /// Any other value gets the non-default header followed by serializeLeaf's output.
        /// </summary>
        public static void SerializeLeafMember<T>(
            T value,
            LeafConverter.LeafSerializationDelegate<T> serializeLeaf,
            ObjectGraphSerializationContext context)
        {
            if (value == null || value.Equals(default(T)))
            {
                context.WriteDefaultHeader();
            }
            else
            {
                context.WriteNonDefaultLeafHeader();
                serializeLeaf(value, context);
            }
        }

        public static T DeserializeLeafMember<T>(
            LeafConverter.LeafDeserializationDelegate<T> deserializeLeaf,
            ObjectGraphDeserializationContext context)
        {
            // A set flag means nothing else was written for this member, so default(T) is returned
            // without reading further.
            bool defaultOrNull = context.ReadHeader();
            if (defaultOrNull)
            {
                return default(T);
            }

            return deserializeLeaf(context);
        }

        /// <summary>
        /// Writes a full header against referenceType, then the lengths, then each element as a
        /// child object. A null array writes only the null header, and an array already written
        /// writes only a back-reference.
        /// </summary>
        public static void SerializeArrayOfNonLeaves(
            Type referenceType,
            Array array,
            ObjectGraphSerializationContext context,
            SerializerProvider provider)
        {
            WriteArray(referenceType, array, WriteElementsOfArrayOfObjects, context, provider);
        }

        private static void WriteElementsOfArrayOfObjects(
            Array array,
            ObjectGraphSerializationContext context,
            SerializerProvider provider)
        {
            // The runtime element type serves as the reference type for every element, so elements
            // of exactly that type carry no type key and subtypes do. foreach walks a
            // multi-dimensional array with the last index fastest, the same order
            // ReadElementsOfArrayOfNonLeaves rebuilds with IncrementIndices.
            Type finalElementType = array.GetType().GetElementType();
            foreach (var value in array)
            {
                SerializeChildObject(value, finalElementType, context, provider);
            }
        }

        /// <summary>
        /// Same layout as SerializeArrayOfNonLeaves, except that a leaf converter routine writes
        /// the elements instead of each one being a child object.
        /// </summary>
        public static void SerializeArrayOfLeaves<T>(
            Type referenceType,
            Array array,
            LeafConverter.ArrayOfLeafSerializationDelegate<T> serializeArrayElements,
            ObjectGraphSerializationContext context,
            SerializerProvider provider)
        {
            var serializeElements = new ArraySerializationDelegate(serializeArrayElements);
            WriteArray(referenceType, array, serializeElements, context, provider);
        }

        /// <summary>
        /// SerializeChildObject calls this after it has written the header for a value whose
        /// runtime type is an array, so only the body follows here.
        /// </summary>
        private static void SerializeBoxedArray(
            Type arrayType,
            Array array,
            ObjectGraphSerializationContext context,
            SerializerProvider provider)
        {
            // This is the type of the deepest array
            Type finalElementType = GetFinalElementType(arrayType);
            // The element writer comes from the innermost element type. For an int[][], one leaf
            // writer handles every innermost int[] while WriteArrayBody recurses through the outer
            // level.
            ArraySerializationDelegate serializeBoxed = GetArraySerializationDelegate(finalElementType);

            WriteArrayBody(array, arrayType, serializeBoxed, context, provider);
        }

        private static ArraySerializationDelegate GetArraySerializationDelegate(Type finalElementType)
        {
            LeafType leafType = LeafConverter.GetLeafTypeForType(finalElementType);
            ArraySerializationDelegate serializeBoxed;
            if (leafType == LeafType.None)
            {
                // The final element type is not a leaf, so we're good to go with a custom type we understand.
                serializeBoxed = WriteElementsOfArrayOfObjects;
            }
            else
            {
                // If we have an array of leaves, the type might not be supported by the framework, and so we need
                // to delegate to a leaf serializer.
                serializeBoxed = LeafConverter.GetBoxedArrayOfLeavesSerializer(leafType);
            }
            return serializeBoxed;
        }

        /// <summary>
        /// Writes a one-dimensional array as its length followed by its elements, with no object
        /// header and no id. It therefore cannot be null or shared, and ReadArrayNoHeader must read
        /// it back at the same point in the stream.
        /// </summary>
        public static void WriteArrayNoHeader<T>(
            T[] array,
            ObjectGraphSerializationContext context,
            SerializerProvider provider)
        {
            NumberEncoder.WriteUnsignedVar(context.BodyStream, array.Length);
            ArraySerializationDelegate serializeBoxed = GetArraySerializationDelegate(typeof(T));
            serializeBoxed(array, context, provider);
        }

        private static void WriteArray(
            Type referenceType,
            Array array,
            ArraySerializationDelegate serializeArray,
            ObjectGraphSerializationContext context,
            SerializerProvider provider)
        {
            // For a null array the type is null. WriteObjectHeader then writes the null header and
            // returns false before the type is used.
            Type type = array == null ? null : array.GetType();

            // False means a null or back-reference header was written and no body follows.
            bool objectHeaderWasWritten = WriteObjectHeader(array, type, referenceType, context, provider);
            if (!objectHeaderWasWritten)
            {
                return;
            }

            WriteArrayBody(array, type, serializeArray, context, provider);
        }

        /// <summary>
        /// Writes one length per dimension, then either recurses into sub-arrays, each with its own
        /// header, or hands the elements to serializeArray. Example: a new int[2,3] writes 2 and 3,
        /// then six ints.
        /// </summary>
        private static void WriteArrayBody(
            Array array,
            Type arrayType,
            ArraySerializationDelegate serializeArray,
            ObjectGraphSerializationContext context,
            SerializerProvider provider)
        {
            int arrayRank = array.Rank;
            for (
                int i = 0;
                i < arrayRank;
                i++)
            {
                // write length of the array in this rank
                NumberEncoder.WriteUnsignedVar(context.BodyStream, array.GetLength(i));
            }

            // The choice comes from the array type, not from the elements, just as ReadArrayBody
            // decides from the type it reads.
            Type elementType = arrayType.GetElementType();
            if (elementType.IsArray)
            {
                foreach (Array subArray in array)
                {
                    // The declared element type is passed as the reference type, so a sub-array
                    // whose runtime type differs from it gets a type key.
                    WriteArray(elementType, subArray, serializeArray, context, provider);
                }
            }
            else
            {
                serializeArray(array, context, provider);
            }
        }

        /// <summary>
        /// Strips every array level: int[][,] gives int, and a type that is not an array comes back
        /// unchanged.
        /// </summary>
        internal static Type GetFinalElementType(Type type)
        {
            while (type.IsArray)
            {
                type = type.GetElementType();
            }
            return type;
        }

        /// <summary>
        /// Reads what SerializeArrayOfNonLeaves wrote. It returns null for a null header, or the
        /// earlier array for a back-reference.
        /// </summary>
        public static Array DeserializeArrayOfNonLeaves(
            Type referenceType,
            ObjectGraphDeserializationContext context,
            SerializerProvider provider)
        {
            return ReadArray(referenceType, ReadElementsOfArrayOfNonLeaves, context, provider);
        }

        /// <summary>
        /// Each element is read as a child object. A complete element is stored in its slot. A
        /// pending element leaves its slot unset and registers a fixup for that slot with the id it
        /// waits on.
        /// </summary>
        private static void ReadElementsOfArrayOfNonLeaves(
            Array array,
            ObjectGraphDeserializationContext context,
            SerializerProvider provider)
        {
            Type elementType = array.GetType().GetElementType();
            int rank = array.Rank;
            if (rank == 1)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    uint fixupId;
                    object deserializedObj;
                    bool objIsFullyDeserialized = DeserializeChildObject(elementType, context, provider, out deserializedObj, out fixupId);
                    if (objIsFullyDeserialized)
                    {
                        array.SetValue(deserializedObj, i);
                    }
                    else
                    {
                        context.RegisterFixup(array, i, fixupId);
                    }
                }
            }
            else
            {
                // indices starts at all zeros and advances after each element, last index fastest,
                // matching the writer's foreach order.
                var indices = new int[rank];

                var lengths = new int[rank];
                for (int i = 0; i < rank; i++)
                {
                    lengths[i] = array.GetLength(i);
                }

                for (long i = 0; i < array.LongLength; i++)
                {
                    uint fixupId;
                    object deserializedObj;
                    if (DeserializeChildObject(elementType, context, provider, out deserializedObj, out fixupId))
                    {
                        array.SetValue(deserializedObj, indices);
                    }
                    else
                    {
                        context.RegisterFixup(array, indices, fixupId);
                    }
                    IncrementIndices(indices, lengths);
                }
            }
        }

        /// <summary>
        /// Leaf counterpart of DeserializeArrayOfNonLeaves: populateArray fills the allocated array
        /// from the leaf encoding.
        /// </summary>
        public static Array DeserializeArrayOfLeaves<T>(
            Type referenceType,
            LeafConverter.ArrayOfLeafDeserializationDelegate<T> populateArray,
            ObjectGraphDeserializationContext context,
            SerializerProvider provider)
        {
            var populateArrayDelegate = new ArrayDeserializationDelegate(populateArray);
            return ReadArray(referenceType, populateArrayDelegate, context, provider);
        }

        /// <summary>
        /// Body-only counterpart of SerializeBoxedArray, called by DeserializeChildObject after it
        /// has read the header. As on the writing side, the element reader is chosen from the
        /// innermost element type.
        /// </summary>
        private static Array DeserializeBoxedArray(
            ObjectGraphDeserializationContext context,
            SerializerProvider provider,
            Type arrayType)
        {
            // This is the underlying type of the innermost array
            Type finalElementType = GetFinalElementType(arrayType);
            ArrayDeserializationDelegate boxedDeserializer = GetArrayDeserializationDelegate(finalElementType);

            return ReadArrayBody(arrayType, boxedDeserializer, context, provider);
        }

        /// <summary>
        /// For a given type this must pick the same kind of reader that
        /// GetArraySerializationDelegate picks as writer, or the elements are misread.
        /// </summary>
        private static ArrayDeserializationDelegate GetArrayDeserializationDelegate(Type finalElementType)
        {
            LeafType leafType = LeafConverter.GetLeafTypeForType(finalElementType);
            ArrayDeserializationDelegate boxedDeserializer;
            if (leafType == LeafType.None)
            {
                // The element type is not a leaf, so we're good to go with a custom type we understand.
                boxedDeserializer = ReadElementsOfArrayOfNonLeaves;
            }
            else
            {
                // If we have an array of leaves, the type might not be supported by the framework, and so we need
                // to delegate to a leaf deserializer.
                boxedDeserializer = LeafConverter.GetBoxedArrayOfLeavesDeserializer(leafType);
            }

            return boxedDeserializer;
        } 

        /// <summary>
        /// Reads what WriteArrayNoHeader wrote: the length, then the elements. The new array gets
        /// no id, and pending non-leaf elements register their fixups against it.
        /// </summary>
        public static T[] ReadArrayNoHeader<T>(ObjectGraphDeserializationContext context, SerializerProvider provider)
        {
            ArrayDeserializationDelegate boxedDeserializer = GetArrayDeserializationDelegate(typeof(T));

            int length = NumberEncoder.ReadNonNegativeInt(context.Source);
            var values = new T[length];
            boxedDeserializer(values, context, provider);

            return values;
        }

        private static Array ReadArray(
            Type referenceType,
            ArrayDeserializationDelegate populateArray,
            ObjectGraphDeserializationContext context,
            SerializerProvider provider)
        {
            uint fixupId;
            Type valueTypeIfDifferentFromReferenceType;
            object objFromHeader;
            // False covers two cases: a null header, which leaves objFromHeader null, and a
            // back-reference, which sets objFromHeader to the earlier object.
            bool notJustReadingHeader = ReadObjectHeader(context, provider, out fixupId, out objFromHeader, out valueTypeIfDifferentFromReferenceType);
            if (!notJustReadingHeader)
            {
                return (Array) objFromHeader;
            }

            // A type key in the stream wins over the declared reference type. For example, a
            // string[] written through an object[] reference comes back as a string[].
            Type arrayType = valueTypeIfDifferentFromReferenceType ?? referenceType;
            return ReadArrayBody(arrayType, populateArray, context, provider);
        }

        /// <summary>
        /// Allocates the array from the lengths in the stream, registers it for the next id, then
        /// fills it. The rank comes from the type, so the number of lengths read matches what
        /// WriteArrayBody wrote for that type.
        /// </summary>
        private static Array ReadArrayBody(
            Type arrayType,
            ArrayDeserializationDelegate populateArray,
            ObjectGraphDeserializationContext context,
            SerializerProvider provider)
        {
            Array array;
            Type elementType = arrayType.GetElementType();
            int rank = arrayType.GetArrayRank();

            int expectedLength = 0;
            int[] lengths = null;
            if (rank == 1)
            {
                expectedLength = NumberEncoder.ReadNonNegativeInt(context.Source);

                // This is different than Array.CreateInstance(elementType, length).  CreateInstance
                // creates a multi-dimensional array with 1 "row" of length "length".
                // We want a single-dimensional array that is the length specified by "length".
                if (elementType == typeof(string))
                {
                    array = new string[expectedLength];
                }
                else if (elementType == typeof(object))
                {
                    array = new object[expectedLength];
                }
                else if (elementType == typeof(int))
                {
                    array = new int[expectedLength];
                }
                else
                {
                    array = Array.CreateInstance(elementType, expectedLength);
                }
            }
            else
            {
                lengths = new int[rank];
                for (
                    int i = 0;
                    i < rank;
                    i++)
                {
                    lengths[i] = NumberEncoder.ReadNonNegativeInt(context.Source);
                }

                array = Array.CreateInstance(elementType, lengths);
            }

            // The array gets its id before any element is read, so an element that refers back to
            // this array can resolve it.
            context.AssociateObjectWithNextId(array);

            // Each sub-array has its own header and is read with ReadArray, so it may be null, a
            // back-reference, or a subtype carrying a type key.
            if (elementType.IsArray)
            {
                if (rank == 1)
                {
                    for (int i = 0; i < expectedLength; i++)
                    {
                        array.SetValue(ReadArray(elementType, populateArray, context, provider), i);
                    }
                }
                else
                {
                    // Sub-arrays of a multi-dimensional array are stored in the order the writer's
                    // foreach produced them, tracked by IncrementIndices.
                    var indices = new int[lengths.Length];
                    for (long i = 0; i < array.LongLength; i++)
                    {
                        array.SetValue(ReadArray(elementType, populateArray, context, provider), indices);
                        IncrementIndices(indices, lengths);
                    }
                }
            }
            else
            {
                populateArray(array, context, provider);
            }

            return array;
        }

        /// <summary>
        /// Advances a row-major index vector by one, last dimension first, and carries to the left
        /// like an odometer. With lengths {2,3}, {0,2} becomes {1,0}. From the last position {1,2}
        /// every index resets, giving {0,0}. A dimension of length 0 or 1 always resets.
        /// </summary>
        internal static void IncrementIndices(int[] current, int[] lengths)
        {
            for (int i = current.Length - 1;
                 i >= 0;
                 i--)
            {
                // Check whether we can increment current[i] (which is just 1 element away from maxing out the length of the dimension)
                if (current[i] + 1 < lengths[i])
                {
                    current[i]++;
                    break;
                }

                current[i] = 0;
            }
        }

        /// <summary>
        /// Writes the type key of info.ObjectType, which GetObjectData may have changed, then the
        /// member count, then each name followed by its value as a child object. Values are written
        /// against object, so every non-null value whose runtime type is not exactly object carries
        /// a type key.
        /// </summary>
        public static void SerializeISerializable(
            ISerializable value,
            StreamingContext streamingContext,
            ObjectGraphSerializationContext serializationContext,
            SerializerProvider provider)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            var info = new SerializationInfo(value.GetType(), SerializationInfoConverter);
            value.GetObjectData(info, streamingContext);

            NumberEncoder.WriteUnsignedVar(serializationContext.BodyStream, provider.GetKey(info.ObjectType));
            NumberEncoder.WriteUnsignedVar(serializationContext.BodyStream, info.MemberCount);
            SerializationInfoEnumerator serializationInfoEnumerator = info.GetEnumerator();
            while (serializationInfoEnumerator.MoveNext())
            {
                LeafConverter.SerializeString(serializationInfoEnumerator.Name, serializationContext);
                SerializeChildObject(serializationInfoEnumerator.Value, typeof(object), serializationContext, provider);
            }
        }

        /// <summary>
        /// Reads the SerializeISerializable layout into a new SerializationInfo. If every member
        /// value is available, the filled info is returned. Otherwise the available members stay in
        /// info, the pending names and ids are registered as one fixup for idOfObjectRepresented,
        /// and null is returned.
        /// </summary>
        public static SerializationInfo DeserializeSerializationInfo(
            uint idOfObjectRepresented,
            ObjectGraphDeserializationContext deserializationContext,
            SerializerProvider provider)
        {
            Type objectType = provider.GetType(NumberEncoder.ReadNonNegativeInt(deserializationContext.Source));
            var info = new SerializationInfo(objectType, SerializationInfoConverter);

            var fixupNames = new List<string>();
            var fixupIds = new List<uint>();

            int numberOfMembers = NumberEncoder.ReadNonNegativeInt(deserializationContext.Source);

            for (
                int i = 0;
                i < numberOfMembers;
                i++)
            {
                string memberName = LeafConverter.DeserializeString(deserializationContext);
                uint fixupId;
                object memberValue;
                if (DeserializeChildObject(typeof(object), deserializationContext, provider, out memberValue, out fixupId))
                {
                    info.AddValue(memberName, memberValue);
                }
                else
                {
                    fixupNames.Add(memberName);
                    fixupIds.Add(fixupId);
                }
            }

            if (fixupNames.Count > 0)
            {
                deserializationContext.RegisterFixup(info, fixupNames, fixupIds, idOfObjectRepresented);

                // Unless the type implements IObjectReference, an instance with no constructor run
                // is tied to the id now, so back-references to the object resolve before its
                // members arrive.
                if (!typeof(IObjectReference).IsAssignableFrom(objectType))
                {
                    object uninitializedObj = FormatterServices.GetUninitializedObject(objectType);
                    deserializationContext.AssociateObjectWithId(idOfObjectRepresented, uninitializedObj);
                }
                return null;
            }

            return info;
        }

        /// <summary>
        /// Copies each entry into the public or non-public instance field of the same name that
        /// GetField finds on instanceType; no constructor runs. An entry with no matching field
        /// leaves field null, and the SetValue call then throws.
        /// </summary>
        public static void ApplySerializationInfoToInstance(object instance, Type instanceType, SerializationInfo info)
        {
            SerializationInfoEnumerator serializationInfoEnumerator = info.GetEnumerator();
            while (serializationInfoEnumerator.MoveNext())
            {
                SerializationEntry member = serializationInfoEnumerator.Current;
                FieldInfo field = instanceType.GetField(member.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
                field.SetValue(instance, member.Value);
            }
        }

        /// <summary>
        /// Writes any value under a declared reference type. The header comes first; then, chosen
        /// by runtime type, a boxed leaf, an array body, or the provider's serializer for that
        /// type. Nothing follows a null or back-reference header.
        /// </summary>
        public static void SerializeChildObject(
            object value,
            Type referenceType,
            ObjectGraphSerializationContext context,
            SerializerProvider serializerProvider)
        {
            Type valueType = value == null ? null : value.GetType();
            bool serializationNeeded = WriteObjectHeader(value, valueType, referenceType, context, serializerProvider);
            if (!serializationNeeded)
            {
                return;
            }

            // Leaf status comes from the runtime type, so an int boxed under an object reference
            // is still written as a leaf, after its type key.
            LeafType leafType = LeafConverter.GetLeafTypeForType(valueType);
            if (leafType != LeafType.None)
            {
                LeafConverter.SerializeBoxedLeaf(value, leafType, context);
            }
            else if (valueType.IsArray)
            {
                SerializeBoxedArray(valueType, (Array) value, context, serializerProvider);
            }
            else
            {
                BinaryObjectSerializer serializer = serializerProvider.GetSerializer(valueType);
                serializer.Serialize(value, context, serializerProvider);
            }
        }

        /// <summary>
        /// Returns true when deserializedObject holds the final value, which is null for a null
        /// header. Returns false when the value is not available yet. idRequired then holds the id
        /// to register a fixup against: either the back-referenced id, or the id reserved for an
        /// object whose deserializer returned null.
        /// </summary>
        public static bool DeserializeChildObject(
            Type referenceType,
            ObjectGraphDeserializationContext context,
            SerializerProvider serializerProvider,
            out object deserializedObject,
            out uint idRequired)
        {
            Type valueTypeIfDifferentFromReferenceType;
            if
                (ReadObjectHeader(context, serializerProvider, out idRequired, out deserializedObject, out valueTypeIfDifferentFromReferenceType))
            {
                // With no type key in the stream, the caller's referenceType is taken as the exact
                // type the writer saw, so reading with a different reference type misreads the
                // body.
                Type actualType = valueTypeIfDifferentFromReferenceType ?? referenceType;
                LeafType leafType = LeafConverter.GetLeafTypeForType(actualType);
                if (leafType != LeafType.None)
                {
                    deserializedObject = LeafConverter.DeserializeBoxedLeaf(leafType, context);
                    // A leaf is tied to its id only after its bytes are read; it holds no
                    // references, so nothing inside it can need the id earlier.
                    context.AssociateObjectWithNextId(deserializedObject);
                }
                else if (actualType.IsArray)
                {
                    deserializedObject = DeserializeBoxedArray(context, serializerProvider, actualType);
                }
                else
                {
                    // The id is reserved before the body is read, so the deserializer can tie a
                    // placeholder to it and a null result can be reported as pending under it.
                    uint idOfObjectToBeDeserialized = context.ReserveId();
                    BinaryObjectSerializer deserializer = serializerProvider.GetSerializer(actualType);
                    deserializedObject = deserializer.Deserialize(idOfObjectToBeDeserialized, null, context, serializerProvider);
                    if (deserializedObject == null)
                    {
                        idRequired = idOfObjectToBeDeserialized;
                    }
                    else
                    {
                        context.AssociateObjectWithId(idOfObjectToBeDeserialized, deserializedObject);
                    }
                }
            }

            // An id of 0 is treated as nothing pending; object ids start at 1.
            return idRequired == 0;
        }

        /// <summary>
        /// Type keys are written as unsigned variable-length integers, which ReadType reads back.
        /// </summary>
        private static void WriteTypeKey(Type type, ObjectGraphSerializationContext context, SerializerProvider provider)
        {
            int key = provider.GetKey(type);
            NumberEncoder.WriteUnsignedVar(context.BodyStream, key);
        }

        /// <summary>
        /// Throws SerializationException when the provider has no type for the key, instead of
        /// returning null.
        /// </summary>
        private static Type ReadType(ObjectGraphDeserializationContext context, SerializerProvider provider)
        {
            int typeKey = NumberEncoder.ReadNonNegativeInt(context.Source);
            Type type = provider.GetType(typeKey);
            if (type == null)
            {
                throw new SerializationException(string.Format("The key {0} could not be found in the TypeMap. Submit QAN to Hyperspace", typeKey));
            }

            return type;
        }

        /// <summary>
        /// Returns true only when a full body must follow. A null object writes the default header.
        /// An object already recorded writes a back-reference header and its id. Otherwise the
        /// header says whether objType equals referenceType, and if not, the type key follows.
        /// </summary>
        private static bool WriteObjectHeader(object obj, Type objType, Type referenceType, ObjectGraphSerializationContext context, SerializerProvider provider)
        {
            if (obj == null)
            {
                context.WriteDefaultHeader();
                return false;
            }

            bool objectAppearsInStreamButIdNeeded;
            // AddObject records the object and returns its id. When its out flag is false, the
            // object is treated as already in the stream and only its id is written.
            uint objectId = context.AddObject(obj, out objectAppearsInStreamButIdNeeded);
            if (!objectAppearsInStreamButIdNeeded)
            {
                context.WritePreviouslySerializedHeader();
                NumberEncoder.WriteUnsignedVar(context.BodyStream, objectId);
                return false;
            }

            // Only an exact match skips the type key: a derived type, or an int boxed under
            // object, takes the type-key path.
            if (referenceType == objType)
            {
                context.WriteValueTypeIsVariableTypeHeader();
            }
            else
            {
                context.WriteValueTypeAssignableToVariableTypeHeader();
                WriteTypeKey(objType, context, provider);
            }

            return true;
        }

        /// <summary>
        /// Reads up to three flags in turn: null, same type as the reference type, and type key
        /// follows. If all three are false, an object id follows. Returns true only when a body
        /// must be read. For a back-reference whose object is not available yet, idRequired gets
        /// that id and objFromHeader stays null.
        /// </summary>
        private static bool ReadObjectHeader(
            ObjectGraphDeserializationContext context,
            SerializerProvider provider,
            out uint idRequired,
            out object objFromHeader,
            out Type valueTypeIfDifferentFromReferenceType)
        {
            // Outputs start empty so every early return leaves them consistent; an idRequired of 0
            // means nothing is pending.
            idRequired = default;
            valueTypeIfDifferentFromReferenceType = null;
            objFromHeader = null;

            bool defaultOrNull = context.ReadHeader();
            if (defaultOrNull)
            {
                return false;
            }

            bool fullySerializedValueTypeSameAsReferenceType = context.ReadHeader();
            if (fullySerializedValueTypeSameAsReferenceType)
            {
                return true;
            }

            bool fullySerializedValueTypeAssignableToReferenceType = context.ReadHeader();
            if (fullySerializedValueTypeAssignableToReferenceType)
            {
                Type valueType = ReadType(context, provider);
                valueTypeIfDifferentFromReferenceType = valueType;
                return true;
            }

            uint objId = NumberEncoder.ReadUnsignedInt(context.Source);
            objFromHeader = context.GetObject(objId);
            if (objFromHeader == null)
            {
                idRequired = objId;
            }

            return false;
        }
    }
}
