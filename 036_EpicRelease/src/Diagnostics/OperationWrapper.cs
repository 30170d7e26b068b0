/*
 * Runs a caller's operation and turns the outcome into a result object instead of letting
 * exceptions escape: the value on success, or the caught exception on failure. The measured
 * variant also records how long the operation ran, whether it finished or threw.
 */
using System;
using System.Threading.Tasks;

namespace Epic.Release.Diagnostics
{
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
                // Every exception type is caught and returned inside the result rather than
                // rethrown.
                return new OperationResult<T>(e);
            }

            return new OperationResult<T>(value);
        }

        public static async Task<OperationResult<T>> RunOperationAsync<T>(Func<Task<T>> operation)
        {
            T value;

            try
            {
                // An exception thrown while creating the task and one raised by awaiting it both
                // land in the catch below. A cancelled task's OperationCanceledException becomes a
                // failure result as well.
                value = await operation();
            }
            catch (Exception e)
            {
                return new OperationResult<T>(e);
            }

            return new OperationResult<T>(value);
        }

        /// <summary>
        /// Runs the operation as <see cref="RunOperationAsync{T}"/> does and also times it.
        /// </summary>
        public static async Task<MeasuredOperationResult<T>> MeasureOperationAsync<T>(Func<Task<T>> operation)
        {
            // The stopwatch starts before the operation is invoked, so the elapsed time covers
            // creating the task and the whole await. It is read either on success or when the
            // exception is caught.
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            try
            {
                T value = await operation();
                return new MeasuredOperationResult<T>(value, stopwatch.Elapsed);
            }
            catch (Exception e)
            {
                return new MeasuredOperationResult<T>(e, stopwatch.Elapsed);
            }
        }
    }

    /// <summary>An operation's result with the time it took.</summary>
    public class MeasuredOperationResult<T> : OperationResult<T>
    {
        public MeasuredOperationResult(T result, TimeSpan elapsedTime) : base(result)
        {
            ElapsedTime = elapsedTime;
        }

        public MeasuredOperationResult(Exception exceptionThrown, TimeSpan elapsedTime) : base(exceptionThrown)
        {
            ElapsedTime = elapsedTime;
        }

        public TimeSpan ElapsedTime { get; }
    }
}
