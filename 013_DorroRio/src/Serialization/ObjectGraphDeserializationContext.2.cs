/*
 * Reads an object graph back from a MemoryStream holding a variable-length header size, a packed
 * bit header, and then the body bytes. Callers pull header flags through ReadLeafHeader and
 * ReadNonLeafHeader and raw bytes through ReadBody, while object ids are issued and looked up
 * through an ObjectIdTracker. References to objects not yet built are queued as fixups and
 * resolved in Finish. Finish runs IObjectReference fixups first, then the rest, then
 * OnDeserialization callbacks. After Finish every public method throws, so it must be the last
 * call.
 */
using DorroRio.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace DorroRio.Serialization
{
	internal sealed class ObjectGraphDeserializationContext
	{
		public MemoryStream Source { get; private set; }
		private readonly int _streamOrigin; //0 for ordinary streams, non-zero for multimessage chunks

		private const int BitsInByte = 8;
		/// <summary>
		/// Header bits are read most significant first: Masks[0] tests 0x80 and Masks[7] tests
		/// 0x01.
		/// </summary>
		private static readonly byte[] Masks = new byte[] { 128, 64, 32, 16, 8, 4, 2, 1 };
		/// <summary>
		/// Together with the two offsets below this forms a cursor that only moves forward;
		/// ReadHeader advances it one bit per call.
		/// </summary>
		private byte[] _header;
		private int _headerBitOffset;
		private int _headerByteOffset;

		private ObjectIdTracker _tracker;
		private List<IDeserializationCallback> _deserializationCallbackQueue;
		private List<IFixup> _fixupQueue;
		private List<IFixup> _iObjectReferenceFixupQueue; //Prio since IDC with IOR to the IDC's field is possible

		/// <summary>
		/// Set only after fixups and callbacks have all run; every public method checks it first.
		/// </summary>
		private bool _finishCalled;

		public ObjectGraphDeserializationContext(MemoryStream stream)
		{
			// A null stream and a zero-length stream both raise ArgumentException, since at least
			// the header length must be present.
			if (stream == null || stream.Length == 0)
			{
				throw new ArgumentException("The stream may not be empty.");
			}
			ArraySegment<byte> buffer;
			// The raw buffer is needed later by ReadBody(int, out int), which hands out the array
			// itself, and its offset gives the chunk origin.
			if (!stream.TryGetBuffer(out buffer))
			{
				throw new ArgumentException("The MemoryStream passed to ObjectGraphDeserializationContext's constructor is not exposed, so its underlying byte buffer cannot be accessed. Update the MemoryStream's constructor to set publiclyVisible=true");
			}

			Source = stream;
			// Position is saved and put back so the header is read from wherever the caller left
			// the stream, not from its start.
			long position = stream.Position;
			stream.Position = 0;
			_streamOrigin = (int)buffer.Offset; //In a chunk, the underlying buffer has a non-zero offset
			stream.Position = position;

			_tracker = new ObjectIdTracker();
			_deserializationCallbackQueue = new List<IDeserializationCallback>();
			_fixupQueue = new List<IFixup>();
			_iObjectReferenceFixupQueue = new List<IFixup>();

			// Reading the header here leaves Source positioned at the first body byte.
			PopulateHeader();
		}

		private void PopulateHeader()
		{
			// A single byte 0x03 announces three header bytes; a length larger than what remains
			// raises SerializationException before any array is allocated.
			UInt64 numberOfHeaderBytes = NumberEncoder.ReadUnsignedLong(Source);
			long remainingBytes = Source.Length - Source.Position;
			if (remainingBytes < 0 || numberOfHeaderBytes > (UInt64)remainingBytes)
			{
				throw new SerializationException("The header length exceeds the number of bytes remaining in the stream.");
			}
			_header = new byte[numberOfHeaderBytes];
			Source.Read(_header, 0, _header.Length);
		}

		#region Delegated to ObjectIdTracker
		/// <summary>
		/// The tracker returns null for an id beyond its count; the fixups below treat that null as
		/// a missing dependency.
		/// </summary>
		public object GetObject(UInt32 id)
		{
			if (_finishCalled)
			{
				throw new InvalidOperationException("Finish has been called on this ObjectGraphDeserializationContext, so no more methods may be called.");
			}
			return _tracker.GetObject(id);
		}

		/// <summary>
		/// Pairs with AssociateObjectWithId, which later binds an object to the id reserved here.
		/// </summary>
		public UInt32 ReserveId()
		{
			if (_finishCalled)
			{
				throw new InvalidOperationException("Finish has been called on this ObjectGraphDeserializationContext, so no more methods may be called.");
			}
			return _tracker.ReserveNextId();
		}

		public void AssociateObjectWithId(UInt32 id, object obj)
		{
			if (_finishCalled)
			{
				throw new InvalidOperationException("Finish has been called on this ObjectGraphDeserializationContext, so no more methods may be called.");
			}
			_tracker.AssociateObjectWithId(id, obj);
		}

		/// <summary>
		/// The tracker reports whether the object was new, but that flag is discarded here.
		/// </summary>
		public UInt32 AssociateObjectWithNextId(object obj)
		{
			if (_finishCalled)
			{
				throw new InvalidOperationException("Finish has been called on this ObjectGraphDeserializationContext, so no more methods may be called.");
			}
			bool isFirstTime;
			return _tracker.AssociateObjectWithNextId(obj, out isFirstTime);
		}
		#endregion

		/// <summary>
		/// Callbacks run in Finish in the order added, after all fixups, each receiving null as its
		/// sender.
		/// </summary>
		public void AddToDeserializationCallbackQueue(IDeserializationCallback deserializationCallback)
		{
			if (_finishCalled)
			{
				throw new InvalidOperationException("Finish has been called on this ObjectGraphDeserializationContext, so no more methods may be called.");
			}
			if (deserializationCallback == null)
			{
				throw new ArgumentNullException("deserializationCallback");
			}
			_deserializationCallbackQueue.Add(deserializationCallback);
		}

		//A fixup represents an object with Required fields that need to be set immediately after that object is deserialized.
		public void RegisterFixup(object obj, List<RuntimeFieldHandle> fields, List<UInt32> idsOfObjectsRequired, UInt32 idOfObj)
		{
			if (_finishCalled)
			{
				throw new InvalidOperationException("Finish has been called on this ObjectGraphDeserializationContext, so no more methods may be called.");
			}
			if (idOfObj == 0)
			{
				throw new ArgumentException("No object has an id of 0.", "idOfObj");
			}

			ObjectFixup fixup = new ObjectFixup(obj, fields, idsOfObjectsRequired, idOfObj);
			// IObjectReference objects go to the priority queue so their real object replaces them
			// under the same id before ordinary fixups look that id up.
			if (obj is IObjectReference)
			{
				_iObjectReferenceFixupQueue.Add(fixup);
			}
			else
			{
				_fixupQueue.Add(fixup);
			}
		}

		//A fixup represents a serializationinfo with Required items that need to be set immediately after that info's object is deserialized.
		public void RegisterFixup(SerializationInfo info, List<string> keys, List<UInt32> idsOfObjectsRequired, UInt32 idOfObjectRepresentedByInfo)
		{
			if (_finishCalled)
			{
				throw new InvalidOperationException("Finish has been called on this ObjectGraphDeserializationContext, so no more methods may be called.");
			}
			if (idOfObjectRepresentedByInfo == 0)
			{
				throw new ArgumentException("No object has an id of 0.", "idOfObjectRepresentedByInfo");
			}

			SerializationInfoFixup fixup = new SerializationInfoFixup(info, keys, idsOfObjectsRequired, idOfObjectRepresentedByInfo);
			// The check uses info.ObjectType because no object exists yet; only the type says
			// whether it will be an IObjectReference.
			if (typeof(IObjectReference).IsAssignableFrom(info.ObjectType))
			{
				_iObjectReferenceFixupQueue.Add(fixup);
			}
			else
			{
				_fixupQueue.Add(fixup);
			}
		}

		//A fixup represents an array element that needs to be set immediately after the object is deserizalized.
		public void RegisterFixup(Array array, int index, UInt32 idOfObjectRequired)
		{
			if (_finishCalled)
			{
				throw new InvalidOperationException("Finish has been called on this ObjectGraphDeserializationContext, so no more methods may be called.");
			}

			if (idOfObjectRequired == 0)
			{
				throw new ArgumentException("No object has an id of 0.", "idOfObjectRequired");
			}

			// Array element fixups always go to the ordinary queue, never the priority one.
			ArrayFixup fixup = new ArrayFixup(array, index, idOfObjectRequired);
			_fixupQueue.Add(fixup);
		}

		/// <summary>
		/// Overload for multidimensional arrays: indices holds one index per dimension, e.g. {1, 2}
		/// for element [1, 2].
		/// </summary>
		public void RegisterFixup(Array array, int[] indices, UInt32 idOfObjectRequired)
		{
			if (_finishCalled)
			{
				throw new InvalidOperationException("Finish has been called on this ObjectGraphDeserializationContext, so no more methods may be called.");
			}

			if (idOfObjectRequired == 0)
			{
				throw new ArgumentException("No object has an id of 0.", "idOfObjectRequired");
			}

			ArrayFixup fixup = new ArrayFixup(array, indices, idOfObjectRequired);
			_fixupQueue.Add(fixup);
		}

		//Gives the Context an opportunity to do cleanup operations and ensure no more calls will occur on it.
		public void Finish(SerializerProvider provider)
		{
			if (_finishCalled)
			{
				throw new InvalidOperationException("Finish has been called on this ObjectGraphDeserializationContext, so no more methods may be called.");
			}
			// Fixups complete before callbacks so each OnDeserialization sees linked fields; the
			// flag is set only after both phases return, so an exception leaves it false.
			PerformFixups(provider);
			CallDeserializationCallbacks();
			_finishCalled = true;
		}

		private void PerformFixups(SerializerProvider provider)
		{
			foreach (IFixup fixup in _iObjectReferenceFixupQueue)
			{
				fixup.Fix(this, provider);
			}
			_iObjectReferenceFixupQueue.Clear();
			foreach (IFixup fixup in _fixupQueue)
			{
				fixup.Fix(this, provider);
			}
			_fixupQueue.Clear();
		}

		private void CallDeserializationCallbacks()
		{
			foreach (IDeserializationCallback deserializationCallback in _deserializationCallbackQueue)
			{
				deserializationCallback.OnDeserialization(null);
			}
			_deserializationCallbackQueue.Clear();
		}

		/// <summary>
		/// Consumes exactly one header bit: set gives Default, clear gives NonDefaultLeaf.
		/// </summary>
		public HeaderState ReadLeafHeader()
		{
			if (_finishCalled)
			{
				throw new InvalidOperationException("Finish has been called on this ObjectGraphDeserializationContext, so no more methods may be called.");
			}

			if (ReadHeader())
			{
				return HeaderState.Default;
			}
			else
			{
				return HeaderState.NonDefaultLeaf;
			}
		}

		/// <summary>
		/// Consumes one to three bits and stops at the first set bit: 1 gives Default, 01
		/// ValueTypeIsVariableType, 001 ValueTypeAssignableToVariableType, and 000
		/// PreviouslySerialized. Reordering these checks would change how every later header bit is
		/// read.
		/// </summary>
		public HeaderState ReadNonLeafHeader()
		{
			if (_finishCalled)
			{
				throw new InvalidOperationException("Finish has been called on this ObjectGraphDeserializationContext, so no more methods may be called.");
			}

			if (ReadHeader())
			{
				return HeaderState.Default;
			}

			if (ReadHeader())
			{
				return HeaderState.ValueTypeIsVariableType;
			}

			if (ReadHeader())
			{
				return HeaderState.ValueTypeAssignableToVariableType;
			}

			return HeaderState.PreviouslySerialized;
		}

		//To only be called if an object handler has a body, meaning they wrote something, meaning there's more stuff
		public byte ReadBody()
		{
			if (_finishCalled)
			{
				throw new InvalidOperationException("Finish has been called on this ObjectGraphDeserializationContext, so no more methods may be called.");
			}

			// Checked explicitly because ReadByte returns -1 at the end of the stream, and the
			// cast would turn that into 255.
			if (Source.Position == Source.Length)
			{
				throw new InvalidOperationException("Body read when the stream was empty");
			}
			return (byte)Source.ReadByte();
		}

		//Returns the buffer backing the deserialization stream, and sets the specified range to the number of bytes requested.
		public byte[] ReadBody(int count, out int startIndex)
		{
			if (_finishCalled)
			{
				throw new InvalidOperationException("Finish has been called on this ObjectGraphDeserializationContext, so no more methods may be called.");
			}

			// Example: Position 10, count 5 and Length 12 throw, since 15 exceeds 12.
			if (Source.Position + count > Source.Length)
			{
				throw new InvalidOperationException("More bytes requested from the body than remain in the stream");
			}

			byte[] buffer = Source.GetBuffer();

			//We need to return the underlying buffer and tell them where to start because in a chunk, the buffer had a nonzero index to begin reading -
			//ie their start of the stream may be at origin 2052 within the underlying buffer.
			startIndex = (int)(Source.Position + _streamOrigin);
			// The stream moves past the range, so the caller owns buffer[startIndex] through
			// buffer[startIndex + count - 1] and the next read starts after it.
			Source.Position += count;
			return buffer;
		}

		private bool ReadHeader()
		{
			// Reaching the end of the header means more flags were requested than were written.
			if (_headerByteOffset == _header.Length)
			{
				throw new InvalidOperationException("ReadHeader called but there is no more header left to read.");
			}

			// Example: with _header[0] = 0xA0 (1010 0000), the first four calls return true,
			// false, true, false.
			bool value = (_header[_headerByteOffset] & Masks[_headerBitOffset]) > 0;
			_headerBitOffset++;
			if (_headerBitOffset == 8) //Done with this byte, time for the next one
			{
				_headerBitOffset = 0;
				_headerByteOffset++;
			}
			return value;
		}

		/// <summary>
		/// Each queued fixup resolves ids through the context; the SerializationInfo fixup also
		/// uses the provider to build its object.
		/// </summary>
		private interface IFixup
		{
			void Fix(ObjectGraphDeserializationContext context, SerializerProvider provider);
		}

		/// <summary>
		/// Sets reference fields of an already constructed object once their targets exist;
		/// _fields[i] is paired with _idsOfObjectsRequired[i].
		/// </summary>
		private class ObjectFixup : IFixup
		{
			private object _parentObject;
			private List<RuntimeFieldHandle> _fields;
			private readonly List<uint> _idsOfObjectsRequired;
			private readonly UInt32 _idOfParentObject;

			public ObjectFixup(object obj, List<RuntimeFieldHandle> fields, List<uint> idsOfObjectsRequired, UInt32 idOfObj)
			{
				if (obj == null)
				{
					throw new ArgumentNullException("obj");
				}
				if (fields == null)
				{
					throw new ArgumentNullException("fields");
				}
				if (idsOfObjectsRequired == null)
				{
					throw new ArgumentNullException("idsOfObjectsRequired");
				}
				if (fields.Count != idsOfObjectsRequired.Count)
				{
					throw new ArgumentException("The list of RuntimeFieldHandles must be the same length as the required object id list.");
				}
				if (idOfObj == 0)
				{
					throw new ArgumentException("No object has an id of 0.", "idOfObj");
				}
				// Boxed value types are refused, since FieldInfo.SetValue on a box would change
				// only the box.
				if (obj is ValueType)
				{
					throw new SerializationException("Fixups are not supported on value types");
				}

				_parentObject = obj;
				_fields = fields;
				_idsOfObjectsRequired = idsOfObjectsRequired;
				_idOfParentObject = idOfObj;
			}

			void IFixup.Fix(ObjectGraphDeserializationContext context, SerializerProvider provider)
			{
				for(int i = 0; i < _fields.Count; i++)
				{
					// A null result, such as for an id beyond the tracked range, is reported as a
					// missing object.
					object objectToSet = context.GetObject(_idsOfObjectsRequired[i]);
					if (objectToSet == null)
					{
						throw new SerializationException("Object required for fixup could not be found.");
					}
					FieldInfo infoToSet = FieldInfo.GetFieldFromHandle(_fields[i]);
					infoToSet.SetValue(_parentObject, objectToSet);
				}
				// Once its fields are set, an IObjectReference is replaced by its real object
				// under the same id, so later lookups of that id return the real object; this is
				// why these fixups run first.
				IObjectReference objRef = _parentObject as IObjectReference;
				if (objRef != null)
				{
					context.AssociateObjectWithId(_idOfParentObject, objRef.GetRealObject(default(StreamingContext)));
				}

				// OnDeserialized methods run after the fields are set, base type first, each with
				// a default StreamingContext.
				IEnumerable<MethodInfo> deserializationMethods = GetOnDeserializedMethodsForType(_parentObject.GetType());
				foreach (var method in deserializationMethods)
				{
					method.Invoke(_parentObject, OnDeserializedParameters);
				}
			}

			/// <summary>
			/// One shared argument array is reused for every OnDeserialized invocation.
			/// </summary>
			private static readonly object[] OnDeserializedParameters = new object[] { default(StreamingContext) };

			//Must not be hot path!!
			private static IEnumerable<MethodInfo> GetOnDeserializedMethodsForType(Type type)
			{
				// Walks the type chain without caching, stopping before object, and collects every
				// method carrying OnDeserializedAttribute that each type declares, static or
				// instance, of any visibility.
				List<MethodInfo> cumulativeMethodList = new List<MethodInfo>();
				Stack<Type> typesToProcess = new Stack<Type>();

				for (; (type != null) && (type != typeof(object)); type = type.BaseType)
				{
					//OnDeserializedChanged methods are supposed to be called parent -> child
					typesToProcess.Push(type);
				}

				Type attrType = typeof(OnDeserializedAttribute);
				BindingFlags bindingFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
				// A Stack enumerates last pushed first, so for C : B : A the pushes are C, B, A
				// and this loop visits A, B, C.
				foreach (Type t in typesToProcess)
				{
					var candidateMethods = t.GetMethods(bindingFlags);
					foreach (var methodInfo in candidateMethods)
					{
						if (methodInfo.GetCustomAttributes(attrType).Count() > 0)
						{
							cumulativeMethodList.Add(methodInfo);
						}
					}
				}

				return cumulativeMethodList;
			}
		}

		/// <summary>
		/// Writes one array element that refers to an object by id; exactly one of _index and
		/// _indices is used, depending on which public constructor was called.
		/// </summary>
		private class ArrayFixup : IFixup
		{
			private Array _array;
			private int? _index;
			private readonly int[] _indices;
			private readonly UInt32 _idOfObjectRequired;

			public ArrayFixup(Array array, int index, uint idOfObjectRequired)
				: this(array, index, null, idOfObjectRequired)
			{ }

			public ArrayFixup(Array array, int[] indices, uint idOfObjectRequired)
				: this(array, null, indices, idOfObjectRequired)
			{ }

			private ArrayFixup(Array array, int? index, int[] indices, uint idOfObjectRequired)
			{
				// Only the multidimensional constructor can reach this throw, when it is given
				// null indices.
				if (index == null && indices == null)
				{
					throw new ArgumentNullException("indices");
				}

				_array = array ?? throw new ArgumentNullException("array");
				_index = index;
				// Copying the indices keeps later changes to the caller's array from moving the
				// target element.
				_indices = indices == null ? null : (int[])indices.Clone(); //Clone creates a shallow copy
				_idOfObjectRequired = idOfObjectRequired;
			}

			void IFixup.Fix(ObjectGraphDeserializationContext context, SerializerProvider provider)
			{
				object value = context.GetObject(_idOfObjectRequired);
				if (value == null)
				{
					throw new SerializationException("Object required for fixup could not be found.");
				}

				// A single index takes priority; _indices is used only when no single index was
				// given.
				if (_index != null)
				{
					_array.SetValue(value, _index.Value);
				}
				else
				{
					_array.SetValue(value, _indices);
				}
			}
		}

		/// <summary>
		/// Fills a SerializationInfo with the objects its keys depend on, then builds the
		/// represented object through the serializer for info.ObjectType; _keys[i] pairs with
		/// _idsOfObjectsRequired[i].
		/// </summary>
		private class SerializationInfoFixup : IFixup
		{
			private SerializationInfo _info;
			private List<string> _keys;
			private readonly List<uint> _idsOfObjectsRequired;
			private readonly UInt32 _idOfObjectRepresentedByInfo;

			public SerializationInfoFixup(SerializationInfo info, List<string> keys, List<UInt32> idsOfObjectsRequired, UInt32 idOfObjectRepresentedByInfo)
			{
				if (info == null)
				{
					throw new ArgumentNullException("info");
				}
				if (keys == null)
				{
					throw new ArgumentNullException("keys");
				}
				if (idsOfObjectsRequired == null)
				{
					throw new ArgumentNullException("idsOfObjectsRequired");
				}
				if (keys.Count != idsOfObjectsRequired.Count)
				{
					throw new ArgumentException("The key list must be the same length as the required object id list.");
				}
				if(typeof(ValueType).IsAssignableFrom(info.ObjectType))
				{
					throw new SerializationException("Fixups are not supported on SerializationInfos representing value types.");
				}

				_info = info;
				_keys = keys;
				_idsOfObjectsRequired = idsOfObjectsRequired;
				_idOfObjectRepresentedByInfo = idOfObjectRepresentedByInfo;
			}

			void IFixup.Fix(ObjectGraphDeserializationContext context, SerializerProvider provider)
			{
				for (int i = 0; i < _keys.Count; i++)
				{
					object objectToSet = context.GetObject(_idsOfObjectsRequired[i]);
					if (objectToSet == null)
					{
						throw new SerializationException("Object required for fixup could not be found.");
					}
					_info.AddValue(_keys[i], objectToSet);
				}
				// Deserialization happens only here, once every required object has been added to
				// the info.
				BinaryObjectSerializer serializer = provider.GetSerializer(_info.ObjectType);
				serializer.Deserialize(_idOfObjectRepresentedByInfo, _info, context, provider);
			}
		}
	}
}
