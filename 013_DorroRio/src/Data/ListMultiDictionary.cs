using System.Collections.Generic;

namespace DorroRio.Data
{
    /// <summary>
    /// A dictionary that keeps its entries as a list, in the order added, and allows a key more
    /// than once. Each entry holds its key and value in public fields.
    /// </summary>
    public class ListMultiDictionary<TKey, TValue> : List<ListMultiDictionary<TKey, TValue>.Entry>
    {
        public void Add(TKey key, TValue value)
        {
            Add(new Entry(key, value));
        }

        public sealed class Entry
        {
            public TKey Key;
            public TValue Value;

            public Entry(TKey key, TValue value)
            {
                Key = key;
                Value = value;
            }
        }
    }
}
