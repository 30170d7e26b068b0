/*
 * Exposes a PerformanceCounter through IPerformanceCounterReader by forwarding each property and
 * NextValue to it. The adapter owns the counter, so disposing the adapter disposes the counter
 * too.
 */
using System;
using System.Diagnostics;

namespace Epic.Release.Diagnostics
{
    // ReSharper disable once ClassNeverInstantiated.Global
    internal class PerformanceCounterAdapter : IPerformanceCounterReader
    {
        private readonly PerformanceCounter _counter;
        private bool _disposed;

        public PerformanceCounterAdapter(PerformanceCounter counter)
        {
            _counter = counter ?? throw new ArgumentNullException(nameof(counter));
        }

        public string CategoryName => _counter.CategoryName;

        public string CounterName => _counter.CounterName;

        public string InstanceName => _counter.InstanceName;

        public long RawValue => _counter.RawValue;

        public PerformanceCounterType CounterType => _counter.CounterType;

        /// <summary>
        /// For counters calculated from two samples, the first call returns 0.
        /// </summary>
        public float NextValue()
        {
            return _counter.NextValue();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag is set before the counter is disposed, so later calls do nothing. A call with
        /// disposing false only sets the flag and leaves the counter undisposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;

                if (disposing)
                {
                    _counter.Dispose();
                }
            }
        }
    }
}
