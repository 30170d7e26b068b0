using System;

namespace Epic.Release.Data
{
    /// <summary>
    /// Holds a disposable value that others may read while it lives; disposing the reference disposes the value and
    /// leaves Value null, so a late reader finds nothing rather than a disposed object.
    /// </summary>
    public class DisposableReference<T> : IDisposable where T : class, IDisposable
    {
        public DisposableReference(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }

        public void Dispose()
        {
            var value = Value;
            Value = null;
            value?.Dispose();
        }
    }
}
