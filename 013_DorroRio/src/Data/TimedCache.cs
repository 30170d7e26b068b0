using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

using DorroRio.Diagnostics;
using DorroRio.Threading;

namespace DorroRio.Data
{
    /// <summary>
    /// Cache with timed expiration for items
    /// </summary>
    /// <typeparam name="TKey">The type of the key.</typeparam>
    /// <typeparam name="TValue">The type of value.</typeparam>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class TimedCache<TKey, TValue> : IDisposable
    {
        /// <summary>
        /// All reads and writes of _items go through _rwlsItems, because Dictionary is not safe for
        /// concurrent readers and writers.
        /// </summary>
        private readonly Dictionary<TKey, CacheEntry> _items = new Dictionary<TKey, CacheEntry>();
        /// <summary>
        /// The constructor replaces this with a recursion-supporting lock when a create method is
        /// given.
        /// </summary>
        private readonly ReaderWriterLockSlim _rwlsItems = new ReaderWriterLockSlim();
        private readonly BackgroundTimer _expirationTimer;
        /// <summary>
        /// The sweep runs every five minutes, so an entry can outlive SlidingExpiration by up to
        /// that much. With the 1800 second default, an entry last read at time t is removed between
        /// t+30 and t+35 minutes.
        /// </summary>
        private static readonly TimeSpan ExpirationTimerInterval = TimeSpan.FromMinutes(5);
        private bool _disposed;
        /// <summary>
        /// Dispose and the expiration sweep both take this lock, so the lock and the timer are not
        /// disposed while a sweep is running.
        /// </summary>
        private readonly object _disposeLock = new object();

        /// <summary>
        /// Value metadata object
        /// </summary>
        private class CacheEntry
        {
            /// <summary>
            /// Construct a new cache value object
            /// </summary>
            /// <param name="value">The value to store</param>
            public CacheEntry(TValue value)
            {
                Value = value;
                LastAccessed = DateTime.UtcNow;
            }

            /// <summary>
            /// Actual value store in the cache
            /// </summary>
            public TValue Value { get; }

            /// <summary>
            /// Date and time of last access in UTC
            /// </summary>
            public DateTime LastAccessed { get; set; }
        }

        /// <summary>
        /// Event args for the ItemExpired event
        /// </summary>
        public class ItemExpiredEventArgs : EventArgs
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="ItemExpiredEventArgs"/> class.
            /// </summary>
            /// <param name="key">The key.</param>
            /// <param name="value">The value.</param>
            public ItemExpiredEventArgs(TKey key, TValue value)
            {
                Key = key;
                Value = value;
            }

            /// <summary>
            /// The key of the expired item.
            /// </summary>
            public TKey Key { get; }

            /// <summary>
            /// The value of the expired item.
            /// </summary>
            public TValue Value { get; }
        }

        /// <summary>
        /// <para>Event that occurs when the cached item has expired.</para>
        /// <note type="caution">
        /// The <see cref="ItemExpiredEventArgs.Value"/> is the cached object itself.
        /// As such, special care should be taken to make sure that the referenced value is properly disposed of.
        /// In general any object with a reference to the expired value will keep the object alive, preventing
        /// to be properly disposed of. This is typically the problem that leads to out of memory exceptions.
        /// It would be wise to dispose of any object that is not used for the lifetime of the reference, or otherwise
        /// to dispose of the original object explicitly in the <see cref="ItemExpired"/> handler.
        /// </note>
        /// </summary>
        public event EventHandler<ItemExpiredEventArgs> ItemExpired;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimedCache&lt;TKey, TValue&gt;"/> class.
        /// </summary>
        public TimedCache() : this(null) { } // ReSharper disable once IntroduceOptionalParameters.Global

        /// <summary>
        /// Initializes a new instance of the <see cref="TimedCache&lt;TKey, TValue&gt;"/> class.
        /// </summary>
        /// <param name="valueCreateMethod">The Value Create Method.</param>
        /// <remarks>
        /// The <paramref name="valueCreateMethod"/> is used to create a new value if the requested
        /// key does not exist. If this value is <see langword="null" />, the default value is returned for a non-existing key.
        /// </remarks>
        public TimedCache(Func<TKey, TValue> valueCreateMethod)
        {
            // Without a create method, the indexer returns default(TValue) for a missing key and
            // adds nothing.
            if (valueCreateMethod != null)
            {
                ValueCreateMethod = valueCreateMethod;
                // The create method runs while the write lock is held. Recursion support lets it
                // read or write this cache without a LockRecursionException.
                _rwlsItems = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }

            // Thirty minutes by default
            SlidingExpiration = 1800;

            _expirationTimer = new BackgroundTimer(ExpirationTimerCallback, ExpirationTimerInterval);
            // Errors that escape the callback are logged and raised as an alert.
            _expirationTimer.OnError += (_, args) =>
            {
                TraceWriter.WriteError(args.Error);
                TraceWriter.TriggerAlert(AlertType.UnhandledException);
            };
            _expirationTimer.Start();
        }

        /// <summary>
        /// Number of seconds that items will remain cached since last access.
        /// </summary>
        /// <value>Number of seconds to keep items cached.</value>
        public int SlidingExpiration { get; set; }

        /// <summary>
        /// Gets the value create method.
        /// </summary>
        /// <value>The value create method.</value>
        public Func<TKey, TValue> ValueCreateMethod { get; }

