using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;

namespace DorroRio.Serialization
{
	/// <summary>
	/// This class has the stream writing, stream reading, and ILGenerators that for the specified type exposes methods implementing the IObjectSerializer interface.
	/// </summary>
	internal sealed class DefaultILGenerator : SerializerILGenerator
	{
		// Argument positions of the generated serialize method
		private const int SerializeContextArgIndex = 2;
		private const int SerializeProviderArgIndex = 3;

		// Argument positions of the generated deserialize method
		private const int DeserializeIdArgIndex = 1;
		/// <summary>
		/// Each index must match the parameter position in the emitted method signatures. The IL is
		/// built at runtime, so a mismatch loads the wrong argument with no compile-time error.
		/// </summary>
		private const int DeserializeInfoArgIndex = 2;
		private const int DeserializeContextArgIndex = 3;
		private const int DeserializeProviderArgIndex = 4;

		/// <summary>
		/// Constructs ILGenerator for specified type. Constructs and then caches the Serialize and Deserialize 
		/// methods using IL code so that afterwards they can be repeatedly called without any reflection.
		/// </summary>
		/// <param name="typeToBuild"></param>
		/// <param name="sil"></param>
		/// <param name="dil"></param>
		public DefaultILGenerator(Type typeToBuild, ILGenerator sil, ILGenerator dil)
		  : base(typeToBuild, sil, dil)
		{
		}

		/// <summary>
		/// Implement any logic that should be done before the type is deserialized.
		/// </summary>
		protected override void EmitDeserializeSetUp()
		{
			base.EmitDeserializeSetUp();

			// bool allFieldsDeserializedLocal = true;
			_indexOfDeserializeAllFieldsDeserializedLocal = _dil.DeclareLocal(typeof(bool)).LocalIndex;
			// The flag starts true. It is recomputed only after the field loop, so it stays true
			// on the ISerializable path, where no fixups are collected.
			_dil.Emit(OpCodes.Ldc_I4_1);
			_dil.Emit(OpCodes.Stloc_S, _indexOfDeserializeAllFieldsDeserializedLocal);

			//uint tempIdRequiredLocal;        
			_indexOfDeserializeTempIdRequiredLocal = _dil.DeclareLocal(typeof(uint)).LocalIndex;

			//object tempDeserializeChildObjectResult;
			_indexOfDeserializeTempDeserializeChildObjectResultLocal = _dil.DeclareLocal(typeof(object)).LocalIndex;

			//List<uint> idsRequiredList = null;
			_indexOfDeserializeIdsRequiredListLocal = _dil.DeclareLocal(typeof(List<uint>)).LocalIndex;
			// Both lists stay null until the first deferred field, so an object with no pending
			// references allocates nothing. A null ids list is what later marks all fields as
			// read.
			_dil.Emit(OpCodes.Ldnull);
			_dil.Emit(OpCodes.Stloc_S, _indexOfDeserializeIdsRequiredListLocal);

			//List<RuntimeFieldHandle> runtimeFieldHandlesRequiredList = null;
			_indexOfDeserializeRuntimeFieldHandlesRequiredListLocal = _dil.DeclareLocal(typeof(List<RuntimeFieldHandle>)).LocalIndex;
			_dil.Emit(OpCodes.Ldnull);
			_dil.Emit(OpCodes.Stloc_S, _indexOfDeserializeRuntimeFieldHandlesRequiredListLocal);
		}

		protected override void EmitBeforeOnDeserializing()
		{
			LoadTypeInstance(_dil, TypeToBuild); // Needed for the GetUninitializedObject call below
			// The instance is created without running any constructor, so field values come only
			// from the stream or the serialization info.
			_dil.Emit(OpCodes.Call, GetUninitializedObject); // Call to get an instance without calling its constructor                
			// Reference types are cast to the built type; a value type stays as the boxed object
			// returned.
			if (!TypeToBuild.IsValueType)
			{
				_dil.Emit(OpCodes.Castclass, TypeToBuild); // Confirm it to the correct type                
			}

			_dil.Emit(OpCodes.Stloc_S, IndexOfDeserializeValueToHydrateLocal); // value = castResult

			// Registering the id before any field is read lets a child that points back to this
			// object, as in a cycle, resolve to this same instance. IObjectReference types are not
			// registered here.
			if (!TypeToBuildIsIObjectReference)
			{
				LoadArgument(_dil, DeserializeContextArgIndex); // Needed for call to AssociateObjectWithId below
				LoadArgument(_dil, DeserializeIdArgIndex); // Needed for call to AssociateObjectWithId below

				LoadLocal(_dil, IndexOfDeserializeValueToHydrateLocal, false); // Needed for call to AssociateObjectWithId below
				_dil.Emit(OpCodes.Call, AssociateObjectWithId); // So nested child objects can reference this class by ID
			}

			base.EmitBeforeOnDeserializing();
		}

