using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace DorroRio.Data
{
    /// <summary>
    /// An in-memory cache that assists with token and session validation to ensure once validated, subsequent calls
    /// do not require expensive database hits to verify a user's rights.
    /// </summary>
    /// <typeparam name="TKey">Type of the key, typically string.</typeparam>
    /// <typeparam name="TValue">Type of the value to be stored in the cache.</typeparam>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class TimedCache<TKey, TValue> : IDisposable
    {
        /// <summary>
        /// The timer sweeps every 300000 ms, so an entry can outlive SlidingExpiration by up to
        /// five minutes before it is removed.
        /// </summary>
        private const int ExpirationTimerInterval = 300000; //<5 minutes
        private readonly Dictionary<TKey, CacheEntry> _items = new Dictionary<TKey, CacheEntry>();
        private readonly ReaderWriterLockSlim _rwlsItems = new ReaderWriterLockSlim(); //non-recursive lock
        private readonly Timer _expirationTimer;
        private bool _disposed;
        public event EventHandler<ItemExpiredEventArgs> ItemExpired;

        /// <summary>
        /// Constructs a TimedCache without the ability to create items type value items on demand.
        /// </summary>
        public TimedCache()
            : this(null) { }
        
        /// <summary>
        /// Construct a new timed cache.
        /// </summary>
        /// <param name="valueCreateMethod">Method to call when a key is access that is not in the cache, and a value should be created.</param>
        public TimedCache(Func<TKey, TValue> valueCreateMethod)
        {
            if (valueCreateMethod != null)
            {
                this.ValueCreateMethod = valueCreateMethod;
                // A creator callback runs under the write lock in the indexer getter, so the lock
                // is swapped for a recursive one; a creator that reads this cache re-enters the
                // lock on the same thread.
                this._rwlsItems = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }
            // Seconds, not milliseconds: 1800 seconds is 30 minutes since the last access.
            this.SlidingExpiration = 1800; //default to 30 minutes
            // Due time and period are the same, so the first sweep happens five minutes after
            // construction and then every five minutes.
            this._expirationTimer = new Timer(this.ExpirationTimerCallback, null, ExpirationTimerInterval, ExpirationTimerInterval);
            this._disposed = false;
        }

        /// <summary>
        /// Gets/sets the sliding expiration (in seconds) since last access for items stored in this TimedCache.
        /// </summary>
        public int SlidingExpiration { get; set; }
        /// <summary>
        /// Gets the method used to create new items if a key is accessed that is not in the cache.
        /// <see cref="TimedCache&lt;string,TValue&gt;"/>
        /// </summary>
        public Func<TKey, TValue> ValueCreateMethod { get; private set; }

        /// <summary>
        /// Accesses an item from the cache, if the item doesn't exist the specified valueCreateMethod is called to construct a new item and add it to the cache.
        /// </summary>
        /// <param name="key">Key of the item to access.</param>
        /// <returns>Item stored in the cache for specified key or a new item created using the valueCreateMethod.</returns>
        /// <exception cref="ObjectDisposedException">Thrown when attempting to access an item from a cache object after it is disposed.</exception>
        public TValue this[TKey key]
        {
            get
            {
                if (_disposed) { throw new ObjectDisposedException("TimedCache was disposed."); }

                CacheEntry item;
                //1st attempt, get read lock and try to get item.
                this._rwlsItems.EnterReadLock();
                try
                {
                    // A missing key leaves item null, which the check below treats as a miss.
                    this._items.TryGetValue(key, out item);
                }
                finally
                {
                    this._rwlsItems.ExitReadLock();
                }
                //if found, update last accessed time and return value
                if (item != null)
                {
                    // The access time is updated outside the lock; the sweep reads it without
                    // synchronising with this write.
                    item.LastAccessed = DateTime.Now;
                    return item.Value;
                }
                //didn't find and a method for creating new items was not specified, bail and default value
                if (this.ValueCreateMethod == null)
                {
                    // Without a creator a miss returns default(TValue), which for a reference type
                    // cannot be told apart from a stored null.
                    return default(TValue);
                }
                //2nd attempt, get write lock so we can safely create new item if it doesn't already exist (with recursive lock this method could be implemented as an upgradeable read lock)
                this._rwlsItems.EnterWriteLock();
                TValue newValue;
                try
                {
                    // The creator is called even if another thread added the key since the read
                    // lock was released, and its value overwrites the stored entry.
                    newValue = this.ValueCreateMethod(key);
                    // A new entry starts with LastAccessed set to now, so the sliding window
                    // restarts.
                    this._items[key] = new CacheEntry(newValue);
                }
                finally
                {
                    this._rwlsItems.ExitWriteLock();
                }
                return newValue;
            }
            set
            {
                if (_disposed) { throw new ObjectDisposedException("TimedCache was disposed."); }

                this._rwlsItems.EnterWriteLock();
                try
                {
                    // Setting always replaces the whole entry, which also resets its last access
                    // time.
                    this._items[key] = new CacheEntry(value);
                }
                finally
                {
                    this._rwlsItems.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Removes an item from the cache if it exists.
        /// </summary>
        /// <param name="key">Key of the item to be removed.</param>
        /// <exception cref="ObjectDisposedException">Thrown when attempting to modify the state of a TimedCache after it has been disposed.</exception>
        public void Remove(TKey key)
        {
            if (_disposed) { throw new ObjectDisposedException("TimedCache was disposed."); }

            // This operation will no-op if item is not contained in the cache.
            this._rwlsItems.EnterWriteLock();
            try
            {
                // Dictionary.Remove returns false for a missing key instead of throwing.
                this._items.Remove(key);
            }
            finally
            {
                this._rwlsItems.ExitWriteLock();
            }
        }

        private void ExpirationTimerCallback(object state)
        {
            // This runs on a timer thread, so an exception here is not caught by any caller of the
            // cache.
            if (_disposed) { return; }

            // Keys are collected under the read lock first, because the dictionary cannot be
            // changed while it is being enumerated.
            var expiredKeys = new List<TKey>();
            var expiredEvents = new List<ItemExpiredEventArgs>();
            try
            {
                this._rwlsItems.EnterReadLock();
                try
                {
                    foreach (var kvp in this._items)
                    {
                        // Example: with SlidingExpiration 1800, an entry last accessed at 10:00:00 is
                        // expired by any sweep at or after 10:30:00.
                        if (kvp.Value.LastAccessed.AddSeconds(this.SlidingExpiration) <= DateTime.Now)
                        {
                            expiredKeys.Add(kvp.Key);
                        }
                    }
                }
                finally { _rwlsItems.ExitReadLock(); }

                // Between the two locks another thread may remove a collected key; such keys
                // are skipped.
                this._rwlsItems.EnterWriteLock();
                try
                {
                    foreach (var expiredKey in expiredKeys)
                    {
                        CacheEntry expiredEntry;
                        if (!this._items.TryGetValue(expiredKey, out expiredEntry))
                        {
                            continue;
                        }

                        if (this.ItemExpired != null)
                        {
                            // The value is captured before removal so that handlers still receive it.
                            expiredEvents.Add(new ItemExpiredEventArgs(expiredKey, expiredEntry.Value));
                        }

                        this._items.Remove(expiredKey);
                    }
                }
                finally { _rwlsItems.ExitWriteLock(); }
            }
            catch (ObjectDisposedException)
            {
                return;
            }

            // Handlers run after the write lock is released, so a handler may use this cache.
            foreach (var expiredEventArgs in expiredEvents)
            {
                var handler = this.ItemExpired;
                if (handler != null)
                {
                    handler(this, expiredEventArgs);
                }
            }
        }

        /// <summary>
        /// Releases the lock and stops the expiration timer of this TimedCache.
        /// </summary>
        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                // Disposing the lock makes any call already waiting on it fail; the _disposed flag
                // only stops calls that start later.
                this._rwlsItems.Dispose();
                this._expirationTimer.Dispose();
            }
        }

        private class CacheEntry
        {
            public CacheEntry(TValue value)
            {
                this.Value = value;
                this.LastAccessed = DateTime.Now;
            }

            public TValue Value { get; private set; }
            public DateTime LastAccessed { get; set; }
        }

        /// <summary>
        /// Event arguments for saving property values for use by the ItemExpired event of TimedCache.
        /// </summary>
        public class ItemExpiredEventArgs : EventArgs
        {
            /// <summary>
            /// Construct an event args for the expired key in the cache.
            /// </summary>
            /// <param name="key">Key of the current item being expired.</param>
            /// <param name="value">Value of the current item being expired.</param>
            public ItemExpiredEventArgs(TKey key, TValue value)
            {
                this.Key = key;
                this.Value = value;
            }
            /// <summary>
            /// Key being removed from the cache due to expiration.
            /// </summary>
            public TKey Key { get; private set; }
            /// <summary>
            /// Value being removed from the cache due to expiration.
            /// </summary>
            public TValue Value { get; private set; }
        }
    }
}
