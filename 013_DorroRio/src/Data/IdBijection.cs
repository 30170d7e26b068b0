using System.Collections.Generic;

namespace DorroRio.Data
{
    /// <summary>
    /// The fixed word lists HardCodedBijections holds.
    /// </summary>
    public enum HardCodedBijection
    {
        PathSegments,
        DescriptorSegments,
    }

    /// <summary>
    /// A one-to-one map between values and their index numbers.
    /// </summary>
    public interface IIdBijection
    {
        int Count { get; }
    }

    /// <summary>
    /// A list of distinct values, each standing for its index (id) in the list and back. Ids
    /// count from 0 in the order values are added or reserved.
    /// </summary>
    public sealed class IdBijection<T> : IIdBijection
    {
        private readonly List<T> _values = new List<T>();
        private readonly Dictionary<T, int> _ids;

        public IdBijection(IEqualityComparer<T> comparer)
        {
            _ids = new Dictionary<T, int>(comparer ?? EqualityComparer<T>.Default);
        }

        public IdBijection(IEnumerable<T> values)
            : this((IEqualityComparer<T>)null)
        {
            foreach (var value in values)
            {
                // Every value keeps its place in the list (stored ids depend on it); a value
                // listed twice is found under its first id.
                if (!_ids.ContainsKey(value))
                {
                    _ids.Add(value, _values.Count);
                }

                _values.Add(value);
            }
        }

        public int Count => _values.Count;

        /// <summary>
        /// Gets the value of an id (default for an id not given out or not yet filled), or puts a
        /// value at an id (one that was reserved).
        /// </summary>
        public T this[int id]
        {
            get
            {
                return id >= 0 && id < _values.Count ? _values[id] : default(T);
            }

            set
            {
                while (_values.Count <= id)
                {
                    _values.Add(default(T));
                }

                var old = _values[id];
                if (old != null)
                {
                    _ids.Remove(old);
                }

                _values[id] = value;
                if (value != null)
                {
                    _ids[value] = id;
                }
            }
        }

        /// <summary>
        /// Gives out the next id without a value; the value is put there later.
        /// </summary>
        public int ReserveId()
        {
            _values.Add(default(T));
            return _values.Count - 1;
        }

        /// <summary>
        /// Returns the id of a value, adding the value under the next id if it has none.
        /// </summary>
        public int GetOrAdd(T value)
        {
            int id;
            if (_ids.TryGetValue(value, out id))
            {
                return id;
            }

            id = _values.Count;
            _values.Add(value);
            _ids.Add(value, id);
            return id;
        }

        public bool TryGet(T value, out int id)
        {
            return _ids.TryGetValue(value, out id);
        }

        public void Clear()
        {
            _values.Clear();
            _ids.Clear();
        }
    }
}