		protected override void EmitSerializeAndDeserializeBodies()
		{
			// if(!deserializingViaISerializableCons) { serialize/deserialize members of type...} else {serialize/deserialize serialization info...}
			Label ifDeserializingViaISerializableConsLabel = _dil.DefineLabel();
			Label endOfFieldsLabel = _dil.DefineLabel();

			// First check a flag to decide if we're serializing the serializable fields or the serializable members contained in the serialization info object.
			LoadLocal(_dil, IndexOfDeserializeCalledAsISerializableHelperLocal, false);
			// When the flag is set, the field loop is skipped and members come from the
			// serialization info argument instead.
			_dil.Emit(OpCodes.Brtrue, ifDeserializingViaISerializableConsLabel);

			// We aren't deserializing a serialization info object so we serialize/deserialize the members of the object in the normal way using fields.
			FieldInfo[] fields = GetSerializableFields(TypeToBuild);

			foreach (FieldInfo fieldInfo in fields)
			{
				// The leaf check comes before IsArray, and arrays are split further by their final
				// element type.
				LeafType leafType = LeafConverter.GetLeafTypeForType(fieldInfo.FieldType);
				if (leafType != LeafType.None)
				{
					EmitCallsToHandleLeaf(fieldInfo);
				}
				else if (fieldInfo.FieldType.IsArray)
				{
					EmitCallsToHandleArray(fieldInfo);
				}
				else
				{
					EmitCallsToHandleObject(fieldInfo);
				}
			}

			// This is true only when no child field was deferred; any deferred field creates the
			// list in CallDeserializeChildObject.
			LoadLocal(_dil, _indexOfDeserializeIdsRequiredListLocal, false);
			_dil.Emit(OpCodes.Ldnull);
			_dil.Emit(OpCodes.Ceq);
			_dil.Emit(OpCodes.Stloc_S, _indexOfDeserializeAllFieldsDeserializedLocal); // bool allFieldsDeserializedLocal = (idsRequiredList == null);


			// Check to see if there are forward referenced objects that need to be nulled out
			LoadLocal(_dil, _indexOfDeserializeAllFieldsDeserializedLocal, false);
			_dil.Emit(OpCodes.Brtrue_S, endOfFieldsLabel); // if(!allFieldsDeserializedLocal)

			// One fixup is registered per object and carries every deferred field. The handle list
			// and the id list are parallel, so entry k of each describes the same field.
			LoadArgument(_dil, DeserializeContextArgIndex);

			LoadLocal(_dil, IndexOfDeserializeValueToHydrateLocal, false);
			LoadLocal(_dil, _indexOfDeserializeRuntimeFieldHandlesRequiredListLocal, false);
			LoadLocal(_dil, _indexOfDeserializeIdsRequiredListLocal, false);

			LoadArgument(_dil, DeserializeIdArgIndex);

			_dil.Emit(OpCodes.Call, RegisterFixup);


			// This skips the ISerializable branch; both paths meet at endOfFieldsLabel.
			_dil.Emit(OpCodes.Br, endOfFieldsLabel);

			// The object was not contained within a field of another object. 
			// Instead, we're supposed to use what's inside the serialization info object
			_dil.MarkLabel(ifDeserializingViaISerializableConsLabel);
			// ApplySerializationInfoToInstance takes the instance, the built type and the
			// serialization info, in that order.
			LoadLocal(_dil, IndexOfDeserializeValueToHydrateLocal, false);
			LoadTypeInstance(_dil, TypeToBuild);
			LoadArgument(_dil, DeserializeInfoArgIndex);
			_dil.Emit(OpCodes.Call, ApplySerializationInfoToInstance);

			_dil.MarkLabel(endOfFieldsLabel);
		}

