#region

using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;

#endregion

namespace DorroRio.Serialization
{
    /// <summary>
    /// Emits deserialize IL for ISerializable types: reads a SerializationInfo, hands more derived
    /// types to their own serializer, and runs the (SerializationInfo, StreamingContext)
    /// constructor on an uninitialized instance.
    /// </summary>
    internal sealed class ISerializableILGenerator : SerializerILGenerator
    {
        public ISerializableILGenerator(Type typeToBuild, ILGenerator sil, ILGenerator dil) : base(typeToBuild, sil, dil)
        {

        }

        protected override void EmitBeforeOnDeserializing()
        {
            var hydrateEnd = _dil.DefineLabel();

            // If this is in the middle of calling the ISerializable constructor then don't you dare try to write back this instance.
            LoadLocal(_dil, IndexOfDeserializeCalledAsISerializableHelperLocal);
            // When the helper flag is set, reading the info and the type dispatch are both skipped
            // and hydration starts directly.
            _dil.Emit(OpCodes.Brtrue, hydrateEnd);

            // Deserialize a SerializationInfo to hydrate with
            LoadArgument(_dil, 1);
            LoadArgument(_dil, 3);
            LoadArgument(_dil, 4);
            _dil.Emit(OpCodes.Call, DeserializeSerializationInfo);
            // Argument 2 is replaced by the info just read; the dispatch below and the constructor
            // call both load it from there.
            _dil.Emit(OpCodes.Starg_S, (byte)2);

            // If this is a serialization info that we failed to deserialize then just hydrate the object from the context
            var serializationInfoWasNotNull = _dil.DefineLabel();
            LoadArgument(_dil, 2);
            _dil.Emit(OpCodes.Ldnull);
            _dil.Emit(OpCodes.Ceq);
            _dil.Emit(OpCodes.Brfalse_S, serializationInfoWasNotNull);

            // hydrate the object from the context here
            LoadArgument(_dil, 3);
            LoadArgument(_dil, 1);
            _dil.Emit(OpCodes.Call, GetObjectFromDeserializationContext);
            // A null info returns the object already held under the id in argument 1, without any
            // hydration.
            _dil.Emit(OpCodes.Ret);
            _dil.MarkLabel(serializationInfoWasNotNull);

            // if we are deserializing the type we need then just do a normal hydrate
            LoadArgument(_dil, 2);
            _dil.Emit(OpCodes.Callvirt, GetSerializationInfoObjectType);
            LoadTypeInstance(_dil, TypeToBuild);
            _dil.Emit(OpCodes.Ceq);
            // Only an exact type match continues here; a derived ObjectType would otherwise be
            // built as this base type.
            _dil.Emit(OpCodes.Brtrue_S, hydrateEnd);

            // if we are deserializing a more derived type let the appropriate serializer handle it
            LoadArgument(_dil, 4);
            LoadArgument(_dil, 2);
            _dil.Emit(OpCodes.Call, GetSerializationInfoObjectType);
            _dil.Emit(OpCodes.Call, GetSerializerFromSerializerProvider);
            _dil.Emit(OpCodes.Call, GetDeserializeDelegateOnBinaryObjectSerializer);
            LoadArgument(_dil, 1);
            LoadArgument(_dil, 2);
            LoadArgument(_dil, 3);
            LoadArgument(_dil, 4);
            _dil.Emit(OpCodes.Callvirt, InvokeDeserializeDelegate);
            _dil.Emit(OpCodes.Ret);


            _dil.MarkLabel(hydrateEnd);


            // Skip getting the object from the deserialization context if TypeToBuild : IObjectReference
            // Because we don't know what concrete type it will be.
            var endOfObjectReferenceCheck = _dil.DefineLabel();
            // IObjectReference types always get a fresh uninitialized instance, and it is never
            // registered under the id.
            if (!TypeToBuildIsIObjectReference)
            {
                // If the object from the deserialization context is null, make a default uninitialized object.
                LoadArgument(_dil, 3);
                LoadArgument(_dil, 1);
                _dil.Emit(OpCodes.Call, GetObjectFromDeserializationContext);
                if (!TypeToBuild.IsValueType)
                {
                    _dil.Emit(OpCodes.Castclass, TypeToBuild);
                }
                _dil.Emit(OpCodes.Stloc_S, IndexOfDeserializeValueToHydrateLocal);

                LoadLocal(_dil, IndexOfDeserializeValueToHydrateLocal);
                _dil.Emit(OpCodes.Ldnull);
                _dil.Emit(OpCodes.Ceq);
                // A non-null object from the context is reused, so every reference to this id
                // shares one instance.
                _dil.Emit(OpCodes.Brfalse_S, endOfObjectReferenceCheck);
            }
            LoadTypeInstance(_dil, TypeToBuild);
            // No constructor runs here; the ISerializable constructor, if found, is called on this
            // instance later.
            _dil.Emit(OpCodes.Call, GetUninitializedObject);
            if (!TypeToBuild.IsValueType)
            {
                _dil.Emit(OpCodes.Castclass, TypeToBuild);
            }
            _dil.Emit(OpCodes.Stloc_S, IndexOfDeserializeValueToHydrateLocal);

            // If the object from the deserialization context was null, associate the newly created object with an ID
            if (!TypeToBuildIsIObjectReference)
            {
                LoadArgument(_dil, 3);
                LoadArgument(_dil, 1);
                LoadLocal(_dil, IndexOfDeserializeValueToHydrateLocal);
                // Registering before the base hydration lets later lookups of this id return this
                // same instance.
                _dil.Emit(OpCodes.Call, AssociateObjectWithId);
            }
            _dil.MarkLabel(endOfObjectReferenceCheck);


            base.EmitBeforeOnDeserializing();
        }

