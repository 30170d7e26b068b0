/*
 * Runs a synchronous or Task-returning callback with a lock and returns a Task; only the
 * Func<Task> form has a cancellable overload.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Threading {

    public interface IAsyncCallbackLock {
        Task RunWithLockAsync(Action callback);
        Task RunWithLockAsync(Func<Task> callback);
        Task RunWithLockAsync(Func<Task> callback, CancellationToken token);
    }

}
