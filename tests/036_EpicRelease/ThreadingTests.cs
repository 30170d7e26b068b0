using System;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Threading;
using Xunit;

namespace Proofs.Tests.EpicRelease
{
    public class ThreadingTests
    {
        [Fact]
        public async Task AsyncWaitHandles_ManualResetReleasesAllAutoResetOneAtATime()
        {
            var started = new AsyncEventWaitHandle();
            Assert.False(await started.WaitAsync(TimeSpan.FromMilliseconds(50), CancellationToken.None));
            started.Set();
            Assert.True(await started.WaitAsync(TimeSpan.FromMilliseconds(50), CancellationToken.None));
            Assert.True(await started.WaitAsync(TimeSpan.Zero, CancellationToken.None));
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => new AsyncEventWaitHandle().WaitAsync(TimeSpan.FromSeconds(5), new CancellationTokenSource(50).Token));

            using (var gate = AsyncResetEventWaitHandle.CreateWaiting())
            {
                gate.Set();
                gate.Set();
                Assert.True(await gate.WaitAsync(TimeSpan.Zero, CancellationToken.None));
                Assert.False(await gate.WaitAsync(TimeSpan.FromMilliseconds(50), CancellationToken.None));
            }

            using (var lockHandle = AsyncResetEventWaitHandle.CreateAvailable())
            {
                await lockHandle.WaitAsync(CancellationToken.None);
                Assert.False(await lockHandle.WaitAsync(TimeSpan.Zero, CancellationToken.None));
                lockHandle.Release();
                Assert.True(await lockHandle.WaitAsync(TimeSpan.Zero, CancellationToken.None));
            }
        }

        [Fact]
        public async Task WaitHandleWaitAsync_CancelledWaitLeavesTheNextSignalToTheNextWaiter()
        {
            using (var handle = new AutoResetEvent(false))
            {
                await Assert.ThrowsAnyAsync<OperationCanceledException>(() => handle.WaitAsync(new CancellationTokenSource(50).Token));
                // Gives the runtime's wait thread time to end the unregistered wait.
                await Task.Delay(200);
                handle.Set();
                await Task.Delay(200);
                Assert.True(handle.WaitOne(0));
            }
        }
    }
}
