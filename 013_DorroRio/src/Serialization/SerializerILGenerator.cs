/*
 * Generates the parts shared by every generated serializer pair. One ILGenerator writes the
 * serialize method and another writes the deserialize method, while a concrete subclass supplies
 * the type-specific middle through EmitSerializeAndDeserializeBodies. Emit fixes the order:
 * declare and initialize locals, queue an IDeserializationCallback value on the deserialization
 * context, call OnDeserializing and OnSerializing methods, run the subclass bodies, fetch an
 * IObjectReference's real object and associate it with the object id, call OnDeserialized and
 * OnSerialized methods, then return from both methods. Every later phase reads the local indexes
 * recorded during set-up, so set-up must run first.
 */
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;

namespace DorroRio.Serialization
{
    internal abstract class SerializerILGenerator
    {
        /// <summary>
        /// Holds every method declared on TypeToBuild and on each of its base classes except
        /// object, with base classes first, so the callbacks emitted from this list run base before
        /// derived.
        /// </summary>
        protected readonly System.Collections.Generic.List<MethodInfo> _allMethodsInHierarchy;
        /// <summary>
        /// Parallel to _allMethodsInHierarchy by index. Each slot starts null and is passed by ref
        /// to SerializableTypeInfo.GetCustomAttribute in each of the four callback scans, so that
        /// call can keep per-method attribute data between scans.
        /// </summary>
        protected readonly System.Collections.Generic.IEnumerable<System.Attribute>[] _allMethodsAttributes;

        // ReSharper disable StaticMemberInGenericType
        protected static readonly MethodInfo GetUninitializedObject =
            typeof(FormatterServices).GetMethod("GetUninitializedObject");

        /// <summary>
        /// Used by LoadTypeInstance to turn an ldtoken handle into a Type object.
        /// </summary>
        protected static readonly MethodInfo GetTypeFromHandle = typeof(System.Type)
            .GetMethod("GetTypeFromHandle", new[] { typeof(System.RuntimeTypeHandle) });

        protected static readonly MethodInfo AddToDeserializationCallbackQueue = typeof(ObjectGraphDeserializationContext)
            .GetMethod("AddToDeserializationCallbackQueue", new[] { typeof(System.Runtime.Serialization.IDeserializationCallback) });

        protected static readonly MethodInfo AssociateObjectWithId = typeof(ObjectGraphDeserializationContext)
            .GetMethod("AssociateObjectWithId", new[] { typeof(uint), typeof(object) });

        /// <summary>
        /// This is an interface method, so EmitBeforeOnDeserialized invokes it with callvirt.
        /// </summary>
        protected static readonly MethodInfo GetRealObject = typeof(IObjectReference).GetMethod("GetRealObject");

        /// <summary>
        /// DeclaredOnly stops each level of the hierarchy walk from repeating inherited methods.
        /// Static and instance, public and non-public methods are all collected.
        /// </summary>
        private const BindingFlags MethodRetrievalFlags = BindingFlags.DeclaredOnly | BindingFlags.Instance
                                                           | BindingFlags.Static | BindingFlags.Public
                                                           | BindingFlags.NonPublic;

        // ReSharper restore StaticMemberInGenericType

        // ReSharper disable MemberCanBePrivate.Global
        protected const int IndexOfDeserializeIdOfObjectToDeserializeArgument = 1;
        /// <summary>
        /// These are the argument slots of the generated deserialize method: 1 is the object id, 2
        /// the SerializationInfo, 3 the ObjectGraphDeserializationContext and 4 the serializer
        /// provider. The base class reads the SerializationInfo slot only to test it for null.
        /// </summary>
        protected const int IndexOfDeserializeSerializationInfoArgument = 2;
        protected const int IndexOfDeserializeObjectGraphDeserializationContextArgument = 3;
        protected const int IndexOfDeserializeSerializerProviderArgument = 4;

