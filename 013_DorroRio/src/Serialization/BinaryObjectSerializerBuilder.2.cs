/*
 * Builds a BinaryObjectSerializer for a type by generating IL: types that implement ISerializable
 * get their code from ISerializableILGenerator, and all others get theirs from DefaultILGenerator.
 * Each path creates an empty serializer and two dynamic methods, lets the generator fill their IL,
 * then binds both methods to that serializer as its delegates.
 */
namespace DorroRio.Serialization
{
    using System;
    using System.Reflection;
    using System.Reflection.Emit;
    using System.Runtime.Serialization;

    internal sealed class BinaryObjectSerializerBuilder : IBinaryObjectSerializerBuilder
    {
        public BinaryObjectSerializer Build(Type type)
        {
            if (typeof(ISerializable).IsAssignableFrom(type))
            {
                return EmitISerializableSerializer(type);
            }

            return EmitDefaultSerializer(type);
        }

        private static BinaryObjectSerializer EmitISerializableSerializer(Type type)
        {
            BinaryObjectSerializer serializer = new BinaryObjectSerializer();

            DynamicMethod serialize = GetNewSerializeMethod();
            DynamicMethod deserialize = GetNewDeserializeMethod();

            var serializeIL = serialize.GetILGenerator();
            var deserializeIL = deserialize.GetILGenerator();

            var ilEmitter = new ISerializableILGenerator(type, serializeIL, deserializeIL);

            // Emit must finish before CreateDelegate, because creating a delegate completes the
            // dynamic method and no more IL can be added.
            ilEmitter.Emit();

            // Binding the serializer instance as the first argument turns the four-parameter
            // method into the three-parameter SerializationDelegate.
            serializer.Serialize = (BinaryObjectSerializer.SerializationDelegate)serialize.CreateDelegate(
                typeof(BinaryObjectSerializer.SerializationDelegate),
                serializer);

            serializer.Deserialize = (BinaryObjectSerializer.DeserializationDelegate)deserialize.CreateDelegate(
                typeof(BinaryObjectSerializer.DeserializationDelegate),
                serializer);

            return serializer;
        }

        private static BinaryObjectSerializer EmitDefaultSerializer(Type type)
        {
            var serializer = new BinaryObjectSerializer();
            DynamicMethod serialize = GetNewSerializeMethod();
            DynamicMethod deserialize = GetNewDeserializeMethod();

            var serializeIL = serialize.GetILGenerator();
            var deserializeIL = deserialize.GetILGenerator();

            var ilEmitter = new DefaultILGenerator(type, serializeIL, deserializeIL);
            ilEmitter.Emit();

            // Same binding as the ISerializable path: the serializer fills each dynamic method's
            // first parameter.
            serializer.Serialize = (BinaryObjectSerializer.SerializationDelegate)serialize.CreateDelegate(
                typeof(BinaryObjectSerializer.SerializationDelegate),
                serializer);

            serializer.Deserialize = (BinaryObjectSerializer.DeserializationDelegate)deserialize.CreateDelegate(
                typeof(BinaryObjectSerializer.DeserializationDelegate),
                serializer);

            return serializer;
        }

        /// <summary>
        /// The first parameter receives the bound serializer; owner type BinaryObjectSerializer
        /// plus skipVisibility true let the emitted IL reach non-public members.
        /// </summary>
        private static DynamicMethod GetNewSerializeMethod()
        {
            return new DynamicMethod(
                "Serialize",
                MethodAttributes.Static | MethodAttributes.FamANDAssem | MethodAttributes.Family,
                CallingConventions.Standard,
                typeof(void),
                new[]{ typeof(BinaryObjectSerializer), typeof(object), typeof(ObjectGraphSerializationContext), typeof(SerializerProvider) },
                typeof(BinaryObjectSerializer),
                true);
        }

        /// <summary>
        /// Same layout as the serialize method, but it returns object and also takes the reserved
        /// id and a SerializationInfo.
        /// </summary>
        private static DynamicMethod GetNewDeserializeMethod()
        {
            return new DynamicMethod(
                "Deserialize",
                MethodAttributes.Static | MethodAttributes.FamANDAssem | MethodAttributes.Family,
                CallingConventions.Standard,
                typeof(object),
                new[]{ typeof(BinaryObjectSerializer), typeof(uint), typeof(SerializationInfo), typeof(ObjectGraphDeserializationContext), typeof(SerializerProvider) },
                typeof(BinaryObjectSerializer),
                true);
        }
    }
}
