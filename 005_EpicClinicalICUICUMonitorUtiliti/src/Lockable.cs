namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// A value read and written under its own lock, so threads always see a whole value.
    /// </summary>
    public class Lockable<T>
    {
        private readonly object _lock = new object();
        private T _value;

        public T Value
        {
            get { lock (_lock) { return _value; } }
            set { lock (_lock) { _value = value; } }
        }

        public static Lockable<T> OfValue(T value)
        {
            return new Lockable<T> { _value = value };
        }

        public static Lockable<T> Default()
        {
            return new Lockable<T>();
        }
    }
}
