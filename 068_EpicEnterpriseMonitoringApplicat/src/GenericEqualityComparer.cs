using System;
using System.Collections.Generic;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// A generic IEqualityComparer that can be configured by using a 
    /// Delegate for the equality check and GetHashcode methods
    /// </summary>
    /// <remarks>This implementation does not check for null objects</remarks>
    public class GenericEqualityComparer<T> : IEqualityComparer<T>
    {
        #region Delegates

        /// <summary>
        /// Both delegates are required in practice. If either is null, the matching method throws
        /// NotImplementedException.
        /// </summary>
        public delegate bool GenericEqualityComparerDelegate(T a, T b);
        public delegate Int32 GenericEqualityHashCoderDelegate(T obj);

        #endregion

        #region Properties

        public GenericEqualityComparerDelegate _comparer;
        public GenericEqualityHashCoderDelegate _hashCoder;

        #endregion

        #region Constructor

        public GenericEqualityComparer(GenericEqualityComparerDelegate comparer, GenericEqualityHashCoderDelegate hashCoder)
        {
            _comparer = comparer;
            _hashCoder = hashCoder;
        }

        #endregion

        #region Methods

        public bool Equals(T x, T y)
        {
            if (_comparer != null)
            {
                return _comparer(x, y);
            }

            throw new NotImplementedException();
        }

        public int GetHashCode(T obj)
        {
            if (_hashCoder != null)
            {
                return _hashCoder(obj);
            }

            throw new NotImplementedException();
        }

        #endregion
    }
}
