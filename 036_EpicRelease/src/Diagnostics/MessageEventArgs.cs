using System;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Carries one message raised by an automation observable.
    /// </summary>
    public class MessageEventArgs<T> : EventArgs
    {
        public MessageEventArgs(T message)
        {
            Message = message;
        }

        public T Message { get; }
    }
}
