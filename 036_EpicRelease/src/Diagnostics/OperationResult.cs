using System;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// The outcome of an operation: its result, or the exception it threw.
    /// </summary>
    public class OperationResult<T>
    {
        public OperationResult(T result)
        {
            Result    = result;
            Succeeded = true;
        }

        public OperationResult(Exception exceptionThrown)
        {
            ExceptionThrown = exceptionThrown ?? throw new ArgumentNullException(nameof(exceptionThrown));
        }

        public bool Succeeded { get; }

        public T Result { get; }

        public Exception ExceptionThrown { get; }
    }
}
