/*
 * A key-sorted dictionary that a WPF list can bind to. Every entry lives in a SortedList ordered
 * by key, and each mutating member raises CollectionChanged with a Reset action rather than a
 * precise add or remove, so bound views reload the whole list. It serves the generic dictionary
 * interface, the non-generic IDictionary and the index-based members of SortedList, while reads
 * and lookups pass straight through without notifying.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    // Implementation of INotifyCollectionChanged needs to fire collectionChanged notofication on add, remove and indexer operation
    public class ObservableSortedList<TKey, TValue> : IDictionary<TKey, TValue>, IDictionary, INotifyCollectionChanged
    {
        private SortedList<TKey, TValue> _list;

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public ObservableSortedList()
        {
            _list = new SortedList<TKey, TValue>();
        }

        #region IDictionary<TKey,TValue> Members

        /// <summary>
        /// SortedList.Add throws on a key that is already present, so a duplicate never reaches the
        /// notification.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            _list.Add(key, value);
            NotifyCollectionReset();
        }

        public void Clear()
        {
            _list.Clear();
            NotifyCollectionReset();
        }

        public bool ContainsKey(TKey key)
        {
            return _list.ContainsKey(key);
        }

        public bool ContainsValue(TValue value)
        {
            return _list.ContainsValue(value);
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        public int IndexOfKey(TKey key)
        {
            return _list.IndexOfKey(key);
        }

        public int IndexOfValue(TValue value)
        {
            return _list.IndexOfValue(value);
        }

        /// <summary>
        /// Notifies only when a key was actually removed; a missing key just returns false.
        /// </summary>
        public bool Remove(TKey key)
        {
            bool success = _list.Remove(key);

            if (success)
            {
                NotifyCollectionReset();
            }

            return success;
        }

        public void RemoveAt(int index)
        {
            // An index at or past Count is ignored without notifying, e.g. index 3 on a
            // three-entry list returns quietly; a negative index still reaches
            // SortedList.RemoveAt, which throws ArgumentOutOfRangeException.
            if (index >= _list.Count)
            {
                return;
            }
            _list.RemoveAt(index);
            NotifyCollectionReset();
        }

        /// <summary>
        /// Only shrinks spare capacity; contents and order stay the same, so no notification is
        /// raised.
        /// </summary>
        public void TrimExcess()
        {
            _list.TrimExcess();
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return _list.TryGetValue(key, out value);
        }
        #endregion

        #region NotifyCollection Implementation

        /// <summary>
        /// Reset carries no item or index, so subscribers must re-enumerate the whole list after
        /// any change.
        /// </summary>
        private void NotifyCollectionReset()
        {
            if (CollectionChanged == null) return;
            CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        #endregion


        public int Count
        {
            get { return _list.Count; }
        }

        public TValue this[TKey key]
        {
            get
            {
                return _list[key];
            }
            // Setting an existing key replaces its value and a new key inserts it; both raise
            // Reset.
            set
            {
                _list[key] = value;
                NotifyCollectionReset();
            }
        }

        /// <summary>
        /// Keys and Values are read-only views in key order, indexed by the same positions that
        /// IndexOfKey and IndexOfValue return.
        /// </summary>
        public IList<TKey> Keys
        {
            get
            {
                return _list.Keys;
            }
        }

        public IList<TValue> Values
        {
            get
            {
                return _list.Values;
            }
        }


        #region ICollection Members

        /// <summary>
        /// Each pair is written as a DictionaryEntry starting at index, so the array needs Count
        /// free slots from that index on.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            foreach (KeyValuePair<TKey, TValue> entry in _list)
            {
                array.SetValue(new DictionaryEntry(entry.Key, entry.Value), index);
                index++;
            }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return null; }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion


        #region IDictionary<TKey,TValue> Members


        ICollection<TKey> IDictionary<TKey, TValue>.Keys
        {
            get { return _list.Keys; }
        }

        ICollection<TValue> IDictionary<TKey, TValue>.Values
        {
            get { return _list.Values; }
        }

        #endregion

        #region ICollection<KeyValuePair<TKey,TValue>> Members

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            _list.Add(item.Key, item.Value);
            NotifyCollectionReset();
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            int index = _list.IndexOfKey(item.Key);
            if (index < 0)
            {
                return false;
            }
            // A pair matches when the value stored under the key equals the given value.
            return EqualityComparer<TValue>.Default.Equals(_list.Values[index], item.Value);
        }

        /// <summary>
        /// Copies pairs in key order; e.g. keys 2 and 5 copied at arrayIndex 1 fill slots 1 and 2.
        /// </summary>
        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            foreach (KeyValuePair<TKey, TValue> entry in _list)
            {
                array[arrayIndex] = new KeyValuePair<TKey, TValue>(entry.Key, entry.Value);
                arrayIndex++;
            }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            //Checking if the kv-pair item provided by the consumer
            //matches with the one in SortedList collection.
            int index = _list.IndexOfKey(item.Key);
            if (index < 0)
            {
                return false;
            }

            // Same value test as Contains.
            if (!EqualityComparer<TValue>.Default.Equals(_list.Values[index], item.Value))
            {
                return false;
            }

            // The position found above is reused, so the key is not searched a second time.
            _list.RemoveAt(index);
            NotifyCollectionReset();
            return true;
        }

        #endregion

        #region IEnumerable<KeyValuePair<TKey,TValue>> Members

        IEnumerator<KeyValuePair<TKey, TValue>> IEnumerable<KeyValuePair<TKey, TValue>>.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion

        #region IDictionary Members

        public void Add(object key, object value)
        {
            // A key or value not of the declared types, including null, fails the type test and is
            // ignored with no exception and no notification.
            if (key is TKey && value is TValue)
            {
                _list.Add((TKey)key, (TValue)value);
                NotifyCollectionReset();
            }
        }

        public bool Contains(object key)
        {
            // A key of the wrong type, or null, is reported as not contained.
            if (!(key is TKey))
            {
                return false;
            }
            return _list.ContainsKey((TKey)key);
        }

        /// <summary>
        /// Uses SortedList's own non-generic enumerator, yielding DictionaryEntry items in key
        /// order.
        /// </summary>
        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return ((IDictionary)_list).GetEnumerator();
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        ICollection IDictionary.Keys
        {
            get { return _list.Keys as ICollection; }
        }

        /// <summary>
        /// Unlike the generic Remove, this raises Reset whenever the key has the right type, even
        /// if no entry had that key.
        /// </summary>
        public void Remove(object key)
        {
            if (!(key is TKey))
            {
                return;
            }

            _list.Remove((TKey)key);
            NotifyCollectionReset();
        }

        ICollection IDictionary.Values
        {
            get { return _list.Values as ICollection; }
        }

        /// <summary>
        /// Unlike the non-generic Add, a wrong key or value type here throws InvalidCastException;
        /// on get, a key that is absent makes SortedList throw KeyNotFoundException.
        /// </summary>
        public object this[object key]
        {
            get
            {
                if (!(key is TKey))
                {
                    throw new InvalidCastException();
                }
                return _list[(TKey)key];
            }
            set
            {
                if ((!(key is TKey)) || (!(value is TValue)))
                {
                    throw new InvalidCastException();
                }

                _list[(TKey)key] = (TValue)value;
                NotifyCollectionReset();
            }
        }

        #endregion
    }
}
