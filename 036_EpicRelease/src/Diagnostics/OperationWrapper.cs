using System;
using System.Threading.Tasks;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Turns exceptions thrown by an operation into a failed OperationResult, so callers check the
    /// result instead of catching.
    /// </summary>
    public static class OperationWrapper
    {
        public static OperationResult<T> RunOperation<T>(Func<T> operation)
        {
            T value;

            try
            {
                value = operation();
            }
            catch (Exception e)
            {
                return new OperationResult<T>(e);
            }

            return new OperationResult<T>(value);
        }

        public static async Task<OperationResult<T>> RunOperationAsync<T>(Func<Task<T>> operation)
        {
            T value;

            try
            {
                // Awaiting inside the try also captures faults of the returned task, not only
                // synchronous throws.
                value = await operation();
            }
            catch (Exception e)
            {
                return new OperationResult<T>(e);
            }

            return new OperationResult<T>(value);
        }
    }
}
