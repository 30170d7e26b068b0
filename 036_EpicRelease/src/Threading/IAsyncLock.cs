/*
 * Awaits a lock, with or without a CancellationToken, returning an IDisposable.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Threading {

    public interface IAsyncLock {
        Task<IDisposable> WaitForLockAsync();
        Task<IDisposable> WaitForLockAsync(CancellationToken token);
    }

}
