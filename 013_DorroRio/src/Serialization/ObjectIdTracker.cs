/*
 * Maps objects to uint ids by reference identity through an IdBijection. Id 0 is reserved for
 * null, so real objects are numbered from 1. The serialization context uses it to spot repeated
 * objects. The deserialization context uses it to reserve ids and later bind objects to them.
 */
using System.Runtime.CompilerServices;
using DorroRio.Data;
using System;
using System.Collections.Generic;

namespace DorroRio.Serialization
{
    internal sealed class ObjectIdTracker
    {
        private readonly IdBijection<object> _objectIds = new IdBijection<object>(new IdentityComparer<object>());

        public ObjectIdTracker()
        {
            // 0 is a reserved id for null objects, so objects count from 1.
            _objectIds.ReserveId();
        }

        /// <summary>
        /// Compares by reference and hashes with RuntimeHelpers.GetHashCode, so objects that
        /// override Equals or GetHashCode are still tracked per instance.
        /// </summary>
        private sealed class IdentityComparer<T> : IEqualityComparer<T> where T : class
        {
            public bool Equals(T x, T y)
            {
                return x == y;
            }

            public int GetHashCode(T x)
            {
                return RuntimeHelpers.GetHashCode(x);
            }
        }

        public uint ReserveNextId()
        {
            return (uint)_objectIds.ReserveId();
        }

        public void AssociateObjectWithId(uint id, object obj)
        {
            _objectIds[(int)id] = obj;
        }

        public uint AssociateObjectWithNextId(object obj, out bool firstTime)
        {
            var beforeCount = _objectIds.Count;

            var id = (uint)_objectIds.GetOrAdd(obj);
            // A new object grows the map, so an unchanged count means the object already had an
            // id.
            firstTime = beforeCount == _objectIds.Count ? false : true;

            return id;
        }

        public bool HasObject(object obj)
        {
            var id = -1;
            return _objectIds.TryGet(obj, out id);
        }

        public object GetObject(uint id)
        {
            if (id > _objectIds.Count)
            {
                return null;
            }

            return _objectIds[(int)id];
        }

        public void Clear()
        {
            _objectIds.Clear();
            // Re-reserve 0 after clearing so that numbering restarts at 1.
            _objectIds.ReserveId();
        }
    }
}
