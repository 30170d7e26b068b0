using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;

namespace DorroRio.Serialization
{
    /// <summary>
    /// Template for emitting paired Serialize and Deserialize methods for one type; subclasses
    /// supply the body between the begin and end callback stages, and every helper assumes the
    /// argument indexes declared below.
    /// </summary>
    internal abstract class SerializerILGenerator
    {
        // Arguments set in the Deserialization method
        protected const int IndexOfDeserializeIdOfObjectToDeserializeArgument = 1;
        /// <summary>
        /// Null unless the type is being deserialized through ISerializable; the helper local
        /// records that case.
        /// </summary>
        protected const int IndexOfDeserializeSerializationInfoArgument = 2;
        protected const int IndexOfDeserializeObjectGraphDeserializationContextArgument = 3;
        protected const int IndexOfDeserializeSerializerProviderArgument = 4;

        // Arguments set in the Serialization method
        protected const int IndexOfSerializeObjectToSerializeArgument = 1;
        protected const int IndexOfSerializeObjectGraphSerializationContextArgument = 2;
        protected const int IndexOfSerializeSerializerProviderArgument = 3;

        /// <summary>
        /// FormatterServices.GetUninitializedObject creates an instance without running any
        /// constructor.
        /// </summary>
        protected static readonly MethodInfo GetUninitializedObject = typeof(FormatterServices).GetMethod("GetUninitializedObject");
        protected static readonly MethodInfo GetTypeFromHandle = typeof(Type).GetMethod("GetTypeFromHandle", new Type[] { typeof(RuntimeTypeHandle) });
        protected static readonly MethodInfo AddToDeserializationCallbackQueue = typeof(ObjectGraphDeserializationContext).GetMethod("AddToDeserializationCallbackQueue", new Type[] { typeof(IDeserializationCallback) });
        protected static readonly MethodInfo AssociateObjectWithId = typeof(ObjectGraphDeserializationContext).GetMethod("AssociateObjectWithId", new Type[] { typeof(uint), typeof(object) });
        protected static readonly MethodInfo GetRealObject = typeof(IObjectReference).GetMethod("GetRealObject");

        protected Type TypeToBuild { get; private set; }
        protected IEnumerable<Type> TypeHierarchy { get; private set; }
        protected bool TypeToBuildIsIObjectReference { get; private set; }

        protected ILGenerator _dil { get; private set; } // Shortcut to the Deserialize IL generator
        protected int IndexOfDeserializeValueToHydrateLocal { get; private set; } // Variable to store the instance of the type being constructed
        protected int IndexOfDeserializeStreamingContextLocal { get; private set; } // Variable to store a new and default StreamingContext
        protected int IndexOfDeserializeGetRealObjectResultLocal { get; private set; } // Variable to store the result of the call to GetRealObject on an IObjectReference
        protected int IndexOfDeserializeCalledAsISerializableHelperLocal { get; private set; }  // Variable to store whether a SerializationInfo was passed to Deserialize

        protected ILGenerator _sil { get; private set; } // Shortcut to the Serialize IL generator
        protected int IndexOfSerializeStreamingContextLocal { get; private set; } // Variable to store a new and default StreamingContext
        protected int IndexOfSerializeValueToSerializeLocal { get; private set; } // Variable to store the object that is being serialized

        protected SerializerILGenerator(Type typeToBuild, ILGenerator sil, ILGenerator dil)
        {
            _sil = sil;
            _dil = dil;
            TypeToBuild = typeToBuild;
            // Decides whether Deserialize returns the GetRealObject result instead of the hydrated
            // instance.
            TypeToBuildIsIObjectReference = typeof(IObjectReference).IsAssignableFrom(typeToBuild);
            // Base-first order, so callbacks declared on base classes run before those on derived
            // classes.
            TypeHierarchy = GetTypeHierarchyExcludingObject(typeToBuild);
        }

        protected abstract void EmitSerializeAndDeserializeBodies();