        /// <summary>
        /// Gets or sets the cached value at the specified key.
        /// </summary>
        /// <value>The value.</value>
        public TValue this[TKey key]
        {
            get
            {
                // Every public member throws ObjectDisposedException once Dispose has run.
                if (_disposed)
                {
                    throw new ObjectDisposedException($"{nameof(TimedCache<TKey, TValue>)} was disposed.");
                }

                // Reading the value must establish a read lock because reading and writing to dictionary are not thread-safe
                CacheEntry existingEntry;
                _rwlsItems.EnterReadLock();
                try
                {
                    _items.TryGetValue(key, out existingEntry);
                }
                finally
                {
                    _rwlsItems.ExitReadLock();
                }

                // Attempt to find cached value
                if (existingEntry != null)
                {
                    // A hit slides the expiry window forward, so the entry's lifetime counts from
                    // this read.
                    existingEntry.LastAccessed = DateTime.UtcNow;
                    return existingEntry.Value;
                }

                // No value was found - but we may be able to create it
                if (ValueCreateMethod == null)
                {
                    return default(TValue);
                }

                // Create and add value
                _rwlsItems.EnterWriteLock();
                TValue newValue;
                try
                {
                    // The created value is stored even when it is null, so later reads hit until
                    // it expires. If the create method throws, nothing is stored and the lock is
                    // still released.
                    newValue = ValueCreateMethod(key);
                    _items[key] = new CacheEntry(newValue);
                }
                finally
                {
                    _rwlsItems.ExitWriteLock();
                }

                return newValue;
            }

            set
            {
                if (_disposed)
                {
                    throw new ObjectDisposedException($"{nameof(TimedCache<TKey, TValue>)} was disposed.");
                }

                _rwlsItems.EnterWriteLock();
                try
                {
                    // Setting replaces any existing entry and restarts its expiry window.
                    _items[key] = new CacheEntry(value);
                }
                finally
                {
                    _rwlsItems.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Removes the specified key from the cache.
        /// </summary>
        /// <param name="key">The key.</param>
        public void Remove(TKey key)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException($"{nameof(TimedCache<TKey, TValue>)} was disposed.");
            }

            _rwlsItems.EnterWriteLock();
            try
            {
                // Removing a missing key does nothing. Removed items raise no ItemExpired event.
                _items.Remove(key);
            }
            finally
            {
                _rwlsItems.ExitWriteLock();
            }
        }

        /// <summary>
        /// Cache expiration callback.
        /// </summary>
        /// <param name="cancellation">The cancellation token.</param>
        private void ExpirationTimerCallback(CancellationToken cancellation)
        {
            lock (_disposeLock)
            {
                // A sweep that fires after Dispose does nothing.
                if (_disposed)
                {
                    return;
                }

                List<TKey> expiredKeys = new List<TKey>();

                // Find all expired items
                _rwlsItems.EnterReadLock();
                try
                {
                    foreach (KeyValuePair<TKey, CacheEntry> pair in _items)
                    {
                        // An entry expires once LastAccessed plus SlidingExpiration is at or
                        // before now. A SlidingExpiration of 0 or less expires every entry on the
                        // next sweep.
                        if (pair.Value.LastAccessed.AddSeconds(SlidingExpiration) <= DateTime.UtcNow)
                        {
                            expiredKeys.Add(pair.Key);
                        }
                    }
                }
                finally
                {
                    _rwlsItems.ExitReadLock();
                }

                // Save off event to fire after we've done the expiring so we got the updated Items collection (ie no recursion)
                EventHandler<ItemExpiredEventArgs> handler = ItemExpired;

                // Expire the expired items
                _rwlsItems.EnterWriteLock();
                List<ItemExpiredEventArgs> eventArgsList = new List<ItemExpiredEventArgs>();
                try
                {
                    foreach (TKey key in expiredKeys)
                    {
                        // The key may have been removed between releasing the read lock and taking
                        // the write lock.
                        if (_items.ContainsKey(key))
                        {
                            // Event args are built only when a handler is subscribed.
                            if (handler != null)
                            {
                                // Save off event args to be raised after we release the write lock (will throw exceptions if try to recursively edit list)
                                eventArgsList.Add(new ItemExpiredEventArgs(key, _items[key].Value));
                            }

                            _items.Remove(key);
                        }
                    }
                }
                finally
                {
                    _rwlsItems.ExitWriteLock();
                }

                // Handlers run after the write lock is released, so they may read, set or remove
                // keys on this cache. Each handler failure is caught, so the remaining expired
                // items are still reported. _disposeLock is still held here, so Dispose on another
                // thread waits for the handlers.
                foreach (ItemExpiredEventArgs eventArgs in eventArgsList)
                {
                    try
                    {
                        // fire the event after removing the item
                        handler(this, eventArgs);
                    }
                    catch (Exception ex)
                    {
                        // Since this is a timer expiration, it needs to eat errors instead of crashing the thread
                        TraceWriter.WriteError(ex);
                        TraceWriter.TriggerAlert(AlertType.UnhandledException);
                    }
                }
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            lock (_disposeLock)
            {
                if (!_disposed)
                {
                    // This is set first so that later public calls throw ObjectDisposedException.
                    // Remaining entries are neither cleared nor reported through ItemExpired.
                    _disposed = true;
                    _rwlsItems.Dispose();
                    _expirationTimer.Dispose();
                }
            }
        }
    }
}
