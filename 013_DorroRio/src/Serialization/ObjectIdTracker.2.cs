using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DorroRio.Serialization
{
	/// <summary>
	/// Maps objects to dense ids by reference identity, so objects that are equal but distinct
	/// still get separate ids.
	/// </summary>
	internal sealed class ObjectIdTracker
	{
		private DorroRio.Data.IdBijection<object> _objectIds = new Data.IdBijection<object>(new IdentityComparer<object>()); //0 is a reserved Id for null objects

		public UInt32 ReserveNextId()
		{
			return (UInt32)_objectIds.ReserveId();
		}

		public void AssociateObjectWithId(UInt32 id, object obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}

			// Assigning only when the reference differs leaves an unchanged entry untouched.
			if (_objectIds[(int)id] != obj)
			{
				_objectIds[(int)id] = obj;
			}
		}

		public UInt32 AssociateObjectWithNextId(object obj, out bool firstTime)
		{
			int initialCount = _objectIds.Count;
			UInt32 id = (UInt32)_objectIds.GetOrAdd(obj);
			firstTime = initialCount != _objectIds.Count;
			return id;
		}

		public object GetObject(UInt32 id)
		{
			//Because our Ids must also index an array, they must be dense. To guarantee that, we cannot e.g. deserialize them lazily
			//and have an "unused" id at the end. Since we've already deserialized all the Ids, this is here purely to safely
			//check for corrupted dependencies.
			if (id > _objectIds.Count)
			{
				return null;
			}
			return _objectIds[(int)id];
		}

		public void Clear()
		{
			_objectIds.Clear();
		}

		private sealed class IdentityComparer<T> : IEqualityComparer<T> where T : class
		{
			public bool Equals(T x, T y)
			{
				return ReferenceEquals(x, y);
			}

			public int GetHashCode(T x)
			{
				// The identity hash ignores any GetHashCode override, in line with the reference
				// comparison in Equals.
				return x == null ? 0 : RuntimeHelpers.GetHashCode(x);
			}
		}
	}
}
