using System;

namespace Epic.Release.Data.Caching
{
    /// <summary>
    /// One value read through a connection the subclass makes, kept for the cache duration (zero: never kept,
    /// Timeout.InfiniteTimeSpan: kept for good). The connection is disposed after the read.
    /// </summary>
    public abstract class GenericValueCache<TValue, TConnection>
    {
        private readonly TimeSpan _cacheDuration;
        private readonly Func<TConnection, TValue> _retrieveValueFunc;
        private readonly ICurrentTime _currentTime;
        private TValue _value;
        private DateTime? _retrieved;

        protected GenericValueCache(TimeSpan cacheDuration, Func<TConnection, TValue> retrieveValueFunc)
        {
            _cacheDuration = cacheDuration;
            _retrieveValueFunc = retrieveValueFunc ?? throw new ArgumentNullException(nameof(retrieveValueFunc));
            _currentTime = CurrentTimeProxy.Get();
        }

        protected abstract TConnection GenerateConnection();

        protected TValue GetValueFromCacheOrDb()
        {
            DateTime now = _currentTime.UtcNow;
            if (_retrieved.HasValue && _cacheDuration != TimeSpan.Zero
                && (_cacheDuration == System.Threading.Timeout.InfiniteTimeSpan || now - _retrieved.Value <= _cacheDuration))
            {
                return _value;
            }

            TConnection connection = GenerateConnection();
            try
            {
                _value = _retrieveValueFunc(connection);
            }
            finally
            {
                (connection as IDisposable)?.Dispose();
            }

            _retrieved = now;
            return _value;
        }
    }
}