        // Output of both deserialize and serialize: complete IL implementation of Deserialize and Serialize methods.
        public void Emit()
        {
            // Order matters: locals must be declared before any stage loads them, and
            // GetRealObject must run before the OnDeserialized callbacks.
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
            // Create and initialize a StreamingContext to pass to constructors, deserialization callbacks, and serialization callbacks
            IndexOfDeserializeValueToHydrateLocal = DeclareDeserializeValueToHydrate();
            // DeclareDeserializeValueToHydrate only declares the local; assigning it is left to
            // subclasses, and it must hold the instance before the callback stages load it.
            IndexOfDeserializeStreamingContextLocal = DeclareAndInitializeStreamingContext(_dil);
            // Declare a variable to store the result of a GetRealObject call, initialized to null
            if (TypeToBuildIsIObjectReference)
            {
                // Starts as null so the local is definitely assigned even before GetRealObject
                // stores into it.
                IndexOfDeserializeGetRealObjectResultLocal = _dil.DeclareLocal(typeof(object)).LocalIndex;
                _dil.Emit(OpCodes.Ldnull);
                _dil.Emit(OpCodes.Stloc_S, IndexOfDeserializeGetRealObjectResultLocal);
            }
            // Emits code to store whether a SerializationInfo was passed to Deserialize.
            IndexOfDeserializeCalledAsISerializableHelperLocal = DeclareAndInitializeDeserializeCalledAsISerializableHelperLocal();
        }

        protected void EmitSerializeSetUp()
        {
            // Create and initialize a StreamingContext to pass to constructors, deserialization callbacks, and serialization callbacks
            IndexOfSerializeStreamingContextLocal = DeclareAndInitializeStreamingContext(_sil);
            
            // Set up the value to serialize
            IndexOfSerializeValueToSerializeLocal = _sil.DeclareLocal(TypeToBuild).LocalIndex;
            // The argument arrives as object, so it is cast or unboxed into a typed local the
            // callbacks can use.
            LoadArgument(_sil, IndexOfSerializeObjectToSerializeArgument);
            if (TypeToBuild.IsValueType)
            {
                // The local holds a copy, so callbacks that mutate a struct change the copy and
                // not the caller's boxed value.
                _sil.Emit(OpCodes.Unbox_Any, TypeToBuild); // Unbox to this specific struct and copy it into the local variable
            }
            else
            {
                _sil.Emit(OpCodes.Castclass, TypeToBuild);
            }
            _sil.Emit(OpCodes.Stloc_S, IndexOfSerializeValueToSerializeLocal);
        }

        private void EmitBeforeOnBegin()
        {
            // Put anything that must happen before initial hydration happens in Deserialize
            EmitBeforeOnDeserializing();
        }

