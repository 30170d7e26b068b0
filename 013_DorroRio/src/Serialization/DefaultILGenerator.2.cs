using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorroRio.Serialization
{
    /// <summary>
    /// This IL generator builds a default implementation of serialization and deserialization to be used when
    /// deserializing an object that does not have a <see cref="SerializationConstructorAttribute"/> in its type
    /// definition. It uses the same process that <see cref="FormatterServices"/> uses in its
    /// GetSafeUninitializedObject method (most commonly used when deserializing an object with no
    /// SerializationInfo constructor) to obtain an uninitialized copy of the object and then executes an IL
    /// implementation to set the values of the object.
    /// </summary>
    internal sealed class DefaultILGenerator : SerializerILGenerator
    {
        /// <summary>
        /// These look up public methods by name once per process. If one is renamed, GetMethod
        /// returns null and emitting a call to it fails when a plan is built.
        /// </summary>
        private static readonly MethodInfo SerializeArrayOfNonLeaves = typeof(BinaryObjectSerializer).GetMethod(
                "SerializeArrayOfNonLeaves");
            private static readonly MethodInfo DeserializeArrayOfNonLeaves = typeof(BinaryObjectSerializer).GetMethod(
                "DeserializeArrayOfNonLeaves");
            private static readonly MethodInfo SerializeChildObject = typeof(BinaryObjectSerializer).GetMethod(
                "SerializeChildObject");
            private static readonly MethodInfo DeserializeChildObject = typeof(BinaryObjectSerializer).GetMethod(
                "DeserializeChildObject");
            /// <summary>
            /// The List&lt;UInt32&gt; members let the emitted IL collect the ids of child objects
            /// that are not available yet while the fields are read.
            /// </summary>
            private static readonly ConstructorInfo ListOfUintCtor = typeof(List<UInt32>).GetConstructor(Type.EmptyTypes);
            private static readonly MethodInfo AddUintToList = typeof(List<UInt32>).GetMethod("Add", new Type[] { typeof(UInt32) });
            private static readonly MethodInfo GetListOfUintCount = typeof(List<UInt32>).GetProperty("Count").GetGetMethod();
            /// <summary>
            /// The field handle list runs in parallel with the id list. Entry i in each describes
            /// the same pending field.
            /// </summary>
            private static readonly ConstructorInfo ListOfRuntimeFieldHandleCtor = typeof(List<RuntimeFieldHandle>)
                .GetConstructor(Type.EmptyTypes);
            private static readonly MethodInfo AddRuntimeFieldHandleToList = typeof(List<RuntimeFieldHandle>)
                .GetMethod("Add", new Type[] { typeof(RuntimeFieldHandle) });
            /// <summary>
            /// The parameter list must match the push order used before the call: context, object,
            /// field handles, ids, own id.
            /// </summary>
            private static readonly MethodInfo RegisterFixup = typeof(ObjectGraphDeserializationContext)
                .GetMethod("RegisterFixup", new Type[] { typeof(object), typeof(List<RuntimeFieldHandle>), typeof(List<UInt32>), typeof(UInt32) });

            /// <summary>
            /// These hold local indexes in the deserialize method only. They are valid once
            /// EmitDeserializeSetUp has run and must never be used with _sil.
            /// </summary>
            private int _indexOfDeserializeAllFieldsDeserializedLocal;
            private int _indexOfDeserializeTempIdRequiredLocal;
            private int _indexOfDeserializeTempDeserializeChildObjectResultLocal;
            private int _indexOfDeserializeIdsRequiredListLocal;
            private int _indexOfDeserializeRuntimeFieldHandlesRequiredListLocal;

            /// <summary>
            /// Initializes a new instance of <see cref="DefaultILGenerator"/> class.
            /// </summary>
            public DefaultILGenerator(Type typeToBuild, ILGenerator sil, ILGenerator dil)
                : base(typeToBuild, sil, dil)
            {
            }
            
            /// <summary>
            /// Overrides the EmitDeserializeSetUp method in the base class and initializes additional local
            /// variables that are needed to properly deserialize a finished object graph.
            /// </summary>
            protected override void EmitDeserializeSetUp()
            {
                // first call base implementation to declare a few local variables used by multiple methods
                base.EmitDeserializeSetUp();

                // next initialize additional local variables used by our specific deserialize implementation
                _indexOfDeserializeAllFieldsDeserializedLocal = _dil.DeclareLocal(typeof(Boolean)).LocalIndex;
                // The flag starts true. When the ISerializable helper branch skips the field loop,
                // nothing overwrites it, so the OnDeserialized callbacks still run.
                _dil.Emit(OpCodes.Ldc_I4_1); // The value of true
                _dil.Emit(OpCodes.Stloc_S, _indexOfDeserializeAllFieldsDeserializedLocal);

                // The two temp locals receive the out arguments of DeserializeChildObject. Every
                // non-leaf field reuses them, so they hold only the most recent child read.
                _indexOfDeserializeTempIdRequiredLocal = _dil.DeclareLocal(typeof(UInt32)).LocalIndex;
                _indexOfDeserializeTempDeserializeChildObjectResultLocal = _dil.DeclareLocal(typeof(Object)).LocalIndex;
                _indexOfDeserializeIdsRequiredListLocal = _dil.DeclareLocal(typeof(List<UInt32>)).LocalIndex;
                // The lists are created once per deserialize call and shared by all fields of the
                // object, not created per field.
                _dil.Emit(OpCodes.Newobj, ListOfUintCtor);
                _dil.Emit(OpCodes.Stloc_S, _indexOfDeserializeIdsRequiredListLocal);
                _indexOfDeserializeRuntimeFieldHandlesRequiredListLocal = _dil.DeclareLocal(typeof(List<RuntimeFieldHandle>)).LocalIndex;
                _dil.Emit(OpCodes.Newobj, ListOfRuntimeFieldHandleCtor);
                _dil.Emit(OpCodes.Stloc_S, _indexOfDeserializeRuntimeFieldHandlesRequiredListLocal);
            }

            /// <summary>
            /// Overrides the EmitBeforeOnDeserializing method of the base class to create an object before calling
            /// any On-Deserializing methods or callbacks.
            /// </summary>
            protected override void EmitBeforeOnDeserializing()
            {
                // Emit an uninitialized copy of the type:
                // LOAD {Type}
                // CALL GetUninitializedObject(Type)
                LoadTypeInstance(_dil, TypeToBuild);
                // GetUninitializedObject runs no constructor and no field initializers. Every
                // field keeps its default value until the code below assigns it.
                _dil.Emit(OpCodes.Call, GetUninitializedObject);
                // The call returns object. Only reference types are cast here; a value type stays
                // in its boxed form, and it is unboxed when a field is stored.
                if (!TypeToBuild.IsValueType)
                {
                    _dil.Emit(OpCodes.Castclass, TypeToBuild);
                }
                _dil.Emit(OpCodes.Stloc_S, IndexOfDeserializeValueToHydrateLocal);

                // after building an uninitialized copy, associate off the uninitizlied value, even if IObjectRef & graph child pointer loop it
                // will be fixed up later after the full references (value types and object reference/id relationships, class member class & value references and values) are populated
                // otherwise we may associate the wrong value in the graph for this id due to the child-loop path being recursed first
                // if implements IObectRef, bypass it, so this is associated and not the serialized copy
                if (! this.TypeToBuildIsIObjectReference)
                {
                    // The arguments go in the order (context, id, object) that
                    // AssociateObjectWithId expects. This must happen before any field is read, so
                    // that a child which points back to this id finds this instance.
                    LoadArgument(_dil, 3); // Argument 4 on the plan's method is the context, a container for current context info like ID to Object mappings
                    LoadArgument(_dil, 1); // Argument 2 on the plan's method is the ID
                    LoadLocal(_dil, IndexOfDeserializeValueToHydrateLocal, false); // don't unbox value types, this is an object field in the PlanStore, not an input param
                    _dil.Emit(OpCodes.Call, AssociateObjectWithId);
                }

                // call base implementation to build the IL to loop over the graph and create uninitialized object instances
                base.EmitBeforeOnDeserializing();
            }
          
            #region DESERIALIZATION

            /// <summary>
            /// Creates an IL implementation for serializing the information contained within <see
            /// cref="SerializerILGenerator.TypeToBuild"/>.
            /// </summary>
            protected override void EmitSerializeAndDeserializeBodies()
            {
                // One label serves two exits: the ISerializable helper path and the case where
                // nothing is pending. Both skip RegisterFixup.
                Label finishSerializeOrDeserializeLabel = _dil.DefineLabel();

                // Check to see if we've called the runtime on an ISerializable object type. If we know we're calling
                // serialize and deserialize within the chained context of an ISerializable object type, we can skip
                // over the additional field processing that would otherwise occur and bypass AddValue/GetValue calls
                // due to the type storing the data and calling its own runtime serialize/deserialize methods.
                LoadLocal(_dil, IndexOfDeserializeCalledAsISerializableHelperLocal, false);
                // When the helper flag is set, the field reads and the fixup registration are all
                // skipped, and the all-fields flag keeps its initial true.
                _dil.Emit(OpCodes.Brtrue, finishSerializeOrDeserializeLabel);

                // Serialize and deserialize IL are emitted in the same loop from the same
                // name-sorted list. The stream is therefore read back field by field in the exact
                // order it was written.
                FieldInfo[] fieldsToSerializeOrDeserialize = DefaultILGenerator.GetSerializableFields(TypeToBuild);
                foreach (FieldInfo fieldInfo in fieldsToSerializeOrDeserialize)
                {
                    LeafType leafType = LeafConverter.GetLeafTypeForType(fieldInfo.FieldType);
                    // Arrays, including jagged and multi-dimensional ones, take the array path.
                    // Every other non-leaf type goes through the child-object path, which is the
                    // only one that can defer a field.
                    if (leafType == LeafType.NotALeaf)
                    {
                        if (typeof(Array).IsAssignableFrom(fieldInfo.FieldType))
                        {
                            EmitCallsToHandleArray(fieldInfo);
                        }
                        else
                        {
                            EmitCallsToHandleObject(fieldInfo);
                        }
                    }
                    else
                    {
                        EmitCallsToHandleLeaf(fieldInfo);
                    }
                }

                // The flag becomes (pending id count == 0). For example, two fields that wait on
                // unbuilt objects give a count of 2, so the flag is false and a fixup is
                // registered.
                LoadLocal(_dil, _indexOfDeserializeIdsRequiredListLocal, false); //emit get arg 0 list count
                _dil.Emit(OpCodes.Callvirt, GetListOfUintCount);
                _dil.Emit(OpCodes.Ldc_I4_0);
                _dil.Emit(OpCodes.Ceq);
                _dil.Emit(OpCodes.Stloc_S, _indexOfDeserializeAllFieldsDeserializedLocal);

                //if any fixups are required, we need to register a fixup instead of invoking OnDeserializationAndContinue
                LoadLocal(_dil, _indexOfDeserializeAllFieldsDeserializedLocal, false);
                _dil.Emit(OpCodes.Brtrue_S, finishSerializeOrDeserializeLabel);

                // The pushes here must follow RegisterFixup's parameter order. In the deserialize
                // method argument 1 is the object's id and argument 3 is the context.
                LoadArgument(_dil, 3);
                LoadLocal(_dil, IndexOfDeserializeValueToHydrateLocal, false); // don't unbox value types, this is an object field in the PlanStore, not an input param
                LoadLocal(_dil, _indexOfDeserializeRuntimeFieldHandlesRequiredListLocal, false);
                LoadLocal(_dil, _indexOfDeserializeIdsRequiredListLocal, false);
                LoadArgument(_dil, 1);
                _dil.Emit(OpCodes.Call, RegisterFixup);

                _dil.MarkLabel(finishSerializeOrDeserializeLabel);
            }

            /// <summary>
            /// Creates an IL implementation for serializing or deserializing an individual field that contains a
            /// leaf value (i.e. an end point where no further serialization and deserialization should occur because
            /// the type is something the <see cref="BinaryFormatter"/> knows how to handle).
            /// </summary>
            /// <param name="fieldInfo">A <see cref="FieldInfo"/> that represents the field being serialized or
            /// deserialized.</param>
            private void EmitCallsToHandleLeaf(FieldInfo fieldInfo)
            {
                // Each field emits its write and its read together. This keeps the two generated
                // methods in step field by field.
                LeafTypeSerializationInfo serializationInfo = LeafConverter.GetLeafTypeSerializationInfo(
                    fieldInfo.FieldType);
                CallSerializeLeafMember(fieldInfo, serializationInfo);
                CallDeserializeLeafMember(fieldInfo, serializationInfo);
            }
            
            private void CallSerializeLeafMember(FieldInfo fieldInfo, LeafTypeSerializationInfo info)
            {
                // Passing true loads a struct by address so Ldfld reads from it; a class instance
                // is loaded as a reference.
                LoadLocal(_sil, IndexOfSerializeValueToSerializeLocal, TypeToBuild.IsValueType);
                _sil.Emit(OpCodes.Ldfld, fieldInfo);

                // Load the leaf write delegate onto the stack and push the serialization context onto the stack
                _sil.Emit(OpCodes.Ldsfld, info.LeafSerializerDelegate);
                // In the serialize method argument 2 is the context. The deserialize method uses
                // argument 3 for its context, so the indexes differ between the two.
                LoadArgument(_sil, 2);
                _sil.Emit(OpCodes.Call, info.ConstructedSerializeLeafMethod);
            }

            private void CallDeserializeLeafMember(FieldInfo fieldInfo, LeafTypeSerializationInfo info)
            {
                // The target instance is pushed first because Stfld expects the object beneath the
                // value.
                LoadLocalToHydrateForDeserializeAndUnboxIfNeeded();

                // Load the leaf read delegate onto the stack and push the deserialization context onto the stack
                _dil.Emit(OpCodes.Ldsfld, info.LeafDeserializerDelegate);
                LoadArgument(_dil, 3);
                _dil.Emit(OpCodes.Call, info.ConstructedDeserializeLeafMethod);

                // Store the result on the field on the object
                _dil.Emit(OpCodes.Stfld, fieldInfo);
            }
            
            /// <summary>
            /// Creates an IL implementation for serializing or deserializing an individual field that contains an
            /// array (or matrix, or jagged array) of items.
            /// </summary>
            /// <param name="fieldInfo">A <see cref="FieldInfo"/> that represents the field being serialized or
            /// deserialized.</param>
            private void EmitCallsToHandleArray(FieldInfo fieldInfo)
            {
                Stack<int> lengthOfDimension;
                // The final element type strips every array level. For example, int[][] and int[,]
                // both give int, which decides between the leaf and non-leaf array paths.
                Type finalElementType = BinaryObjectSerializer.GetFinalElementType(fieldInfo.FieldType, out lengthOfDimension);
                LeafType leafTypeOfFinalElementType = LeafConverter.GetLeafTypeForType(finalElementType);
                if (leafTypeOfFinalElementType == LeafType.NotALeaf)
                {
                    // Element type is not a simple leaf, create fixups at deserialization time around array
                    EmitCallToSerializeArrayOfNonLeaves(fieldInfo);
                    // A non-leaf array result is stored straight into the field. Array fields
                    // never add entries to the pending id lists.
                    EmitCallToDeserializeArrayOfNonLeaves(fieldInfo);
                }
                else
                {
                    // Container holds values (strings or primitives), generate optimized read/write
                    LeafTypeSerializationInfo serializationInfo = LeafConverter.GetLeafTypeSerializationInfo(finalElementType);
                    EmitCallToSerializeArrayOfLeaves(fieldInfo, serializationInfo);
                    EmitCallToDeserializeArrayOfLeaves(fieldInfo, serializationInfo);
                }
            }
            
            private void EmitCallToSerializeArrayOfNonLeaves(FieldInfo fieldInfo)
            {
                // First push the full array type on the stack, this is used as the key to call in the BinaryObjectSerializer.EnsureBuilder
                LoadTypeInstance(_sil, fieldInfo.FieldType);

                // Get the value of the array and then the serialization context to push on the stack, and call into the
                // Serialize array method 
                LoadLocal(_sil, IndexOfSerializeValueToSerializeLocal, TypeToBuild.IsValueType);
                _sil.Emit(OpCodes.Ldfld, fieldInfo);
                LoadArgument(_sil, 2);
                LoadArgument(_sil, 3);
                // The argument order is (array type, array value, context, provider). The array
                // type is used as the key for the serializer that handles it.
                _sil.Emit(OpCodes.Call, SerializeArrayOfNonLeaves);
            }
            
            private void EmitCallToDeserializeArrayOfNonLeaves(FieldInfo fieldInfo)
            {
                LoadLocalToHydrateForDeserializeAndUnboxIfNeeded();
                LoadTypeInstance(_dil, fieldInfo.FieldType);
                LoadArgument(_dil, 3);
                LoadArgument(_dil, 4);
                // Here the pushes are (target, array type, context, provider), and the result is
                // left on the stack for Stfld.
                _dil.Emit(OpCodes.Call, DeserializeArrayOfNonLeaves);

                // Store the result on the field on the object
                _dil.Emit(OpCodes.Stfld, fieldInfo);
            }
            
            private void EmitCallToSerializeArrayOfLeaves(FieldInfo fieldInfo, LeafTypeSerializationInfo info)
            {
                // First, push the array type onto the stack
                LoadTypeInstance(_sil, fieldInfo.FieldType);

                // Next get the value of the array to serialize
                LoadLocal(_sil, IndexOfSerializeValueToSerializeLocal, TypeToBuild.IsValueType);
                _sil.Emit(OpCodes.Ldfld, fieldInfo);

                // Get the array of leaves serializer delegate of the specific leaf type
                _sil.Emit(OpCodes.Ldsfld, info.ArrayOfLeafSerializerDelegate);

                // emit the serialization context and the array of leaves serializer delegate
                LoadArgument(_sil, 2); // Argument 2 on the serialization method is the context, a container for current context info like ID to Object mappings
                LoadArgument(_sil, 3); // Argument 3 is the provider which we use to get the serializer to which we can pass our context
                
                // Now call the "SerializeArrayOfLeaves" method of the appropriate implementation of the generic BinaryObjectSerializer
                _sil.Emit(OpCodes.Call, info.ConstructedSerializeArrayOfLeavesMethod);
            }
            
            private void EmitCallToDeserializeArrayOfLeaves(FieldInfo fieldInfo, LeafTypeSerializationInfo info)
            {
                LoadLocalToHydrateForDeserializeAndUnboxIfNeeded();
                LoadTypeInstance(_dil, fieldInfo.FieldType);
                _dil.Emit(OpCodes.Ldsfld, info.ArrayOfLeafDeserializerDelegate);

                LoadArgument(_dil, 3); // Argument 3 on the serialization method is the context, a container for current context info like ID to Object mappings
                LoadArgument(_dil, 4); // Argument 4 is the provider which we use to get the serializer to which we can pass our context
                _dil.Emit(OpCodes.Call, info.ConstructedDeserializeArrayOfLeavesMethod);

                // Store the result on the field on the object
                _dil.Emit(OpCodes.Stfld, fieldInfo);
            }
            
            /// <summary>
            /// Creates an IL implementation for serializing or deserializing an individual field that contains an
            /// object (leaf-ical and non-leaf-ical).
            /// </summary>
            /// <param name="fieldInfo">A <see cref="FieldInfo"/> that represents the field being serialized or
            /// deserialized.</param>
            private void EmitCallsToHandleObject(FieldInfo fieldInfo)
            {
                // As with leaves and arrays, the write and read for this field are emitted
                // together so that both methods stay symmetric.
                CallSerializeChildObject(fieldInfo);
                CallDeserializeChildObject(fieldInfo);
            }
            
            private void CallSerializeChildObject(FieldInfo fieldInfo)
            {
                LoadLocal(_sil, IndexOfSerializeValueToSerializeLocal, TypeToBuild.IsValueType);
                _sil.Emit(OpCodes.Ldfld, fieldInfo);
                if (fieldInfo.FieldType.IsValueType)
                {
                    // SerializeChildObject takes object, so a struct field is boxed first.
                    _sil.Emit(OpCodes.Box, fieldInfo.FieldType);
                }

                // First push the actual type of the object being serialized ()
                LoadTypeInstance(_sil, fieldInfo.FieldType);
                LoadArgument(_sil, 2); // Argument 2 on the serialization method is the context, a container for current context info like ID to Object mappings
                LoadArgument(_sil, 3); // Argument 3 is the provider which we use to get the serializer to which we can pass our context
                _sil.Emit(OpCodes.Call, SerializeChildObject);
            }
            
            private void CallDeserializeChildObject(FieldInfo fieldInfo)
            {
                // The first label marks the direct store when the child is ready. The second label
                // lets the pending path jump past that store.
                Label autoSetObjectFieldLabel = _dil.DefineLabel();
                Label markLabelAfterAutoSetStore = _dil.DefineLabel();

                LoadTypeInstance(_dil, fieldInfo.FieldType);
                LoadArgument(_dil, 3); // Argument 3 on the serialization method is the context, a container for current context info like ID to Object mappings
                LoadArgument(_dil, 4); // Argument 4 is the provider which we use to get the serializer to which we can pass our context
                LoadLocal(_dil, _indexOfDeserializeTempDeserializeChildObjectResultLocal, true);
                LoadLocal(_dil, _indexOfDeserializeTempIdRequiredLocal, true);

                _dil.Emit(OpCodes.Call, DeserializeChildObject);
                // A true result means the child instance is in the result temp. False means it is
                // not built yet and the id temp holds the id to wait for.
                _dil.Emit(OpCodes.Brtrue_S, autoSetObjectFieldLabel);

                //fixup bits - we don't have them, so we need to record the id (in get ref to id information), record
                //             the field handle to fix up (offset property info handle in get ref to id information)
                LoadLocal(_dil, _indexOfDeserializeIdsRequiredListLocal, false);
                // The id and the field token are appended to their lists together, so the two
                // lists stay the same length. The field keeps its default value until the fixup
                // runs.
                LoadLocal(_dil, _indexOfDeserializeTempIdRequiredLocal, false);
                _dil.Emit(OpCodes.Call, AddUintToList);

                LoadLocal(_dil, _indexOfDeserializeRuntimeFieldHandlesRequiredListLocal, false);
                // Ldtoken gives the RuntimeFieldHandle. For generic declaring types,
                // GetSerializableFields has already resolved the field against the constructed
                // type.
                _dil.Emit(OpCodes.Ldtoken, fieldInfo);
                _dil.Emit(OpCodes.Call, AddRuntimeFieldHandleToList);

                _dil.Emit(OpCodes.Br_S, markLabelAfterAutoSetStore);
                
                //wahoo, we had all the object instances needed to set the store - awesome
                _dil.MarkLabel(autoSetObjectFieldLabel);
                //LOAD store
                LoadLocalToHydrateForDeserializeAndUnboxIfNeeded();
                //LOAD store value
                LoadLocal(_dil, _indexOfDeserializeTempDeserializeChildObjectResultLocal, false);
                //CHECK value type being set, unbox and load into store, this logic belongs on the receiving end
                if (fieldInfo.FieldType.IsValueType)
                {
                    // A struct field is unboxed from the object temp; a class field is cast. A
                    // null child passes Castclass, while Unbox_Any on null throws
                    // NullReferenceException for a non-Nullable struct.
                    _dil.Emit(OpCodes.Unbox_Any, fieldInfo.FieldType);
                }
                else
                {
                    _dil.Emit(OpCodes.Castclass, fieldInfo.FieldType);
                }

                //SET hydrated object's field to field instance
                _dil.Emit(OpCodes.Stfld, fieldInfo);

                _dil.MarkLabel(markLabelAfterAutoSetStore);
            }

            /// <summary>
            /// Overrides the EmitBeforeOnDeserialized method of the base class so that the method will decide to skip invoking
            /// the beforeOnDeserialized callbacks if the object on which the callback must be raised implements <see cref="IObjectReference"/>.
            /// </summary>
            protected override void EmitBeforeOnDeserialized()
            {
                // For types that do not implement IObjectReference, this override emits nothing,
                // so no BeforeOnDeserialized callback IL is produced for them.
                if (this.TypeToBuildIsIObjectReference)
                {
                    Label completeBeforeOnDeserializedLabel = _dil.DefineLabel();

                    // Ensure all objects are finished deserializing before invoking the BeforeOnDeserialized callback
                    LoadLocal(_dil, _indexOfDeserializeAllFieldsDeserializedLocal, false);
                    // When fixups are pending, the callback is skipped because some fields still
                    // hold default values.
                    _dil.Emit(OpCodes.Brfalse_S, completeBeforeOnDeserializedLabel);

                    base.EmitBeforeOnDeserialized();

                    _dil.MarkLabel(completeBeforeOnDeserializedLabel);
                }
            }

            /// <summary>
            /// Overrides the EmitOnDeserialized method of the base class so that the method will decide to skip invoking
            /// these callbacks and we will raise it later after fixups on deserialization.
            /// </summary>
            protected override void EmitOnDeserialized()
            {
                Label completeOnDeserializedLabel = _dil.DefineLabel();

                // Ensure all objects are finished deserializing before invoking the OnDeserialzed callback
                LoadLocal(_dil, _indexOfDeserializeAllFieldsDeserializedLocal, false);
                // The all-fields flag is true only when no child was pending, or when the
                // ISerializable helper branch skipped the fields.
                _dil.Emit(OpCodes.Brfalse, completeOnDeserializedLabel);

                base.EmitOnDeserialized();

                _dil.MarkLabel(completeOnDeserializedLabel);
            }

            #endregion DESERIALIZATION

            private static FieldInfo[] GetSerializableFields(Type typeToBuild)
            {
                // GetSerializableMembers leaves out fields marked NonSerialized. It throws
                // SerializationException for a type that is not marked serializable.
                MemberInfo[] serializableMembers = FormatterServices.GetSerializableMembers(typeToBuild);
                FieldInfo[] serializableFieldsArray = new FieldInfo[serializableMembers.Length];
                for (int i = 0; i < serializableFieldsArray.Length; i++)
                {
                    MemberInfo currentMemberInfo = serializableMembers[i];
                    FieldInfo currentFieldInfo = currentMemberInfo as FieldInfo;
                    
                    if (currentFieldInfo == null)
                    {
                        // This is thrown while the plan is being built, before any data is read or
                        // written.
                        throw new SerializationException(
                            string.Format(
                                "Only fields may be serialized. The member with name {0} on type {1} is not a field.",
                                currentMemberInfo.Name,
                                currentMemberInfo.DeclaringType));
                    }
                    else
                    {
                        // The result of calling GetSerializedMembers returns members without generic types parameters supplied.
                        // In order to use this member to serialize or deserialize properly, we need to use the overload of
                        // GetFieldFromHandle and specify the field handle and the type handle to get back the field which
                        // contains the type parameters.
                        if (currentFieldInfo.DeclaringType.IsGenericType)
                        {
                            serializableFieldsArray[i] = FieldInfo.GetFieldFromHandle(currentFieldInfo.FieldHandle, currentFieldInfo.DeclaringType.TypeHandle);
                        }
                        else
                        {
                            serializableFieldsArray[i] = FieldInfo.GetFieldFromHandle(currentFieldInfo.FieldHandle);
                        }
                    }

                }

                // Dependable order is necessary to ensure that the serializer and deserializer are doing
                // symmetrical serialization and deserialization tasks.
                Array.Sort(serializableFieldsArray, CompareFields);
                // Every slot is filled, because any non-field member has already caused a throw.
                return serializableFieldsArray;
            }

            private static int CompareFields(MemberInfo left, MemberInfo right)
            {
                // The sort key is the name only. For example, _count, _items and Comparer are
                // ordered by String.Compare on their names.
                return String.Compare(left.Name, right.Name);
            }
    }
}
