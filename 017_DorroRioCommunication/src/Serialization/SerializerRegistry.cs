using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication.Serialization
{
    /// <summary>
    /// A registory of the types that the Epic Communication Layer is able to serialize, as well as the properties of those types.
    /// </summary>
    /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static class SerializerRegistry
    {
        /* Stores serializers for value types. A value serializer serializes a value directly into a single string. Subtypes are not directly supported. */
        private static readonly Dictionary<Type, IValueSerializer> _valueSerializers = new Dictionary<Type, IValueSerializer>();
        /// <summary>
        /// Holds only the value types whose serializer reports SupportsAssignableTypes, in
        /// registration order. This is the candidate list GetValueSerializer scans when no exact
        /// match exists.
        /// </summary>
        private static readonly List<Type> _assignableValueTypes = new List<Type>();

        /* Stores type serializers. A type serializer serializes an object into a collection of strings, representing the object's properties. Subtypes are supported, as long as the serializer
         * can serialize the subtype. */
        private static readonly Dictionary<Type, IComplexSerializer> _complexSerializers = new Dictionary<Type, IComplexSerializer>();

        /* Stores object builders. The object builders are used for building new instances of types that the Epic Communication layer is unable to build, e.g. the 'object' type or interfaces. */
        private static readonly Dictionary<Type, IObjectBuilder> _objectBuilders = new Dictionary<Type, IObjectBuilder>();

        /* Lock used when registering more serializers. */
        private static readonly object _serializersLock = new object();

        /* Flag set when all serializers have been registered. */
        private static volatile bool _serializersRegistered = false;

        /* Flag set when all of the core types have been registered. */
        private static volatile bool _coreSerializedRegistered = false;

        /// <summary>
        /// Registers the specified complex type serializer for serializing instances of the specified type.
        /// </summary>
        /// <param name="type">The type of the instances the serializer can serialize.</param>
        /// <param name="serializer">The serializer to register.</param>
        /// <exception cref="T:System.InvalidOperationException">A serializer has already been registered for the specified type or all serializers have been registered.</exception>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void RegisterComplexSerializer(Type type, IComplexSerializer serializer)
        {
            // Lock-free fast rejection once registration is closed. The same test is repeated
            // under the lock, because another thread may finish registration between this check
            // and taking the lock.
            if (_serializersRegistered)
                throw new InvalidOperationException(Resources.SerializerRegistry_FinishedRegistering);

            lock (_serializersLock)
            {
                if (_serializersRegistered)
                    throw new InvalidOperationException(Resources.SerializerRegistry_FinishedRegistering);

                // Core serializers are always added before any caller's entry. Registering a core
                // type again (for example typeof(int) or typeof(object)) therefore throws the
                // duplicate error rather than replacing it.
                RegisterCoreSerializers();

                // Duplicates throw instead of overwriting. A null type makes the Dictionary throw
                // ArgumentNullException; the serializer itself is not checked.
                if (_complexSerializers.ContainsKey(type))
                    throw new InvalidOperationException($"{string.Format(Resources.SerializerRegistry_TypeAlreadyRegistered, type)}");

                _complexSerializers.Add(type, serializer);
            }
        }

        /// <summary>
        /// Registers the specified value serializer for serializing instances of the specified type.
        /// </summary>
        /// <param name="type">The type of the instances the serializer can serialize.</param>
        /// <param name="serializer">The serializer to register.</param>
        /// <exception cref="T:System.InvalidOperationException">A serializer has already been registered for the specified type or all serializers have been registered.</exception>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        internal static void RegisterValueSerializer(Type type, IValueSerializer serializer)
        {
            // Same double-checked pattern as RegisterComplexSerializer.
            if (_serializersRegistered)
                throw new InvalidOperationException(Resources.SerializerRegistry_FinishedRegistering);

            lock (_serializersLock)
            {
                if (_serializersRegistered)
                    throw new InvalidOperationException(Resources.SerializerRegistry_FinishedRegistering);

                // Runs while this thread already holds the lock. Monitor locks are re-entrant, so
                // the nested Register calls do not deadlock.
                RegisterCoreSerializers();

                if (_valueSerializers.ContainsKey(type))
                    throw new InvalidOperationException($"{string.Format(Resources.SerializerRegistry_TypeAlreadyRegistered, type)}");

                _valueSerializers.Add(type, serializer);

                // Serializers that do not support assignable types match only their exact type. A
                // subtype gets no value serializer from them.
                if (serializer.SupportsAssignableTypes)
                {
                    _assignableValueTypes.Add(type);
                }
            }
        }

        /// <summary>
        /// Registers the specified object builder for building objects of the specified type.
        /// </summary>
        /// <param name="type">The base type of the object.</param>
        /// <param name="builder">The object builder to register.</param>
        /// <exception cref="T:System.InvalidOperationException">A builder has already been registered for the specified type or all serializers have been registered.</exception>
        /// <exception cref="ArgumentNullException"> <paramref name="type"/> is <see langword="null"/>.</exception>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void RegisterBuilder(Type type, IObjectBuilder builder)
        {
            if (_serializersRegistered)
                throw new InvalidOperationException(Resources.SerializerRegistry_FinishedRegistering);

            lock (_serializersLock)
            {
                if (_serializersRegistered)
                    throw new InvalidOperationException(Resources.SerializerRegistry_FinishedRegistering);

                RegisterCoreSerializers();

                if (_objectBuilders.ContainsKey(type))
                    throw new InvalidOperationException($"{string.Format(Resources.SerializerRegistry_TypeAlreadyRegistered, type)}");

                _objectBuilders.Add(type, builder);
            }
        }

        /// <summary>
        /// Indicates that serializers should no longer be registered. Attempts to register a new serializer after this call was made will result in an <seealso cref="InvalidOperationException"/>.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        internal static void FinishRegisteringSerializers()
        {
            // Calling this more than once is harmless. Two threads passing this check both just
            // set the flag under the lock.
            if (!_serializersRegistered)
            {
                lock (_serializersLock)
                {
                    // Core serializers are registered even if nothing else was, so lookups always
                    // see the built-in types.
                    RegisterCoreSerializers();
                    // Set last, under the lock, so a reader that sees true sees fully populated
                    // dictionaries. Lookups take no lock and rely on no writes happening after
                    // this point.
                    _serializersRegistered = true;
                }
            }
        }

        /// <summary>
        /// Gets the value serializer registered for the specified type.
        /// </summary>
        /// <param name="type">The type to get the serializer for.</param>
        /// <returns>The value serializer for the specified type.</returns>
        /// <exception cref="InvalidOperationException">FinishRegisteringSerializers has not been called.</exception>
        internal static IValueSerializer GetValueSerializer(Type type)
        {
            // Lookups are refused until registration is closed. This keeps reads from racing with
            // writes to the dictionaries.
            if (!_serializersRegistered)
                throw new InvalidOperationException(Resources.SerializerRegistry_NotFinishedRegistering);

            IValueSerializer directSerializer;
            if (_valueSerializers.TryGetValue(type, out directSerializer))
                return directSerializer;

            // Falls back to the nearest registered base type or interface among assignable value
            // types. Returns null if none match.
            return GetAssignableSerializer(_valueSerializers, _assignableValueTypes, type);
        }

        /// <summary>
        /// Gets the complex serializer registered for the specified type.
        /// </summary>
        /// <param name="type">The type to get the serializer for.</param>
        /// <returns>The complex serializer for the specified type.</returns>
        /// <exception cref="InvalidOperationException">FinishRegisteringSerializers has not been called.</exception>
        internal static IComplexSerializer GetComplexSerializer(Type type)
        {
            if (!_serializersRegistered)
                throw new InvalidOperationException(Resources.SerializerRegistry_NotFinishedRegistering);

            IComplexSerializer directSerializer;
            if (_complexSerializers.TryGetValue(type, out directSerializer))
                return directSerializer;

            // Every complex key takes part in subtype matching. Because typeof(object) is a core
            // complex entry, every type matches at least that one.
            return GetAssignableSerializer(_complexSerializers, _complexSerializers.Keys, type);
        }

        /// <summary>
        /// Gets the object builder registered for the specified type.
        /// </summary>
        /// <param name="type">The type to get the builder for.</param>
        /// <returns>The object builder for the specified type.</returns>
        /// <exception cref="InvalidOperationException">FinishRegisteringSerializers has not been called.</exception>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        internal static IObjectBuilder GetObjectBuilder(Type type)
        {
            if (!_serializersRegistered)
                throw new InvalidOperationException(Resources.SerializerRegistry_NotFinishedRegistering);

            IObjectBuilder directSerializer;
            if (_objectBuilders.TryGetValue(type, out directSerializer))
                return directSerializer;

            // As with complex serializers, typeof(object) is always a builder key, so any type
            // finds at least the object builder.
            return GetAssignableSerializer(_objectBuilders, _objectBuilders.Keys, type);
        }

        /// <summary>
        /// Attempts to find a valid assignable serializer for the specified type.
        /// </summary>
        /// <typeparam name="TSerializerType">The type of the serializer.</typeparam>
        /// <param name="serializers">The set of serializers to check.</param>
        /// <param name="assignableTypes">The registered assignable types.</param>
        /// <param name="type">The type to retrieve a serializer for.</param>
        /// <returns>A serializer for the type specified, or null if no valid serializer could be found.</returns>
        private static TSerializerType GetAssignableSerializer<TSerializerType>(Dictionary<Type, TSerializerType> serializers, IEnumerable<Type> assignableTypes, Type type)
            where TSerializerType : class
        {
            // Example: for a type implementing IEcfDynamicObject, with candidates object then
            // IEcfDynamicObject, object matches first. IEcfDynamicObject then replaces it, because
            // IEcfDynamicObject is not assignable from object. In the reverse order object is
            // skipped, because it is assignable from IEcfDynamicObject. Between two unrelated
            // matches, the later one in enumeration order wins.
            Type match = null;

            // Loop through all of the assignable types in order, saving the last match we've come across (unless it's assignable to us). Go through all of them, and give priority to the last match,
            // unless a later match is assignable to us.
            foreach (Type t in assignableTypes)
            {
                // True when type is t itself, derives from it or implements it.
                if (t.IsAssignableFrom(type))
                {
                    if (match == null || !t.IsAssignableFrom(match))
                        match = t;
                }
            }

            if (match == null)
                return null;

            // match always comes from assignableTypes, whose entries are all keys of serializers,
            // so this indexer lookup finds it.
            return serializers[match];
        }

        /// <summary>
        /// Registers the serializers for the core types we have built in support for.
        /// </summary>
        private static void RegisterCoreSerializers()
        {
            // Lock-free check. Callers usually already hold _serializersLock, and re-entering it
            // here is allowed.
            if (_coreSerializedRegistered)
                return;

            lock (_serializersLock)
            {
                if (_coreSerializedRegistered)
                    return;

                // Must be set before the Register calls below. Each of them calls back into this
                // method, and without the flag they would recurse without end.
                _coreSerializedRegistered = true;
                // Separate ObjectSerializer instances fill the builder role and the complex
                // serializer role.
                IObjectBuilder builder = new ObjectSerializer();
                RegisterBuilder(typeof(object), builder);
                IComplexSerializer serializer = new ObjectSerializer();
                RegisterComplexSerializer(typeof(object), serializer);

                serializer = new DynamicObjectSerializer();
                RegisterComplexSerializer(typeof(IEcfDynamicObject), serializer);

                // Special Simple Types
                IValueSerializer simpleSerializer = new BooleanSerializer();
                // bool? is a distinct Type from bool. These serializers do not support assignable
                // types, so the nullable form needs its own exact entry.
                RegisterValueSerializer(typeof(bool), simpleSerializer);
                RegisterValueSerializer(typeof(bool?), simpleSerializer);

                simpleSerializer = new ByteSerializer();
                RegisterValueSerializer(typeof(byte), simpleSerializer);
                RegisterValueSerializer(typeof(byte?), simpleSerializer);

                simpleSerializer = new CharSerializer();
                RegisterValueSerializer(typeof(char), simpleSerializer);
                RegisterValueSerializer(typeof(char?), simpleSerializer);

                simpleSerializer = new DateTimeSerializer();
                RegisterValueSerializer(typeof(DateTime), simpleSerializer);
                RegisterValueSerializer(typeof(DateTime?), simpleSerializer);

                simpleSerializer = new DBNullSerializer();
                // DBNull and string are reference types, so they have no nullable form to
                // register.
                RegisterValueSerializer(typeof(DBNull), simpleSerializer);

                simpleSerializer = new SingleSerializer();
                RegisterValueSerializer(typeof(float), simpleSerializer);
                RegisterValueSerializer(typeof(float?), simpleSerializer);

                simpleSerializer = new DecimalSerializer();
                RegisterValueSerializer(typeof(decimal), simpleSerializer);
                RegisterValueSerializer(typeof(decimal?), simpleSerializer);

                simpleSerializer = new DoubleSerializer();
                RegisterValueSerializer(typeof(double), simpleSerializer);
                RegisterValueSerializer(typeof(double?), simpleSerializer);

                simpleSerializer = new Int16Serializer();
                RegisterValueSerializer(typeof(short), simpleSerializer);
                RegisterValueSerializer(typeof(short?), simpleSerializer);

                simpleSerializer = new Int32Serializer();
                RegisterValueSerializer(typeof(int), simpleSerializer);
                RegisterValueSerializer(typeof(int?), simpleSerializer);

                simpleSerializer = new Int64Serializer();
                RegisterValueSerializer(typeof(long), simpleSerializer);
                RegisterValueSerializer(typeof(long?), simpleSerializer);

                simpleSerializer = new StringSerializer();
                RegisterValueSerializer(typeof(string), simpleSerializer);

                simpleSerializer = new UuidSerializer();
                RegisterValueSerializer(typeof(Guid), simpleSerializer);
                RegisterValueSerializer(typeof(Guid?), simpleSerializer);

                // And complex classes we have special support for.
                simpleSerializer = new DataTableSerializer();
                // An interface registered as a value type. Implementations resolve to it only if
                // DataTableSerializer reports SupportsAssignableTypes; otherwise only the exact
                // interface type matches.
                RegisterValueSerializer(typeof(DorroRio.DataTable.IDataTable), simpleSerializer);

                simpleSerializer = new MValSerializer();
                RegisterValueSerializer(typeof(DorroRio.M.MVal), simpleSerializer);

                // DorroRio.TimeZone types
                simpleSerializer = new LocalDateSerializer();
                RegisterValueSerializer(typeof(ILocalDateEcfValue), simpleSerializer);

                simpleSerializer = new LocalTimeSerializer();
                RegisterValueSerializer(typeof(ILocalTimeEcfValue), simpleSerializer);

                simpleSerializer = new LocalInstantSerializer();
                RegisterValueSerializer(typeof(ILocalInstantEcfValue), simpleSerializer);

                simpleSerializer = new OffsetInstantSerializer();
                RegisterValueSerializer(typeof(IOffsetInstantEcfValue), simpleSerializer);

                simpleSerializer = new ZonedInstantSerializer();
                RegisterValueSerializer(typeof(IZonedInstantEcfValue), simpleSerializer);
            }
        }
    }
}