        protected virtual void EmitBeforeOnDeserializing()
        {
            // If the type implements IDeserializationCallback, we need to add the instance to the callback list
            if (typeof(IDeserializationCallback).IsAssignableFrom(TypeToBuild))
            {
                // Queued before any field is hydrated, so the instance is in the callback queue
                // even if nested objects reference it first.
                LoadArgument(_dil, IndexOfDeserializeObjectGraphDeserializationContextArgument);
                LoadLocal(_dil, IndexOfDeserializeValueToHydrateLocal, false);
                _dil.Emit(OpCodes.Castclass, typeof(IDeserializationCallback));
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
            // Find all callbacks on this object, and call them.
            var methods = GetAllMethodsInHierarchyWithAttribute(TypeHierarchy, typeof(OnDeserializingAttribute));
            foreach (var method in methods)
            {
                // Struct callbacks need a pointer into the box so that their changes persist in
                // the boxed instance.
                LoadLocalToHydrateForDeserializeAndUnboxIfNeeded();
                LoadLocal(_dil, IndexOfDeserializeStreamingContextLocal, false);
                _dil.Emit(OpCodes.Call, method);
            }
        }

        protected void EmitOnSerializing()
        {
            // Find all callbacks on this object, and call them.
            var methods = GetAllMethodsInHierarchyWithAttribute(TypeHierarchy, typeof(OnSerializingAttribute));
            foreach (var method in methods)
            {
                // Value types pass the local's address so that instance callbacks run on the local
                // itself.
                LoadLocal(_sil, IndexOfSerializeValueToSerializeLocal, TypeToBuild.IsValueType);
                LoadLocal(_sil, IndexOfSerializeStreamingContextLocal, false);
                _sil.Emit(OpCodes.Call, method);
            }
        }
        
        private void EmitBeforeOnEnd()
        {
            EmitBeforeOnDeserialized();
        }

        protected virtual void EmitBeforeOnDeserialized()
        {
            // We MUST call GetRealObject before calling OnDeserialized
            if (TypeToBuildIsIObjectReference)
            {
                // Store the IObjectReference that should be returned from deserialization
                LoadLocal(_dil, IndexOfDeserializeValueToHydrateLocal, false);
                // GetRealObject is called through the interface, so Callvirt reaches explicit
                // implementations as well.
                _dil.Emit(OpCodes.Castclass, typeof(IObjectReference));
                LoadLocal(_dil, IndexOfDeserializeStreamingContextLocal, false);
                _dil.Emit(OpCodes.Callvirt, GetRealObject);
                _dil.Emit(OpCodes.Stloc_S, IndexOfDeserializeGetRealObjectResultLocal);
                // Associate the real object with the id before the OnDeserialized callbacks run
                LoadArgument(_dil, IndexOfDeserializeObjectGraphDeserializationContextArgument);
                LoadArgument(_dil, IndexOfDeserializeIdOfObjectToDeserializeArgument);
                LoadLocal(_dil, IndexOfDeserializeGetRealObjectResultLocal, false);
                _dil.Emit(OpCodes.Call, AssociateObjectWithId);
            }
        }

        private void EmitOnEnd()
        {
            EmitOnDeserialized();
            EmitOnSerialized();
        }

        protected virtual void EmitOnDeserialized()
        {
            // Find all callbacks on this object, and call them.
            var methods = GetAllMethodsInHierarchyWithAttribute(TypeHierarchy, typeof(OnDeserializedAttribute));
            foreach (var method in methods)
            {
                LoadLocalToHydrateForDeserializeAndUnboxIfNeeded();
                LoadLocal(_dil, IndexOfDeserializeStreamingContextLocal, false);
                _dil.Emit(OpCodes.Call, method);
            }
        }

        protected void EmitOnSerialized()
        {
            // Find all callbacks on this object, and call them.
            var methods = GetAllMethodsInHierarchyWithAttribute(TypeHierarchy, typeof(OnSerializedAttribute));
            foreach (var method in methods)
            {
                LoadLocal(_sil, IndexOfSerializeValueToSerializeLocal, TypeToBuild.IsValueType);
                LoadLocal(_sil, IndexOfSerializeStreamingContextLocal, false);
                _sil.Emit(OpCodes.Call, method);
            }
        }

        private void EmitTearDown()
        {
            if (TypeToBuildIsIObjectReference)
            {
                LoadLocal(_dil, IndexOfDeserializeGetRealObjectResultLocal, false);
            }
            else
            {
                LoadLocal(_dil, IndexOfDeserializeValueToHydrateLocal, false);
            }
            _dil.Emit(OpCodes.Ret);
            // Serialize returns nothing, so both methods end here and no later stage can add code
            // after them.
            _sil.Emit(OpCodes.Ret);
        }

        protected static void LoadArgument(ILGenerator ilg, int argumentIndex)
        {
            // Ldarg_S takes a one-byte operand, so argument indexes must stay below 256.
            ilg.Emit(OpCodes.Ldarg_S, argumentIndex);
        }

        protected static void LoadLocal(ILGenerator ilg, int localIndex, bool loadAddress)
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

        protected static void LoadTypeInstance(ILGenerator ilg, Type type)
        {
            // Ldtoken embeds the exact type, avoiding a name lookup at run time.
            ilg.Emit(OpCodes.Ldtoken, type);               // Type token must be used to load things from the correct assembly
            ilg.Emit(OpCodes.Call, GetTypeFromHandle);     // Type.GetTypeFromHandle ... we need to make this call to convert it to a real System.Type
            // TypeInstance is now pushed on the stack
        }

        private static int DeclareAndInitializeStreamingContext(ILGenerator ilg)
        {
            // Initialize a local StreamingContext
            var streamungContextType = typeof(StreamingContext);
            LocalBuilder localValueToSerialize = ilg.DeclareLocal(streamungContextType);
            // Initobj through the address zeroes the struct, giving a default StreamingContext.
            ilg.Emit(OpCodes.Ldloca_S, localValueToSerialize.LocalIndex);
            ilg.Emit(OpCodes.Initobj, streamungContextType);
            return localValueToSerialize.LocalIndex;
        }

        private int DeclareDeserializeValueToHydrate()
        {
            // Declare a local of type TypeToBuild that we will build
            LocalBuilder localValueToHydrate;
            if (TypeToBuild.IsValueType)
            {
                // Boxed so that one heap instance can be shared with the context and the
                // callbacks, and mutated through Unbox pointers.
                localValueToHydrate = _dil.DeclareLocal(typeof(object)); // Value types are held boxed
            }
            else
            {
                localValueToHydrate = _dil.DeclareLocal(TypeToBuild);
            }
            var indexOfLocalValueToHydrate = localValueToHydrate.LocalIndex;
            return indexOfLocalValueToHydrate;
        }

        private int DeclareAndInitializeDeserializeCalledAsISerializableHelperLocal()
        {
            // Stores whether a SerializationInfo was passed to Deserialize, which can only happen when TypeToBuild implements ISerializable.
            var indexOfToSkipAdHocConstructionCheck = _dil.DeclareLocal(typeof(bool)).LocalIndex;
            LoadArgument(_dil, IndexOfDeserializeSerializationInfoArgument);
            _dil.Emit(OpCodes.Ldnull);
            // Two Ceq steps compute info != null, since IL has no direct not-equal comparison.
            _dil.Emit(OpCodes.Ceq);                                                 // serializationInfoArgument == null
            _dil.Emit(OpCodes.Ldc_I4_0);                                            // 0
            _dil.Emit(OpCodes.Ceq);                                                 // flip serializationInfoArgument == null (from true to false and vice-versa)
            _dil.Emit(OpCodes.Stloc_S, indexOfToSkipAdHocConstructionCheck);
            return indexOfToSkipAdHocConstructionCheck;
        }

        protected void LoadLocalToHydrateForDeserializeAndUnboxIfNeeded()
        {
            // Load the value to hydrate
            _dil.Emit(OpCodes.Ldloc_S, IndexOfDeserializeValueToHydrateLocal);
            if (TypeToBuild.IsValueType)
            {
                _dil.Emit(OpCodes.Unbox, TypeToBuild); // Pointer to the memory containing this struct.
            }
        }

        private static IEnumerable<Type> GetTypeHierarchyExcludingObject(Type type)
        {
            var typeHierarchy = new Stack<Type>();
            // Stops at object or at null, which covers interfaces, whose BaseType is null.
            for (; type != null && type != typeof(object); type = type.BaseType)
            {
                typeHierarchy.Push(type);
            }
            // Enumerating the stack pops the last pushed type first, so the hierarchy comes out
            // base first.
            return typeHierarchy;
        }

        private static List<MethodInfo> GetAllMethodsInHierarchyWithAttribute(IEnumerable<Type> typeHierarchy, Type attributeType)
        {
            var methodInfos = new List<MethodInfo>();
            // DeclaredOnly stops inherited methods from being found twice, once for each level of
            // the hierarchy.
            var bindingFlags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (var type in typeHierarchy)
            {
                var methods = type.GetMethods(bindingFlags);
                var filteredMethodInfos = FilterMethodsOnAttribute(methods, attributeType);
                methodInfos.AddRange(filteredMethodInfos);
            }

            return methodInfos;
        }

        private static IEnumerable<MethodInfo> FilterMethodsOnAttribute(IEnumerable<MethodInfo> methodInfos, Type attributeType)
        {
            var matchedMethods = new List<MethodInfo>();
            foreach (var method in methodInfos)
            {
                if (method.GetCustomAttributes(attributeType).Count() > 0)
                {
                    matchedMethods.Add(method);
                }
            }
            return matchedMethods;
        }
    }
}
