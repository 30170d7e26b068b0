/*
 * Awaits a lock for a given resource of type T, with or without a CancellationToken, returning an
 * IDisposable.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Threading {

    public interface IAsyncResourceLockManager<T> {
        Task<IDisposable> WaitLockAsync(T resource);
        Task<IDisposable> WaitLockAsync(T resource, CancellationToken token);
    }

}
