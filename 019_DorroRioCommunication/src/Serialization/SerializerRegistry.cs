using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication.Serialization
{
    /// <summary>
    /// Registration of serializers
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static class SerializerRegistry
    {
        /// <summary>
        /// These tables are written only during registration and read without a lock afterwards.
        /// That relies on no writes happening once _serializersRegistered is set.
        /// </summary>
        private static Dictionary<Type, IValueSerializer> _valueSerializers = new Dictionary<Type, IValueSerializer>();
        /// <summary>
        /// Only value serializers that opt in are searched for base-type or interface matches.
        /// Complex serializers and builders search all their keys.
        /// </summary>
        private static List<Type> _assignableValueTypes = new List<Type>();
        private static Dictionary<Type, IComplexSerializer> _complexSerializers = new Dictionary<Type, IComplexSerializer>();
        private static Dictionary<Type, IObjectBuilder> _objectBuilders = new Dictionary<Type, IObjectBuilder>();

        private static object _serializersLock = new object();
        /// <summary>
        /// These flags are volatile so the unlocked fast-path checks see a value set under the lock
        /// on another thread.
        /// </summary>
        private static volatile bool _serializersRegistered = false;
        private static volatile bool _coreSerializedRegistered = false;

        /// <summary>
        /// Registers a serializer of a complex type, such as a struct or class
        /// </summary>
        /// <param name="type">The type of the object to serialize.</param>
        /// <param name="serializer">The serializer to use when dealing with the given type.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void RegisterComplexSerializer(Type type, IComplexSerializer serializer)
        {
            // The check before the lock fails fast. It is repeated inside the lock because another
            // thread may finish registering in between.
            if (_serializersRegistered)
            {
                // even though we check again lower, this should help most of the time
                throw new InvalidOperationException(Resources.SerializerRegistry_FinishedRegistering);
            }

            lock (_serializersLock)
            {
                if (_serializersRegistered)
                {
                    throw new InvalidOperationException(Resources.SerializerRegistry_FinishedRegistering);
                }

                // to help support contract/model changes - always add the core serializer layer - if it's not there.
                RegisterCoreSerializers();

                // A duplicate throws rather than replacing the existing entry. This includes types
                // the core layer registers first, such as object.
                if (_complexSerializers.ContainsKey(type))
                {
                    throw new InvalidOperationException(string.Format(Resources.SerializerRegistry_TypeAlreadyRegistered, type));
                }

                _complexSerializers.Add(type, serializer);
            }
        }

        /// <summary>
        /// Registers a serializer of a value type, such as string, int, or bool
        /// </summary>
        /// <param name="type">The type of the value to serialize.</param>
        /// <param name="serializer">The serializer to use when dealing with the given type.</param>
        internal static void RegisterValueSerializer(Type type, IValueSerializer serializer)
        {
            if (_serializersRegistered)
            {
                // even though we check again lower, this should help most of the time
                throw new InvalidOperationException(Resources.SerializerRegistry_FinishedRegistering);
            }

            lock (_serializersLock)
            {
                if (_serializersRegistered)
                {
                    throw new InvalidOperationException(Resources.SerializerRegistry_FinishedRegistering);
                }

                // to help support contract/model changes - always add the core serializer layer - if it's not there.
                RegisterCoreSerializers();

                if (_valueSerializers.ContainsKey(type))
                {
                    throw new InvalidOperationException(string.Format(Resources.SerializerRegistry_TypeAlreadyRegistered, type));
                }

                _valueSerializers.Add(type, serializer);

                // Only these types are considered when no exact match exists for a derived type.
                if (serializer.SupportsAssignableTypes)
                {
                    _assignableValueTypes.Add(type);
                }
            }
        }

        /// <summary>
        /// Registers an object builder for the specified type
        /// </summary>
        /// <param name="type">The type to register the object builder for</param>
        /// <param name="builder">The object builder that will build objects of this type</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void RegisterBuilder(Type type, IObjectBuilder builder)
        {
            if (_serializersRegistered)
            {
                // even though we check again lower, this should help most of the time
                throw new InvalidOperationException(Resources.SerializerRegistry_FinishedRegistering);
            }

            lock (_serializersLock)
            {
                if (_serializersRegistered)
                {
                    throw new InvalidOperationException(Resources.SerializerRegistry_FinishedRegistering);
                }

                // to help support contract/model changes - always add the core serializer layer - if it's not there.
                RegisterCoreSerializers();

                if (_objectBuilders.ContainsKey(type))
                {
                    throw new InvalidOperationException(string.Format(Resources.SerializerRegistry_TypeAlreadyRegistered, type));
                }

                _objectBuilders.Add(type, builder);
            }
        }

        /// <summary>
        /// Signals the serialization service that all serializers have been registered.
        /// After this, calls to add a serializer will fail.
        /// </summary>
        internal static void FinishRegisteringSerializers()
        {
            // Repeated calls do nothing. The core serializers are registered even when no one
            // registered anything else.
            if (!_serializersRegistered)
            {
                lock (_serializersLock)
                {
                    // to help support contract/model changes - always add the core serializer layer - even if it wasn't triggered.
                    RegisterCoreSerializers();

                    _serializersRegistered = true;
                }
            }
        }

        /// <summary>
        /// Gets a value's serializer based on the type of the value
        /// </summary>
        /// <param name="type">The type of the value that needs serialization</param>
        /// <returns>The appropriate serializer for the type</returns>
        internal static IValueSerializer GetValueSerializer(Type type)
        {
            // Lookups throw until registration is finished, so the tables are never read while
            // they may still be written.
            if (!_serializersRegistered)
            {
                throw new InvalidOperationException(Resources.SerializerRegistry_NotFinishedRegistering);
            }

            // An exact type match wins. Otherwise the most specific opted-in base type is used, or
            // null.
            if (_valueSerializers.TryGetValue(type, out var valueSerializer))
            {
                return valueSerializer;
            }

            return GetAssignableSerializer(_valueSerializers, _assignableValueTypes, type);
        }

        /// <summary>
        /// Gets a complex type's serializer based on the type of the value
        /// </summary>
        /// <param name="type">The type of the complex value that needs serialization</param>
        /// <returns>The appropriate serializer for the type</returns>
        internal static IComplexSerializer GetComplexSerializer(Type type)
        {
            if (!_serializersRegistered)
            {
                throw new InvalidOperationException(Resources.SerializerRegistry_NotFinishedRegistering);
            }

            if (_complexSerializers.TryGetValue(type, out var complexSerializer))
            {
                return complexSerializer;
            }

            // The object key is always registered here, so any type resolves to at least that
            // serializer.
            return GetAssignableSerializer(_complexSerializers, _complexSerializers.Keys, type);
        }

        /// <summary>
        /// Gets an object's builder based on the base type expected from the deserialization.
        /// </summary>
        /// <param name="type">The type being serialized</param>
        /// <returns>The object builder to create the given type</returns>
        internal static IObjectBuilder GetObjectBuilder(Type type)
        {
            if (!_serializersRegistered)
            {
                throw new InvalidOperationException(Resources.SerializerRegistry_NotFinishedRegistering);
            }

            if (_objectBuilders.TryGetValue(type, out var objectBuilder))
            {
                return objectBuilder;
            }

            return GetAssignableSerializer(_objectBuilders, _objectBuilders.Keys, type);
        }

        /// <summary>
        /// Among the keys that type can be assigned to, this keeps the most derived one. When two
        /// matching keys are unrelated, the one enumerated later wins.
        /// </summary>
        private static TSerializerType GetAssignableSerializer<TSerializerType>(Dictionary<Type, TSerializerType> serializers, IEnumerable<Type> assignableTypes, Type type)
            where TSerializerType : class
        {
            Type match = null;
            foreach (Type t in assignableTypes)
            {
                if (t.IsAssignableFrom(type))
                {
                    // If we have not yet found a serializer, or if the new serializer is more specific than the one we've found
                    // (represented by the new serializer being assignable to the old one)
                    if ((match == null) || !t.IsAssignableFrom(match))
                    {
                        match = t;
                    }
                }
            }

            // Return as null if we have no matches
            if (match == null)
            {
                // No assignable key means no serializer, and the caller receives null.
                return null;
            }

            return serializers[match];
        }

        /// <summary>
        /// Callers already hold _serializersLock. Monitor locks are reentrant, so this nested lock
        /// and the nested Register calls do not deadlock.
        /// </summary>
        private static void RegisterCoreSerializers()
        {
            if (_coreSerializedRegistered)
            {
                return;
            }

            lock (_serializersLock)
            {
                if (_coreSerializedRegistered)
                {
                    return;
                }

                // The flag is set before the Register calls below because each of them calls back
                // into this method. Without it, the recursion would never end.
                _coreSerializedRegistered = true;

                IObjectBuilder objbuilder = new ObjectSerializer();
                // The object entries act as the final fallback for assignable lookups of builders
                // and complex serializers.
                RegisterBuilder(typeof(object), objbuilder);

                // descend to core objects...
                IComplexSerializer iobject = new ObjectSerializer();
                RegisterComplexSerializer(typeof(object), iobject);

                IComplexSerializer idyobject = new DynamicObjectSerializer();
                RegisterComplexSerializer(typeof(IEcfDynamicObject), idyobject);

                // primitive values...
                IValueSerializer iValue = new BooleanSerializer();
                RegisterValueSerializer(typeof(bool), iValue);
                // Each nullable form shares its instance with the plain type. The serializer uses
                // valueType to choose a default or null for empty input.
                RegisterValueSerializer(typeof(bool?), iValue);

                iValue = new ByteSerializer();
                RegisterValueSerializer(typeof(byte), iValue);
                RegisterValueSerializer(typeof(byte?), iValue);

                iValue = new CharSerializer();
                RegisterValueSerializer(typeof(char), iValue);
                RegisterValueSerializer(typeof(char?), iValue);

                iValue = new DateTimeSerializer();
                RegisterValueSerializer(typeof(System.DateTime), iValue);
                RegisterValueSerializer(typeof(System.DateTime?), iValue);

                iValue = new DBNullSerializer();
                RegisterValueSerializer(typeof(System.DBNull), iValue);

                iValue = new SingleSerializer();
                RegisterValueSerializer(typeof(float), iValue);
                RegisterValueSerializer(typeof(float?), iValue);

                iValue = new DecimalSerializer();
                RegisterValueSerializer(typeof(decimal), iValue);
                RegisterValueSerializer(typeof(decimal?), iValue);

                iValue = new DoubleSerializer();
                RegisterValueSerializer(typeof(double), iValue);
                RegisterValueSerializer(typeof(double?), iValue);

                iValue = new Int16Serializer();
                RegisterValueSerializer(typeof(short), iValue);
                RegisterValueSerializer(typeof(short?), iValue);

                iValue = new Int32Serializer();
                RegisterValueSerializer(typeof(int), iValue);
                RegisterValueSerializer(typeof(int?), iValue);

                iValue = new Int64Serializer();
                RegisterValueSerializer(typeof(long), iValue);
                RegisterValueSerializer(typeof(long?), iValue);

                iValue = new StringSerializer();
                RegisterValueSerializer(typeof(string), iValue);

                iValue = new UuidSerializer();
                RegisterValueSerializer(typeof(Guid), iValue);
                RegisterValueSerializer(typeof(Guid?), iValue);

                iValue = new DataTableSerializer();
                RegisterValueSerializer(typeof(DataTable.IDataTable), iValue);

                iValue = new MValSerializer();
                RegisterValueSerializer(typeof(M.MVal), iValue);

                iValue = new LocalDateSerializer();
                RegisterValueSerializer(typeof(ILocalDateEcfValue), iValue);

                iValue = new LocalTimeSerializer();
                RegisterValueSerializer(typeof(ILocalTimeEcfValue), iValue);

                iValue = new LocalInstantSerializer();
                RegisterValueSerializer(typeof(ILocalInstantEcfValue), iValue);

                iValue = new OffsetInstantSerializer();
                RegisterValueSerializer(typeof(IOffsetInstantEcfValue), iValue);

                iValue = new ZonedInstantSerializer();
                RegisterValueSerializer(typeof(IZonedInstantEcfValue), iValue);
            }
        }
    }
}
