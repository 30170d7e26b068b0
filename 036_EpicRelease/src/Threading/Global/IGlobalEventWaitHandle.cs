/*
 * Declares a disposable event handle that can be awaited with cancellation, set, reset, or reset
 * through an overload taking a TimeSpan delay.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Threading.Global {

    public interface IGlobalEventWaitHandle : IDisposable {
        Task WaitAsync(CancellationToken token);
        bool Set();
        bool Reset();
        Task<bool> ResetAsync(TimeSpan delay);
    }

}
