using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Epic.Release.Data;

namespace Epic.Release.Communication.OperationalDatabase.Caching
{
    /// <summary>
    /// Provides caching for items this particular to an odb/ecf (environment) ID
    /// </summary>
    /// <typeparam name="TValue">The type of value the cache will contain.</typeparam>
    public class MultipleEnvironmentConnectionCache<TValue>
    {
        private readonly TimeSpan _cacheDuration;
        private readonly ICurrentTime _currentTime;
        private readonly Func<int, TValue> _retrieveValueFunc;
        private readonly ICacheValidationAccessor _cacheValidationAccessor;
        /// <summary>
        /// Per environment ID: a deferred value plus the UTC time the entry was created.
        /// </summary>
        private readonly ConcurrentDictionary<int, Tuple<Lazy<TValue>, DateTime>> _cachedValues;

        /// <summary>
        /// Initializes a new instance of the <see cref="MultipleEnvironmentConnectionCache{TValue}"/> class.
        /// </summary>
        /// <param name="cacheDuration">The duration of time to cache the retrived value</param>
        /// <param name="retrieveValueFunc">The delegate used to retrieve an item on cache miss.
        /// The <see cref="int"/> value represents the id of the environment that the db connection operates against.
        /// </param>
        /// <param name="cacheValidationAccessor">Cache validation mechanism used to determine if the cache is invalid</param>
        /// <remarks>
        /// Values with a cache duration of TimeSpan.Zero NEVER get cached.
        /// Values with a cache duration of <see cref="Timeout.InfiniteTimeSpan"/> ALWAYS cache until DIM CLIENT is relaunched.
        /// Values with a cache duration of TimeSpan.MaxValue will be CHACHED FOREVER unless DIM CLIENT is relaunched.
        /// </remarks>
        public MultipleEnvironmentConnectionCache(TimeSpan cacheDuration, Func<int, TValue> retrieveValueFunc, ICacheValidationAccessor cacheValidationAccessor)
            : this(cacheDuration, retrieveValueFunc, cacheValidationAccessor, CurrentTimeProxy.Get())
        {
        }

        /// <summary>
        /// Constructor for testing purposes. Injects the current time provider to enable the cache duration functionality.
        /// </summary>
        protected MultipleEnvironmentConnectionCache(TimeSpan cacheDuration, Func<int, TValue> retrieveValueFunc, ICacheValidationAccessor cacheValidationAccessor, ICurrentTime currentTime)
        {
            _cacheDuration = cacheDuration;
            _currentTime = currentTime ?? throw new ArgumentNullException(nameof(currentTime));
            _retrieveValueFunc = retrieveValueFunc ?? throw new ArgumentNullException(nameof(retrieveValueFunc));
            _cacheValidationAccessor = cacheValidationAccessor ?? throw new ArgumentNullException(nameof(cacheValidationAccessor));
            // Reset at construction, so validation is measured from this cache's creation.
            _cacheValidationAccessor.Reset();
            _cachedValues = new ConcurrentDictionary<int, Tuple<Lazy<TValue>, DateTime>>();
        }

        /// <summary>
        /// Retrieves the current (or expired) value in the cache. If the cache does NOT have a value,
        /// a retrieval is attempted using the operator supplied in the constructor.
        /// </summary>
        /// <param name="id">Id of environment for the connection to retrieve </param>
        /// <param name="forceCacheUpdate">Force retrieval of new value if true</param>
        /// <returns>The value stored in the cache</returns>
        public TValue Get(int id, bool forceCacheUpdate)
        {
            // When the validation accessor reports invalid, entries for all environments are
            // dropped before this lookup.
            SyncCache();

            // Determine how to focus the cache update process. Update cached value or force an update to cache.
            Func<int, Tuple<Lazy<TValue>, DateTime>, Tuple<Lazy<TValue>, DateTime>> updateCache = forceCacheUpdate
                ? new Func<int, Tuple<Lazy<TValue>, DateTime>, Tuple<Lazy<TValue>, DateTime>>((envId, _) => AddCachedValue(envId)) // Ignore the original value if forcing update to cache
                : UpdateCachedValue;

            // AddOrUpdate may run its factories more than once under contention. Retrieval runs
            // only when Value is read, so discarded entries never call the database.
            var lazyTupleValue = _cachedValues.AddOrUpdate(id, AddCachedValue, updateCache);
            // Lazy caches a thrown exception, so an entry whose retrieval failed is removed
            // and the next Get retries.
            try
            {
                return lazyTupleValue.Item1.Value;
            }
            catch
            {
                ((ICollection<KeyValuePair<int, Tuple<Lazy<TValue>, DateTime>>>)_cachedValues).Remove(
                    new KeyValuePair<int, Tuple<Lazy<TValue>, DateTime>>(id, lazyTupleValue));
                throw;
            }
        }

        private Tuple<Lazy<TValue>, DateTime> AddCachedValue(int id)
        {
            // The timestamp is taken when the entry is created, before retrieval runs, so slow
            // retrievals shorten the effective lifetime.
            return Tuple.Create(
                new Lazy<TValue>(() => _retrieveValueFunc(id)),
                _currentTime.UtcNow);
        }

        private Tuple<Lazy<TValue>, DateTime> UpdateCachedValue(int id, Tuple<Lazy<TValue>, DateTime> currentValue)
        {
            var lastRetrieved = currentValue.Item2;

            if (ShouldUseCachedValue(lastRetrieved))
            {
                return currentValue;
            }

            return AddCachedValue(id);
        }

        /// <summary>
        /// Example: with a 5-minute duration and an entry created at 10:00, it is reused through
        /// 10:05 inclusive and replaced after. TimeSpan.MaxValue is never exceeded by elapsed time,
        /// so it behaves as forever.
        /// </summary>
        private bool ShouldUseCachedValue(DateTime lastRetrieved)
        {
            // If the cache duration is 0 then do not check the cache. Otherwise, retrieve the previous value.
            if (_cacheDuration != TimeSpan.Zero)
            {
                // If a cache duration of forever is specified, return the previously cached value.
                if (_cacheDuration == Timeout.InfiniteTimeSpan)
                {
                    // Checked before the comparison, since InfiniteTimeSpan is negative and would
                    // otherwise never be reused.
                    return true;
                }

                // Determine if the previous value is within the timespan to be cached.
                return _cacheDuration >= _currentTime.UtcNow.Subtract(lastRetrieved);
            }

            // A zero duration creates a fresh entry on every Get.
            return false;
        }

        private void SyncCache()
        {
            if (_cacheValidationAccessor.IsValid())
            {
                return;
            }

            _cachedValues.Clear();
            _cacheValidationAccessor.Reset();
        }
    }
}