        protected override void EmitSerializeAndDeserializeBodies()
        {
            EmitCallsToSerializeISerializable();
            EmitCallsToDeserializeISerializable();
        }

        private void EmitCallsToSerializeISerializable()
        {
            LoadLocal(_sil, IndexOfSerializeValueToSerializeLocal);
            if (TypeToBuild.IsValueType)
            {
                _sil.Emit(OpCodes.Box, TypeToBuild);
            }
            LoadLocal(_sil, IndexOfSerializeStreamingContextLocal);
            LoadArgument(_sil, 2);
            LoadArgument(_sil, 3);
            _sil.Emit(OpCodes.Call, SerializeISerializable);
        }

        private void EmitCallsToDeserializeISerializable()
        {
            // Public and non-public constructors both qualify; without one no call is emitted and
            // the instance keeps only what earlier steps set.
            var ctor = TypeToBuild.GetConstructor(
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null,
                ISerializableConstructorParameterTypes,
                null);
            if (ctor != null)
            {
                LoadLocalToHydrateForDeserializeAndUnboxIfNeeded();
                LoadArgument(_dil, 2);
                LoadLocal(_dil, IndexOfDeserializeStreamingContextLocal);
                // Call rather than Newobj runs the constructor on the existing instance, keeping
                // the one registered with the context.
                _dil.Emit(OpCodes.Call, ctor);
            }
        }

        private static readonly Type[] ISerializableConstructorParameterTypes = { typeof(SerializationInfo), typeof(StreamingContext) };
        private static readonly MethodInfo SerializeISerializable = typeof(BinaryObjectSerializer).GetMethod("SerializeISerializable");
        private static readonly MethodInfo DeserializeSerializationInfo = typeof(BinaryObjectSerializer).GetMethod("DeserializeSerializationInfo");
        private static readonly MethodInfo GetObjectFromDeserializationContext = typeof(ObjectGraphDeserializationContext).GetMethod("GetObject");
        private static readonly MethodInfo GetSerializationInfoObjectType = typeof(SerializationInfo).GetProperty("ObjectType").GetGetMethod();
        private static readonly MethodInfo GetSerializerFromSerializerProvider = typeof(SerializerProvider).GetMethod("GetSerializer");
        private static readonly MethodInfo GetDeserializeDelegateOnBinaryObjectSerializer = typeof(BinaryObjectSerializer).GetProperty("Deserialize", BindingFlags.NonPublic | BindingFlags.Instance).GetGetMethod(true);
        /// <summary>
        /// Must match the four arguments loaded before Invoke, in order: uint, info, context,
        /// provider.
        /// </summary>
        private static readonly MethodInfo InvokeDeserializeDelegate = typeof(BinaryObjectSerializer.DeserializationDelegate).GetMethod("Invoke", new[] { typeof(uint), typeof(SerializationInfo), typeof(ObjectGraphDeserializationContext), typeof(SerializerProvider) });
    }
}