        /// <summary>
        /// These are the argument slots of the generated serialize method: 1 is the object to
        /// serialize, typed object so value types arrive boxed, 2 the
        /// ObjectGraphSerializationContext and 3 the serializer provider.
        /// </summary>
        protected const int IndexOfSerializeObjectToSerializeArgument = 1;
        protected const int IndexOfSerializeObjectGraphSerializationContextArgument = 2;
        protected const int IndexOfSerializeSerializerProviderArgument = 3;
        // ReSharper restore MemberCanBePrivate.Global

        /// <summary>
        /// Gets the Type for this Type generation context.
        /// </summary>
        protected System.Type TypeToBuild { get; private set; }

        /// <summary>
        /// Gets a value indicating whether or not <see cref="TypeToBuild"/> implements a method where the deserialized
        /// value gets swapped out for the return value of that method, which must be done at the end of deserialization.
        /// </summary>
        protected bool TypeToBuildIsIObjectReference { get; private set; }

        /// <summary>
        /// Gets the <see cref="ILGenerator"/> used for deserialization generation.
        /// </summary>
        protected ILGenerator _dil { get; private set; }

        /// <summary>
        /// Gets the index of the local representing the value being hydrated (deserialized) in the deserialization method.
        /// </summary>
        /// <remarks>
        /// Although only reference types can have IDeserializationCallback hydrations (value types are copies, so the
        /// callback would be to short-lived memory), deserialized value types that are not returned directly from the
        /// serializer's Deserialize method must still be hydrated, so they get a local.
        /// </remarks>
        protected int IndexOfDeserializeValueToHydrateLocal { get; private set; }

        /// <summary>
        /// Gets the index of the local representing the <see cref="StreamingContext"/> used in deserialization.
        /// </summary>
        protected int IndexOfDeserializeStreamingContextLocal { get; private set; }

        /// <summary>
        /// Gets the index of the local representing the GetRealObject result in deserialization if this local is needed.
        /// </summary>
        protected int IndexOfDeserializeGetRealObjectResultLocal { get; private set; }

        /// <summary>
        /// Gets the index of a bool local used in deserialization to determine whether deserialization was performed in
        /// ISerializable flow.
        /// </summary>
        protected int IndexOfDeserializeCalledAsISerializableHelperLocal { get; private set; }

        /// <summary>
        /// Gets the <see cref="ILGenerator"/> used for serialization generation.
        /// </summary>
        protected ILGenerator _sil { get; private set; }

        /// <summary>
        /// Gets the index of the local representing the <see cref="StreamingContext"/> used in serialization.
        /// </summary>
        protected int IndexOfSerializeStreamingContextLocal { get; private set; }

        /// <summary>
        /// Gets the index of the local that holds the strongly typed value to serialize in serialization.
        /// </summary>
        protected int IndexOfSerializeValueToSerializeLocal { get; private set; }

        /// <summary>
        /// The constructor only records state and collects methods. No IL is written until Emit
        /// runs.
        /// </summary>
        protected SerializerILGenerator(System.Type typeToBuild, ILGenerator sil, ILGenerator dil)
        {
            _sil = sil;
            _dil = dil;
            TypeToBuild = typeToBuild;
            TypeToBuildIsIObjectReference = typeof(IObjectReference).IsAssignableFrom(typeToBuild);

            _allMethodsInHierarchy = new System.Collections.Generic.List<MethodInfo>();
            // This must run before the attribute array is allocated, because the array length is
            // taken from the filled list.
            PopulateAllMethodsInHierarchyOfTypeExcludingObject(typeToBuild);

            _allMethodsAttributes = new System.Collections.Generic.IEnumerable<System.Attribute>[_allMethodsInHierarchy.Count];
        }

        /// <summary>
        /// Runs between the begin and end callbacks, so the subclass can rely on every local index
        /// property already being set.
        /// </summary>
        protected abstract void EmitSerializeAndDeserializeBodies();

        /// <summary>
        /// Each call declares fresh locals and appends another ret to both method bodies, so it is
        /// meant to run once per generator pair.
        /// </summary>
        public void Emit()
        {
            EmitSetUp();
            EmitBeforeOnBegin();
            EmitOnBegin();
            EmitSerializeAndDeserializeBodies();
            EmitBeforeOnEnd();
            EmitOnEnd();
            EmitTearDown();
        }

