/*
 * Builds a BinaryObjectSerializer for a type by emitting its Serialize and Deserialize bodies as
 * dynamic methods. ISerializable types get their IL from ISerializableILGenerator and all other
 * types from DefaultILGenerator. After Emit has filled both IL streams, each method becomes a
 * delegate bound to the new serializer instance.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;

namespace DorroRio.Serialization
{
    internal sealed class BinaryObjectSerializerBuilder : IBinaryObjectSerializerBuilder
    {
        public BinaryObjectSerializer Build(Type type)
        {
            var serializer = new BinaryObjectSerializer();
            DynamicMethod serializeMethod = GetNewSerializeMethod();
            DynamicMethod deserializeMethod = GetNewDeserializeMethod();

            ILGenerator serializeIL = serializeMethod.GetILGenerator();
            ILGenerator deserializeIL = deserializeMethod.GetILGenerator();

            SerializerILGenerator methodGenerator;
            // The check uses assignability, so a type that gets ISerializable from a base class
            // also takes this path.
            if (typeof(ISerializable).IsAssignableFrom(type))
            {
                methodGenerator = new ISerializableILGenerator(type, serializeIL, deserializeIL);
            }
            else
            {
                methodGenerator = new DefaultILGenerator(type, serializeIL, deserializeIL);
            }

            // Emit must run before CreateDelegate, because creating the delegate completes a
            // dynamic method and no further IL can be added.
            methodGenerator.Emit();

            // Binding the serializer as the first parameter leaves three and four parameters,
            // which match SerializationDelegate and DeserializationDelegate.
            serializer.Serialize = (BinaryObjectSerializer.SerializationDelegate) serializeMethod.CreateDelegate(
                typeof(BinaryObjectSerializer.SerializationDelegate),
                serializer);
            serializer.Deserialize = (BinaryObjectSerializer.DeserializationDelegate) deserializeMethod.CreateDelegate(
                typeof(BinaryObjectSerializer.DeserializationDelegate),
                serializer);

            return serializer;
        }

        private static DynamicMethod GetNewSerializeMethod()
        {
            // Owned by BinaryObjectSerializer and created with visibility checks skipped, so the
            // emitted IL can reach non-public members.
            return new DynamicMethod(
                "Serialize",
                MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Static,
                CallingConventions.Standard,
                typeof(void),
                new[]
                    {
                        typeof(BinaryObjectSerializer), typeof(object), typeof(ObjectGraphSerializationContext),
                        typeof(SerializerProvider)
                    },
                typeof(BinaryObjectSerializer),
                true);
        }

        private static DynamicMethod GetNewDeserializeMethod()
        {
            return new DynamicMethod(
                "Deserialize",
                MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Static,
                CallingConventions.Standard,
                typeof(object),
                new[] { typeof(BinaryObjectSerializer), typeof(uint), typeof(SerializationInfo), typeof(ObjectGraphDeserializationContext), typeof(SerializerProvider) },
                typeof(BinaryObjectSerializer),
                true);
        }
    }
}