		private void EmitCallsToHandleLeaf(FieldInfo fieldInfo)
		{
			LeafTypeSerializationInfo leafInfo = LeafConverter.GetLeafTypeSerializationInfo(fieldInfo.FieldType);
			CallSerializeLeafMember(fieldInfo, leafInfo);
			CallDeserializeLeafMember(fieldInfo, leafInfo);
		}

		private void CallSerializeLeafMember(FieldInfo fieldInfo, LeafTypeSerializationInfo info)
		{
			// Call:
			// info.ConstructedSerializeLeafMethod(valueToSerialize.fieldInfo, info.LeafSerializerDelegate, context);

			LoadLocal(_sil, IndexOfSerializeValueToSerializeLocal, TypeToBuild.IsValueType);
			// For a value type the local is loaded by address (the LoadLocal flag), so ldfld reads
			// the field without copying the struct.
			_sil.Emit(OpCodes.Ldfld, fieldInfo);

			_sil.Emit(OpCodes.Ldsfld, info.LeafSerializerDelegate);

			LoadArgument(_sil, SerializeContextArgIndex);

			_sil.Emit(OpCodes.Call, info.ConstructedSerializeLeafMethod);
		}


		private void CallDeserializeLeafMember(FieldInfo fieldInfo, LeafTypeSerializationInfo info)
		{
			// Call:
			// obj.fieldInfo = info.ConstructedDeserializeLeafMethod(info.LeafDeserializerDelegate, context);

			LoadLocalToHydrateForDeserializeAndUnboxIfNeeded(); // This is either the local var we're hydrating directly or a local var we're hydrating indirectly via the field and then boxing into this local var
			// The stack holds target, delegate and context. After the call the result sits above
			// the target, so stfld can store it.
			_dil.Emit(OpCodes.Ldsfld, info.LeafDeserializerDelegate);

			LoadArgument(_dil, DeserializeContextArgIndex);

			_dil.Emit(OpCodes.Call, info.ConstructedDeserializeLeafMethod);

			//fieldInfo.SetValue(obj, tempLocal);
			_dil.Emit(OpCodes.Stfld, fieldInfo);
		}

		private void EmitCallsToHandleArray(FieldInfo fieldInfo)
		{
			Type finalElementType = BinaryObjectSerializer.GetFinalElementType(fieldInfo.FieldType);
			LeafType arrayLeafType = LeafConverter.GetLeafTypeForType(finalElementType);
			if (arrayLeafType == LeafType.None)
			{
				EmitCallToSerializeArrayOfNonLeaves(fieldInfo);
				EmitCallToDeserializeArrayOfNonLeaves(fieldInfo);
			}
			else
			{
				LeafTypeSerializationInfo leafInfo = LeafConverter.GetLeafTypeSerializationInfo(finalElementType);
				EmitCallToSerializeArrayOfLeaves(fieldInfo, leafInfo);
				EmitCallToDeserializeArrayOfLeaves(fieldInfo, leafInfo);
			}
		}

		private static readonly MethodInfo SerializeArrayOfNonLeaves = typeof(BinaryObjectSerializer).GetMethod("SerializeArrayOfNonLeaves");

		private void EmitCallToSerializeArrayOfNonLeaves(FieldInfo fieldInfo)
		{
			//BinaryObjectSerializer.SerializeArrayOfNonLeaves(fieldInfo.FieldType, valueToSerialize.fieldInfo, context, provider);

			LoadTypeInstance(_sil, fieldInfo.FieldType);

			LoadLocal(_sil, IndexOfSerializeValueToSerializeLocal, TypeToBuild.IsValueType);
			_sil.Emit(OpCodes.Ldfld, fieldInfo);

			LoadArgument(_sil, SerializeContextArgIndex);

			LoadArgument(_sil, SerializeProviderArgIndex);

			_sil.Emit(OpCodes.Call, SerializeArrayOfNonLeaves);
		}

		private static readonly MethodInfo DeserializeArrayOfNonLeaves = typeof(BinaryObjectSerializer).GetMethod("DeserializeArrayOfNonLeaves");