        private void EmitSetUp()
        {
            EmitDeserializeSetUp();
            EmitSerializeSetUp();
        }

        protected virtual void EmitDeserializeSetUp()
        {
            // Declared here but not assigned. For a value type the local is typed object so the
            // value stays boxed, and callbacks can then change it in place through unbox.
            IndexOfDeserializeValueToHydrateLocal = DeclareDeserializeValueToHydrate();
            IndexOfDeserializeStreamingContextLocal = DeclareAndInitializeStreamingContext(_dil);

            // Only IObjectReference types get this local. It is set to null so it holds a definite
            // value before GetRealObject's result is stored into it.
            if (TypeToBuildIsIObjectReference)
            {
                IndexOfDeserializeGetRealObjectResultLocal = _dil.DeclareLocal(typeof(object)).LocalIndex;
                _dil.Emit(OpCodes.Ldnull);
                _dil.Emit(OpCodes.Stloc_S, IndexOfDeserializeGetRealObjectResultLocal);
            }

            IndexOfDeserializeCalledAsISerializableHelperLocal = DeclareAndInitializeDeserializeCalledAsISerializableHelperLocal();
        }

        protected void EmitSerializeSetUp()
        {
            // Converts the object argument into a typed local once, so callbacks and the subclass
            // body read it without repeated casts. Value types are copied out of the box by
            // unbox.any, and reference types are checked by castclass.
            IndexOfSerializeStreamingContextLocal = DeclareAndInitializeStreamingContext(_sil);

            IndexOfSerializeValueToSerializeLocal = _sil.DeclareLocal(TypeToBuild).LocalIndex;
            LoadArgument(_sil, IndexOfSerializeObjectToSerializeArgument);

            if (TypeToBuild.IsValueType)
            {
                _sil.Emit(OpCodes.Unbox_Any, TypeToBuild);
            }
            else
            {
                _sil.Emit(OpCodes.Castclass, TypeToBuild);
            }

            _sil.Emit(OpCodes.Stloc_S, IndexOfSerializeValueToSerializeLocal);
        }

        private void EmitBeforeOnBegin()
        {
            EmitBeforeOnDeserializing();
        }

        protected virtual void EmitBeforeOnDeserializing()
        {
            // For a type implementing IDeserializationCallback, passes the hydrate local's current
            // value, cast to the interface, to the context's queue. For a value type the local
            // holds the box, which castclass accepts.
            if (typeof(System.Runtime.Serialization.IDeserializationCallback).IsAssignableFrom(TypeToBuild))
            {
                LoadArgument(_dil, IndexOfDeserializeObjectGraphDeserializationContextArgument);
                LoadLocal(_dil, IndexOfDeserializeValueToHydrateLocal, loadAddress: false);
                _dil.Emit(OpCodes.Castclass, typeof(System.Runtime.Serialization.IDeserializationCallback));
                _dil.Emit(OpCodes.Call, AddToDeserializationCallbackQueue);
            }
        }

        private void EmitOnBegin()
        {
            EmitOnDeserializing();
            EmitOnSerializing();
        }

        protected virtual void EmitOnDeserializing()
        {
            // Calls each collected method marked OnDeserializing, in base-first order, passing the
            // hydrate value and the context local. The call opcode is non-virtual, so each method
            // runs as declared at its own level rather than dispatching to an override.
            for (var i = 0; i < _allMethodsAttributes.Length; i++)
            {
                MethodInfo method = _allMethodsInHierarchy[i];
                if (SerializableTypeInfo.GetCustomAttribute<OnDeserializingAttribute>(method, ref _allMethodsAttributes[i]) != null)
                {
                    LoadLocalToHydrateForDeserializeAndUnboxIfNeeded();
                    LoadLocal(_dil, IndexOfDeserializeStreamingContextLocal, loadAddress: false);
                    _dil.Emit(OpCodes.Call, method);
                }
            }
        }

