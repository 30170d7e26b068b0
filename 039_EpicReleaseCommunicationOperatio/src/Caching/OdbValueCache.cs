using System;
using Epic.Release.Data.Caching;

namespace Epic.Release.Communication.OperationalDatabase.Caching
{
    /// <summary>
    /// Provides caching for the ODB connection specifically
    /// </summary>
    /// <typeparam name="TValue">The type of value the cache will contain</typeparam>
    public class OdbValueCache<TValue> : GenericValueCache<TValue, IOdbConnection>
    {
        // Since this is used as a singleton, this class is not thread safe across multiple
        // threads.  Using a singleton for each environment in a threaded DIM client
        // would be better
        private readonly object _lockObj = new object();
        private Func<IOdbConnection> _connectionGenerator;

        /// <summary>
        /// Initializes a new instance of the <see cref="OdbValueCache{TValue}"/> class.
        /// </summary>
        /// <param name="cacheDuration">The duration of time to cache the retrived value</param>
        /// <param name="retrieveValueFunc">The delegate used to retrieve an item on cache miss</param>
        public OdbValueCache(TimeSpan cacheDuration, Func<IOdbConnection, TValue> retrieveValueFunc) 
            : base(cacheDuration, retrieveValueFunc)
        {
        }

        /// <summary>
        /// Retrieves the current (or expired) value in the cache
        /// If the cache does NOT have a value, a retrieval is attempted using the operator supplied in the constructor.
        /// 
        /// Will throw SynchronizationLockException if lock cannot be acquired
        /// Will rethrow any exceptions from the retrieveValueFunc
        /// </summary>
        /// <param name="connectionGenerator">The generator to trigger a connection if necessary</param>
        /// <returns>The value</returns>
        public TValue GetValue(Func<IOdbConnection> connectionGenerator)
        {
            lock (_lockObj)
            {
                // The base class calls GenerateConnection during GetValueFromCacheOrDb. Setting
                // the generator inside the lock keeps concurrent callers from using each other's
                // generator.
                _connectionGenerator = connectionGenerator;
                return GetValueFromCacheOrDb();
            }
        }

        /// <inheritdoc/>
        protected override IOdbConnection GenerateConnection()
        {
            // Valid only during a GetValue call. Before the first call the field is null.
            return _connectionGenerator();
        }
    }
}