		private void EmitCallToDeserializeArrayOfNonLeaves(FieldInfo fieldInfo)
		{
			//obj.fieldInfo = BinaryObjectSerializer.DeserializeArrayOfNonLeaves(fieldInfo.FieldType, context, provider);

			LoadLocalToHydrateForDeserializeAndUnboxIfNeeded();

			LoadTypeInstance(_dil, fieldInfo.FieldType);

			LoadArgument(_dil, DeserializeContextArgIndex);

			LoadArgument(_dil, DeserializeProviderArgIndex);

			_dil.Emit(OpCodes.Call, DeserializeArrayOfNonLeaves);

			// fieldInfo.SetValue(obj, tempLocal);
			_dil.Emit(OpCodes.Stfld, fieldInfo);
		}

		private void EmitCallToSerializeArrayOfLeaves(FieldInfo fieldInfo, LeafTypeSerializationInfo info)
		{
			//info.ConstructedSerializeArrayOfLeavesMethod(fieldInfo.FieldType, valueToSerialize.fieldInfo, info.ArrayOfLeafSerializerDelegate, context, provider);

			LoadTypeInstance(_sil, fieldInfo.FieldType);

			LoadLocal(_sil, IndexOfSerializeValueToSerializeLocal, TypeToBuild.IsValueType);
			_sil.Emit(OpCodes.Ldfld, fieldInfo);

			_sil.Emit(OpCodes.Ldsfld, info.ArrayOfLeafSerializerDelegate);

			LoadArgument(_sil, SerializeContextArgIndex);

			LoadArgument(_sil, SerializeProviderArgIndex);

			_sil.Emit(OpCodes.Call, info.ConstructedSerializeArrayOfLeavesMethod);
		}

		private void EmitCallToDeserializeArrayOfLeaves(FieldInfo fieldInfo, LeafTypeSerializationInfo info)
		{
			//obj.fieldInfo = info.ConstructedDeserializeArrayOfLeavesMethod(fieldInfo.FieldType, info.ArrayOfLeafDeserializerDelegate, context, provider);

			LoadLocalToHydrateForDeserializeAndUnboxIfNeeded();

			LoadTypeInstance(_dil, fieldInfo.FieldType);

			_dil.Emit(OpCodes.Ldsfld, info.ArrayOfLeafDeserializerDelegate);

			LoadArgument(_dil, DeserializeContextArgIndex);

			LoadArgument(_dil, DeserializeProviderArgIndex);
			_dil.Emit(OpCodes.Call, info.ConstructedDeserializeArrayOfLeavesMethod);

			_dil.Emit(OpCodes.Stfld, fieldInfo);
		}

		private void EmitCallsToHandleObject(FieldInfo fieldInfo)
		{
			CallSerializeChildObject(fieldInfo);
			CallDeserializeChildObject(fieldInfo);
		}

		private void CallSerializeChildObject(FieldInfo fieldInfo)
		{// BinaryObjectSerializer.SerializeChildObject(valueToSerialize.fieldInfo, fieldInfo.FieldType, context, provider);

			LoadLocal(_sil, IndexOfSerializeValueToSerializeLocal, TypeToBuild.IsValueType);
			_sil.Emit(OpCodes.Ldfld, fieldInfo);

			// SerializeChildObject takes object, so value-type fields are boxed first. The
			// declared field type is passed separately from the value's runtime type.
			if (fieldInfo.FieldType.IsValueType)
			{
				_sil.Emit(OpCodes.Box, fieldInfo.FieldType);
			}

			LoadTypeInstance(_sil, fieldInfo.FieldType);

			LoadArgument(_sil, SerializeContextArgIndex);

			LoadArgument(_sil, SerializeProviderArgIndex);

			_sil.Emit(OpCodes.Call, SerializeChildObject);
		}

		private static readonly MethodInfo SerializeChildObject = typeof(BinaryObjectSerializer).GetMethod("SerializeChildObject");

		private static readonly MethodInfo DeserializeChildObject = typeof(BinaryObjectSerializer).GetMethod("DeserializeChildObject");