        protected void EmitOnSerializing()
        {
            for (var i = 0; i < _allMethodsAttributes.Length; i++)
            {
                MethodInfo method = _allMethodsInHierarchy[i];
                if (SerializableTypeInfo.GetCustomAttribute<OnSerializingAttribute>(method, ref _allMethodsAttributes[i]) != null)
                {
                    // Calling an instance method on a struct needs the value's address, so ldloca
                    // is used for value types. The callback then changes the same local that the
                    // serialize body reads afterwards.
                    LoadLocal(_sil, IndexOfSerializeValueToSerializeLocal, loadAddress: TypeToBuild.IsValueType);
                    LoadLocal(_sil, IndexOfSerializeStreamingContextLocal, loadAddress: false);
                    _sil.Emit(OpCodes.Call, method);
                }
            }
        }

        private void EmitBeforeOnEnd()
        {
            EmitBeforeOnDeserialized();
        }

        protected virtual void EmitBeforeOnDeserialized()
        {
            // Runs after the subclass bodies and before the OnDeserialized callbacks.
            // GetRealObject is called on the hydrated value, its result is stored, and that result
            // is passed with the object id to AssociateObjectWithId.
            if (TypeToBuildIsIObjectReference)
            {
                LoadLocal(_dil, IndexOfDeserializeValueToHydrateLocal, loadAddress: false);
                _dil.Emit(OpCodes.Castclass, typeof(IObjectReference));

                LoadLocal(_dil, IndexOfDeserializeStreamingContextLocal, loadAddress: false);

                _dil.Emit(OpCodes.Callvirt, GetRealObject);
                _dil.Emit(OpCodes.Stloc_S, IndexOfDeserializeGetRealObjectResultLocal);

                LoadArgument(_dil, IndexOfDeserializeObjectGraphDeserializationContextArgument);
                LoadArgument(_dil, IndexOfDeserializeIdOfObjectToDeserializeArgument);
                LoadLocal(_dil, IndexOfDeserializeGetRealObjectResultLocal, loadAddress: false);

                _dil.Emit(OpCodes.Call, AssociateObjectWithId);
            }
        }

        private void EmitOnEnd()
        {
            EmitOnDeserialized();
            EmitOnSerialized();
        }

        /// <summary>
        /// OnDeserialized methods still receive the hydrated value, not the GetRealObject result.
        /// </summary>
        protected virtual void EmitOnDeserialized()
        {
            for (var i = 0; i < _allMethodsAttributes.Length; i++)
            {
                MethodInfo method = _allMethodsInHierarchy[i];
                if (SerializableTypeInfo.GetCustomAttribute<OnDeserializedAttribute>(method, ref _allMethodsAttributes[i]) != null)
                {
                    LoadLocalToHydrateForDeserializeAndUnboxIfNeeded();
                    LoadLocal(_dil, IndexOfDeserializeStreamingContextLocal, loadAddress: false);
                    _dil.Emit(OpCodes.Call, method);
                }
            }
        }

        protected void EmitOnSerialized()
        {
            for (var i = 0; i < _allMethodsAttributes.Length; i++)
            {
                MethodInfo method = _allMethodsInHierarchy[i];
                if (SerializableTypeInfo.GetCustomAttribute<OnSerializedAttribute>(method, ref _allMethodsAttributes[i]) != null)
                {
                    LoadLocal(_sil, IndexOfSerializeValueToSerializeLocal, loadAddress: TypeToBuild.IsValueType);
                    LoadLocal(_sil, IndexOfSerializeStreamingContextLocal, loadAddress: false);
                    _sil.Emit(OpCodes.Call, method);
                }
            }
        }

        /// <summary>
        /// The deserialize method returns the GetRealObject result for IObjectReference types and
        /// the hydrated value otherwise. The serialize method returns with nothing pushed.
        /// </summary>
        private void EmitTearDown()
        {
            if (TypeToBuildIsIObjectReference)
            {
                LoadLocal(_dil, IndexOfDeserializeGetRealObjectResultLocal, loadAddress: false);
            }
            else
            {
                LoadLocal(_dil, IndexOfDeserializeValueToHydrateLocal, loadAddress: false);
            }

            _dil.Emit(OpCodes.Ret);
            _sil.Emit(OpCodes.Ret);
        }

