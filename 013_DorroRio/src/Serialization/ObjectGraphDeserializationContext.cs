using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace DorroRio.Serialization
{
    /// <summary>
    /// Reads a stream laid out as varint header length, header bit bytes, then body bytes. Ids,
    /// fixups and callbacks collected while reading are resolved in Finish once the whole graph is
    /// in.
    /// </summary>
    public sealed class ObjectGraphDeserializationContext
    {
        /// <summary>
        /// Sets the fields of a reference-type object that pointed at objects not yet available
        /// when it was read. It then lets the object replace itself through IObjectReference and
        /// runs its OnDeserialized methods.
        /// </summary>
        private sealed class ObjectFixup : IFixup
        {
            private readonly object _parentObject;
            private readonly List<RuntimeFieldHandle> _fields;
            private readonly List<uint> _idsOfObjectsRequired;
            private readonly uint _idOfParentObject;
            /// <summary>
            /// One shared argument array, so every OnDeserialized call receives a default
            /// StreamingContext.
            /// </summary>
            private static readonly object[] OnDeserializedParameters = new object[] { default(StreamingContext) };

            /// <summary>
            /// Creates a new ObjectFixup
            /// </summary>
            /// <param name="obj"> The object that must have its fields fixed-up. </param>
            /// <param name="fields"> The list of fields to fix-up. </param>
            /// <param name="idsOfObjectsRequired"> The ids for the objects required by each field. </param>
            /// <param name="idOfObj"> The id of the parent object. </param>
            public ObjectFixup(object obj, List<RuntimeFieldHandle> fields, List<uint> idsOfObjectsRequired, uint idOfObj)
            {
                if (obj is ValueType)
                {
                    throw new SerializationException("Fixups are not supported on value types");
                }

                _parentObject = obj;
                _fields = fields;
                _idsOfObjectsRequired = idsOfObjectsRequired;
                _idOfParentObject = idOfObj;
            }

            /// <summary>
            /// Perform the fix-up.
            /// </summary>
            /// <param name="context"> The context, for fixting-up and resolving references. </param>
            /// <param name="provider"> The serialization provider. </param>
            void IFixup.Fix(ObjectGraphDeserializationContext context, SerializerProvider provider)
            {
                // fix up our list of fields
                for (var i = 0; i < _fields.Count; i++)
                {
                    // grab the field again
                    var requiredObj = context.GetObject(_idsOfObjectsRequired[i]);
                    // A missing id and a null association are treated alike, so a fixup never
                    // stores null into a field.
                    if (requiredObj == null)
                    {
                        throw new SerializationException("Object required for fixup could not be found.");
                    }

                    var field = FieldInfo.GetFieldFromHandle(_fields[i]);
                    field.SetValue(_parentObject, requiredObj);
                }

                // if we're an IObjectReference, call that now to replace our object
                var objRef = _parentObject as IObjectReference;
                if (objRef != null)
                {
                    // Rebinding the id means fixups that run later and ask for it get the real
                    // object, not this placeholder. OnDeserialized below still runs on the
                    // placeholder.
                    context.AssociateObjectWithId(_idOfParentObject, objRef.GetRealObject(default(StreamingContext)));
                }

                // finally, invoke any any OnDeserialized methods
                var onDeserializedMethods = GetOnDeserializedMethodsForType(_parentObject.GetType());
                foreach (var onDeserializedMethod in onDeserializedMethods)
                {
                    onDeserializedMethod.Invoke(_parentObject, OnDeserializedParameters);
                }
            }

            /// <summary>
            /// Base-most types come first, because the stack yields in reverse push order.
            /// DeclaredOnly keeps a method from being found again through a derived type; static
            /// methods are included.
            /// </summary>
            private static IEnumerable<MethodInfo> GetOnDeserializedMethodsForType(Type type)
            {
                // get all of the classes in the inheritance hierarchy by pushing them onto a stack
                var inheritanceChain = new Stack<Type>();
                while (type != null && type != typeof(object))
                {
                    inheritanceChain.Push(type);
                    type = type.BaseType;
                }

                // iterate through them in reverse, looking for any delcared OnDeserialized methods
                var attribType = typeof(OnDeserializedAttribute);
                var flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
                var methods = new List<MethodInfo>();
                foreach (var typeToProcess in inheritanceChain)
                {
                    var methodsOnType = typeToProcess.GetMethods(flags);
                    foreach (var method in methodsOnType)
                    {
                        // if this is an OnDeserialized method, add it
                        if (method.GetCustomAttributes(attribType).Any())
                        {
                            methods.Add(method);
                        }
                    }
                }

                return methods;
            }
        }

        /// <summary>
        /// Fills one array slot, by flat index or by one index per dimension, with the object
        /// registered under the required id.
        /// </summary>
        private sealed class ArrayFixup : IFixup
        {
            private readonly Array _array;
            private readonly int? _index;
            private readonly int[] _indices;
            private readonly uint _idOfObjectRequired;

            public ArrayFixup(Array array, int index, uint idOfObjectRequired)
                : this(array, index, null, idOfObjectRequired)
            {
            }

            public ArrayFixup(Array array, int[] indices, uint idOfObjectRequired)
                : this(array, null, indices, idOfObjectRequired)
            {
            }

            private ArrayFixup(Array array, int? index, int[] indices, uint idOfObjectRequired)
            {
                _array = array;
                _index = index;
                // The index array is cloned so the caller may reuse or change its buffer after
                // registering.
                _indices = indices == null ? null : (int[])indices.Clone();
                _idOfObjectRequired = idOfObjectRequired;
            }

            void IFixup.Fix(ObjectGraphDeserializationContext context, SerializerProvider provider)
            {
                var requiredObj = context.GetObject(_idOfObjectRequired);
                if (requiredObj == null)
                {
                    throw new SerializationException("Object required for fixup could not be found.");
                }

                if (_index.HasValue)
                {
                    _array.SetValue(requiredObj, _index.Value);
                }
                else
                {
                    _array.SetValue(requiredObj, _indices);
                }
            }
        }

        /// <summary>
        /// Completes a SerializationInfo with the pending values, then hands it and the represented
        /// object's id to the serializer for its ObjectType.
        /// </summary>
        private sealed class SerializationInfoFixup : IFixup
        {
            private readonly SerializationInfo _info;
            private readonly List<string> _keys;
            private readonly List<uint> _idsOfObjectsRequired;
            private readonly uint _idOfObjectRepresentedByInfo;

            /// <summary>
            /// Creates a new SerializationInfoFixup
            /// </summary>
            /// <param name="info"> The object that will have its fields fixed-up. </param>
            /// <param name="keys"> The list different fields being added to info by this fixup. </param>
            /// <param name="idsOfObjectsRequired"> The ideas for the objects required by each field. </param>
            /// <param name="idOfObjectRepresentedByInfo"> The id of the object being represented by this info. </param>
            public SerializationInfoFixup(SerializationInfo info, List<string> keys, List<uint> idsOfObjectsRequired, uint idOfObjectRepresentedByInfo)
            {
                // Only the described ObjectType is checked; infos representing value types are
                // rejected here.
                if (typeof(ValueType).IsAssignableFrom(info.ObjectType))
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
                // fix up our list of fields
                for (var i = 0; i < _keys.Count; i++)
                {
                    // grab the field again
                    var requiredObj = context.GetObject(_idsOfObjectsRequired[i]);
                    if (requiredObj == null)
                    {
                        throw new SerializationException("Object required for fixup could not be found.");
                    }

                    // Keys and ids are parallel lists matched by position. A key already present
                    // in the info makes AddValue throw.
                    _info.AddValue(_keys[i], requiredObj);
                }

                // replace the SerializationInfo with the real object
                var serializer = provider.GetSerializer(_info.ObjectType);
                serializer.Deserialize(_idOfObjectRepresentedByInfo, _info, context, provider);
            }
        }

        private interface IFixup
        {
            void Fix(ObjectGraphDeserializationContext context, SerializerProvider provider);
        }
        
        private MemoryStream _source;
        private byte[] _sourceBuffer;
        private int _streamOrigin;
        private byte[] _header;
        private int _headerLength;
        private int _headerByteOffset;
        private const byte HeaderBaseMask = 128;
        private byte _headerByte;
        private byte _headerMask;

        private readonly ObjectIdTracker _tracker;
        private readonly List<IDeserializationCallback> _deserializationCallbackQueue;
        private readonly List<IFixup> _fixupQueue;
        private readonly List<IFixup> _iObjectReferenceFixupQueue;
        private bool _finishCalled;

        public MemoryStream Source
        {
            get
            {
                return _source;
            }
        }

        public ObjectGraphDeserializationContext()
        {
            _tracker = new ObjectIdTracker();
            _deserializationCallbackQueue = new List<IDeserializationCallback>();
            _fixupQueue = new List<IFixup>();
            _iObjectReferenceFixupQueue = new List<IFixup>();
        }

        internal ObjectGraphDeserializationContext(MemoryStream stream)
            : this()
        {
            PrepareDeserialization(stream);
        }

        /// <summary>
        /// The stream must sit at the header length and must expose its buffer: GetBuffer throws
        /// otherwise, and body reads index into that buffer.
        /// </summary>
        internal void PrepareDeserialization(MemoryStream stream)
        {
            _source = stream;
            _sourceBuffer = _source.GetBuffer();

            // do not consume the header or anything else of the stream as it is already setup
            // the only important bit is to record the stream origin (if its not at 0)
            var position = stream.Position;
            ArraySegment<byte> segment;
            _streamOrigin = stream.TryGetBuffer(out segment) ? segment.Offset : 0;
            stream.Position = position;

            // Clear resets the header cursor and all queues before the new header is read; the
            // header array itself is kept for reuse.
            Clear();
            PopulateHeader();
        }

        private void Clear()
        {
            // do not clear out the header since we need that to deserialize the rest of the stream.
            _headerMask = 0;
            _headerByteOffset = 0;
            _finishCalled = false;

            _tracker.Clear();
            _deserializationCallbackQueue.Clear();
            _fixupQueue.Clear();
            _iObjectReferenceFixupQueue.Clear();
        }

        private void PopulateHeader()
        {
            // read the length of the header
            var headerLength = NumberEncoder.ReadNonNegativeInt(_source);
            // This also catches an encoded length above int.MaxValue, which the cast in
            // ReadNonNegativeInt turns negative.
            if (headerLength < 0 || headerLength > _source.Length - _source.Position)
            {
                throw new SerializationException("Header length exceeds the remaining stream data.");
            }

            _headerLength = headerLength;

            // read the header from the stream
            if (_header == null || _header.Length < _headerLength)
            {
                _header = new byte[_headerLength];
            }

            // now we know where the header is, read it
            _source.Read(_header, 0, _headerLength);
        }

        public object GetObject(uint id)
        {
            return _tracker.GetObject(id);
        }

        internal uint ReserveId()
        {
            return _tracker.ReserveNextId();
        }

        public void AssociateObjectWithId(uint id, object obj)
        {
            _tracker.AssociateObjectWithId(id, obj);
        }

        internal uint AssociateObjectWithNextId(object obj)
        {
            bool firstTime;
            return _tracker.AssociateObjectWithNextId(obj, out firstTime);
        }

        public void AddToDeserializationCallbackQueue(IDeserializationCallback deserializationCallback)
        {
            _deserializationCallbackQueue.Add(deserializationCallback);
        }

        public void RegisterFixup(object obj, List<RuntimeFieldHandle> fields, List<uint> idsOfObjectsRequired, uint idOfObj)
        {
            var fixup = new ObjectFixup(obj, fields, idsOfObjectsRequired, idOfObj);

            // IObjectReference holders get their own queue so Finish can resolve them before
            // ordinary fixups look up their ids.
            if (obj is IObjectReference)
            {
                _iObjectReferenceFixupQueue.Add(fixup);
            }
            else
            {
                _fixupQueue.Add(fixup);
            }
        }

        internal void RegisterFixup(SerializationInfo info, List<string> keys, List<uint> idsOfObjectsRequired, uint idOfObjectRepresentedByInfo)
        {
            var fixup = new SerializationInfoFixup(info, keys, idsOfObjectsRequired, idOfObjectRepresentedByInfo);
            if (typeof(IObjectReference).IsAssignableFrom(info.ObjectType))
            {
                _iObjectReferenceFixupQueue.Add(fixup);
            }
            else
            {
                _fixupQueue.Add(fixup);
            }
        }

        /// <summary>
        /// Array fixups always join the ordinary queue.
        /// </summary>
        internal void RegisterFixup(Array array, int index, uint idOfObjectRequired)
        {
            var fixup = new ArrayFixup(array, index, idOfObjectRequired);
            _fixupQueue.Add(fixup);
        }

        internal void RegisterFixup(Array array, int[] indices, uint idOfObjectRequired)
        {
            var fixup = new ArrayFixup(array, indices, idOfObjectRequired);
            _fixupQueue.Add(fixup);
        }

        /// <summary>
        /// Order matters: IObjectReference fixups first so their ids map to the real objects, then
        /// all other fixups, then IDeserializationCallback, which therefore sees a fully linked
        /// graph. _finishCalled is set only once every step has succeeded.
        /// </summary>
        internal void Finish(SerializerProvider provider)
        {
            // first take care of all of our fixups and call GetRealObject for any IObjectReferences
            foreach (var fixup in _iObjectReferenceFixupQueue)
            {
                fixup.Fix(this, provider);
            }

            foreach (var fixup in _fixupQueue)
            {
                fixup.Fix(this, provider);
            }

            // now take a walk through our callback queue to call OnDeserialization.
            foreach (var callback in _deserializationCallbackQueue)
            {
                callback.OnDeserialization(null);
            }

            _finishCalled = true;
        }

        /// <summary>
        /// One bit: set means Default, clear means NonDefaultLeaf.
        /// </summary>
        internal HeaderState ReadLeafHeader()
        {
            if (ReadHeader())
            {
                return HeaderState.Default;
            }

            return HeaderState.NonDefaultLeaf;
        }

        /// <summary>
        /// Bits are read until one is set: 1 is Default; 0,1 is ValueTypeIsVariableType; 0,0,1 is
        /// ValueTypeAssignableToVariableType; 0,0,0 is PreviouslySerialized. This mirrors the
        /// serialization context's writers.
        /// </summary>
        internal HeaderState ReadNonLeafHeader()
        {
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

        internal byte ReadBody()
        {
            return (byte)_source.ReadByte();
        }

        internal byte[] ReadBody(int count, out int startIndex)
        {
            if (count < 0 || count > _source.Length - _source.Position)
            {
                throw new SerializationException("Body length exceeds the remaining stream data.");
            }

            // Returns the shared source buffer itself, not a copy. Callers read count bytes from
            // startIndex, and any change to it changes the source.
            startIndex = (int)(_source.Position + _streamOrigin);
            _source.Position += count;
            return _sourceBuffer;
        }

        internal bool ReadHeader()
        {
            // The mask starts at zero, so the first call loads header byte 0. Bits are consumed
            // from the high bit down, eight per byte.
            _headerMask >>= 1;
            if (_headerMask == 0)
            {
                if (_headerByteOffset >= _headerLength)
                {
                    throw new SerializationException("Header data exhausted.");
                }

                _headerByte = _header[_headerByteOffset];
                _headerMask = HeaderBaseMask;
                _headerByteOffset++;
            }

            return (_headerByte & _headerMask) > 0;
        }
    }
}