		private void CallDeserializeChildObject(FieldInfo fieldInfo)
		{
			// bool objectDeserializedImmediately = BinaryObjectSerializer.DeserializeChildObject(fieldInfo.FieldType, context, provider, out tempDeserializeChildObjectResult, out tempIdRequired);

			Label fixupNotRequiredLabel = _dil.DefineLabel();
			Label endOfDeserializationLabel = _dil.DefineLabel();
			Label listsReadyLabel = _dil.DefineLabel();

			// Prepare to call DeserializeChildObject()
			LoadTypeInstance(_dil, fieldInfo.FieldType); // Type parameter
			LoadArgument(_dil, DeserializeContextArgIndex);
			LoadArgument(_dil, DeserializeProviderArgIndex);
			// Both out parameters are passed by address, so the call writes the child and the
			// pending id into these shared locals.
			LoadLocal(_dil, _indexOfDeserializeTempDeserializeChildObjectResultLocal, true);
			LoadLocal(_dil, _indexOfDeserializeTempIdRequiredLocal, true);

			_dil.Emit(OpCodes.Call, DeserializeChildObject); // bool objectDeserializedImmediately = ... 			
			// A false return marks a forward reference. The field is then left at its default
			// value and recorded for fixup instead of being stored.
			_dil.Emit(OpCodes.Brtrue_S, fixupNotRequiredLabel);

			// Fixup required
			// Do we need to create the idsRequiredList object? Check.
			LoadLocal(_dil, _indexOfDeserializeIdsRequiredListLocal, false);
			_dil.Emit(OpCodes.Ldnull);
			_dil.Emit(OpCodes.Ceq);
			_dil.Emit(OpCodes.Brfalse_S, listsReadyLabel); // if(idsRequiredList == null)

			// We do - create it.
			_dil.Emit(OpCodes.Newobj, ListOfUintCtor);
			_dil.Emit(OpCodes.Stloc_S, _indexOfDeserializeIdsRequiredListLocal); // idsRequiredList = new List<uint>();
			_dil.Emit(OpCodes.Newobj, ListOfRuntimeFieldHandleCtor);
			_dil.Emit(OpCodes.Stloc_S, _indexOfDeserializeRuntimeFieldHandlesRequiredListLocal); // runtimeFieldHandlesRequiredList = new List<RuntimeFieldHandle>();

			_dil.MarkLabel(listsReadyLabel);

			// Call idsRequiredList.Add(tempInt);
			LoadLocal(_dil, _indexOfDeserializeIdsRequiredListLocal, false);
			LoadLocal(_dil, _indexOfDeserializeTempIdRequiredLocal, false);
			_dil.Emit(OpCodes.Call, AddUintToList);

			// runtimeFieldHandlesRequiredList.Add(fieldinfo.FieldHandle);
			LoadLocal(_dil, _indexOfDeserializeRuntimeFieldHandlesRequiredListLocal, false);
			// ldtoken on a field pushes its RuntimeFieldHandle. It is added right after the id, so
			// both lists grow in step.
			_dil.Emit(OpCodes.Ldtoken, fieldInfo);
			_dil.Emit(OpCodes.Call, AddRuntimeFieldHandleToList);


			// else: obj.fieldInfo = tempDeserializeChildObjectResult;
			_dil.Emit(OpCodes.Br_S, endOfDeserializationLabel);

			_dil.MarkLabel(fixupNotRequiredLabel);

			LoadLocalToHydrateForDeserializeAndUnboxIfNeeded(); // This is either the local var we're hydrating directly or a local var we're hydrating indirectly via the field and then boxing into this local var

			LoadLocal(_dil, _indexOfDeserializeTempDeserializeChildObjectResultLocal, false); // obj.fieldInfo = tempDeserializeChildObjectResult;
			if (fieldInfo.FieldType.IsValueType)
			{
				// The result local is typed object. Value-type fields need Unbox_Any and reference
				// fields need Castclass, which throws InvalidCastException on a mismatched child.
				_dil.Emit(OpCodes.Unbox_Any, fieldInfo.FieldType);
			}
			else
			{
				_dil.Emit(OpCodes.Castclass, fieldInfo.FieldType);
			}

			_dil.Emit(OpCodes.Stfld, fieldInfo);

			_dil.MarkLabel(endOfDeserializationLabel);
		}

		protected override void EmitBeforeOnDeserialized()
		{
			// This is currently the only state of IObjectReference support.
			// On back references to this object, we still don't null out this object's fixup chains.
			// In this specific scenario there are extra problems with back references because on
			// backference, our IObjectReference object could fully initialize before the object that
			// the backrefencences point to. 

			// Special case for ObjectReferences so only correct OnDeserialized is called even though there's a forward reference.
			if (TypeToBuildIsIObjectReference)
			{
				// For IObjectReference types the base handling is emitted only behind the
				// all-fields flag, so it is skipped while a fixup is pending. Other types get
				// nothing emitted here.
				Label fixupRequiredLabel = _dil.DefineLabel();

				LoadLocal(_dil, _indexOfDeserializeAllFieldsDeserializedLocal, false);
				_dil.Emit(OpCodes.Brfalse_S, fixupRequiredLabel); // if(allFieldsDeserializedLocal) {

				base.EmitBeforeOnDeserialized();

				_dil.MarkLabel(fixupRequiredLabel);
			}
		}