        protected static void LoadArgument(ILGenerator ilg, int argumentIndex)
        {
            ilg.Emit(OpCodes.Ldarg_S, argumentIndex);
        }

        /// <summary>
        /// When loadAddress is true, pushes a managed pointer instead of the value, which is what
        /// calling an instance method on a struct local requires.
        /// </summary>
        protected static void LoadLocal(ILGenerator ilg, int localIndex, bool loadAddress = false)
        {
            if (loadAddress)
            {
                ilg.Emit(OpCodes.Ldloca_S, localIndex);
            }
            else
            {
                ilg.Emit(OpCodes.Ldloc_S, localIndex);
            }
        }

        /// <summary>
        /// Pushes the Type object for the given type, the IL form of typeof, using ldtoken followed
        /// by GetTypeFromHandle.
        /// </summary>
        protected static void LoadTypeInstance(ILGenerator ilg, System.Type type)
        {
            ilg.Emit(OpCodes.Ldtoken, type);
            ilg.Emit(OpCodes.Call, GetTypeFromHandle);
        }

        /// <summary>
        /// initobj zeroes the new local, so each callback receives an all-default StreamingContext.
        /// </summary>
        private static int DeclareAndInitializeStreamingContext(ILGenerator ilg)
        {
            System.Type streamingContextType = typeof(StreamingContext);
            LocalBuilder streamingContextLocal = ilg.DeclareLocal(streamingContextType);
            ilg.Emit(OpCodes.Ldloca_S, streamingContextLocal.LocalIndex);
            ilg.Emit(OpCodes.Initobj, streamingContextType);
            return streamingContextLocal.LocalIndex;
        }

        private int DeclareDeserializeValueToHydrate()
        {
            LocalBuilder ret;
            if (TypeToBuild.IsValueType)
            {
                ret = _dil.DeclareLocal(typeof(object));
            }
            else
            {
                ret = _dil.DeclareLocal(TypeToBuild);
            }

            return ret.LocalIndex;
        }

        /// <summary>
        /// Stores whether the SerializationInfo argument is non-null. With null, the first ceq
        /// pushes 1, the second ceq compares 1 with 0 and stores false; with a non-null argument
        /// the first pushes 0 and the stored value is true.
        /// </summary>
        private int DeclareAndInitializeDeserializeCalledAsISerializableHelperLocal()
        {
            int ret = _dil.DeclareLocal(typeof(bool)).LocalIndex;
            LoadArgument(_dil, IndexOfDeserializeSerializationInfoArgument);
            _dil.Emit(OpCodes.Ldnull);
            _dil.Emit(OpCodes.Ceq);
            _dil.Emit(OpCodes.Ldc_I4_0);
            _dil.Emit(OpCodes.Ceq);
            _dil.Emit(OpCodes.Stloc_S, ret);
            return ret;
        }

        /// <summary>
        /// For a value type, unbox pushes a pointer into the boxed value held in the local rather
        /// than a copy. This lets a callback's field changes reach the value that deserialize later
        /// returns.
        /// </summary>
        protected void LoadLocalToHydrateForDeserializeAndUnboxIfNeeded()
        {
            _dil.Emit(OpCodes.Ldloc_S, IndexOfDeserializeValueToHydrateLocal);
            if (TypeToBuild.IsValueType)
            {
                _dil.Emit(OpCodes.Unbox, TypeToBuild);
            }
        }

        /// <summary>
        /// Recurses to the base type before adding the type's own methods, so base-class methods
        /// take the lowest indexes. The recursion stops at object, whose methods are never
        /// collected.
        /// </summary>
        private void PopulateAllMethodsInHierarchyOfTypeExcludingObject(System.Type type)
        {
            // Base types must come first.
            if (type == typeof(object))
            {
                return;
            }

            PopulateAllMethodsInHierarchyOfTypeExcludingObject(type.BaseType);

            _allMethodsInHierarchy.AddRange(type.GetMethods(MethodRetrievalFlags));
        }
    }
}