		/// <summary>
		/// Implement any logic that should be done after object has been deserialized.
		/// The base OnDeserialized handling is only emitted for the case where all fields were deserialized.
		/// </summary>
		protected override void EmitOnDeserialized()
		{
			Label newInstanceNeedsOnDeserialized = _dil.DefineLabel();
			LoadLocal(_dil, _indexOfDeserializeAllFieldsDeserializedLocal, false);
			// When fixups are pending, the base OnDeserialized handling is jumped over.
			_dil.Emit(OpCodes.Brfalse, newInstanceNeedsOnDeserialized); // if(allFieldsDeserializedLocal) {

			base.EmitOnDeserialized();

			_dil.MarkLabel(newInstanceNeedsOnDeserialized);
		}


		private static readonly ConstructorInfo ListOfUintCtor = typeof(List<uint>).GetConstructor(Type.EmptyTypes);
		private static readonly MethodInfo AddUintToList = typeof(List<uint>).GetMethod("Add", new[] { typeof(uint) });
		private static readonly MethodInfo GetListOfUintCount = typeof(List<uint>).GetProperty("Count").GetGetMethod();
		private static readonly ConstructorInfo ListOfRuntimeFieldHandleCtor = typeof(List<RuntimeFieldHandle>).GetConstructor(Type.EmptyTypes);
		private static readonly MethodInfo AddRuntimeFieldHandleToList = typeof(List<RuntimeFieldHandle>).GetMethod("Add", new[] { typeof(RuntimeFieldHandle) });
		private static readonly MethodInfo RegisterFixup = typeof(ObjectGraphDeserializationContext).GetMethod("RegisterFixup",
			new[] { typeof(object), typeof(List<RuntimeFieldHandle>), typeof(List<uint>), typeof(uint) });
		private int _indexOfDeserializeAllFieldsDeserializedLocal;
		private int _indexOfDeserializeTempIdRequiredLocal;
		private int _indexOfDeserializeTempDeserializeChildObjectResultLocal;
		private int _indexOfDeserializeIdsRequiredListLocal;
		private int _indexOfDeserializeRuntimeFieldHandlesRequiredListLocal;

		private static readonly MethodInfo ApplySerializationInfoToInstance = typeof(BinaryObjectSerializer).GetMethod("ApplySerializationInfoToInstance");

		private static FieldInfo[] GetSerializableFields(Type typeToBuild)
		{
			// GetSerializableMembers leaves out NonSerialized fields. Any member that is not a
			// field stops type building with a SerializationException.
			var members = FormatterServices.GetSerializableMembers(typeToBuild);
			var fields = new FieldInfo[members.Length];

			for (int i = 0; i < fields.Length; i++)
			{
				var member = members[i];
				var field = member as FieldInfo;
				if (field == null)
				{
					throw new SerializationException(
					  string.Format("Only fields may be serialized. The member with name {0} on type {1} is not a field.", member.Name,
					  member.DeclaringType));
				}
				// The one-argument GetFieldFromHandle throws ArgumentException for a field of a
				// generic type, so the declaring type handle binds the field to the closed type.
				if (field.DeclaringType.IsGenericType)
				{
					fields[i] = FieldInfo.GetFieldFromHandle(field.FieldHandle, field.DeclaringType.TypeHandle);
				}
				else
				{
					fields[i] = FieldInfo.GetFieldFromHandle(field.FieldHandle);
				}
			}

			// Sorting by name makes field order independent of reflection order, so writer and
			// reader agree as long as the field names match.
			Array.Sort(fields, CompareFields);

			return fields;
		}

		private static int CompareFields(MemberInfo left, MemberInfo right)
		{
			// InvariantCulture keeps the order the same under any current culture.
			return String.Compare(left.Name, right.Name, StringComparison.InvariantCulture);
		}
	}
}
