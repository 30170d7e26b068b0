using System;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Threading;
using Epic.Release.Threading.Global;
using Xunit;

namespace Proofs.Tests.EpicRelease
{
    public class ThreadingTests
    {
        private class NamedEvent : GlobalEventWaitHandleBase
        {
            public NamedEvent(IGlobalEventWaitHandleInput input) : base(input)
            {
            }
        }

        [Fact]
        public async Task GlobalEvent_WaitEndsWhenAnotherInstanceOfTheNameSetsIt()
        {
            string name = "proofs-" + Guid.NewGuid().ToString("N");
            var input = new GlobalEventWaitHandleInput(name) { ResetMode = EventResetMode.ManualReset, TimeoutMilliseconds = 100 };
            using (IGlobalEventWaitHandle waiter = new NamedEvent(input))
            using (IGlobalEventWaitHandle setter = new NamedEvent(input))
            {
                await Assert.ThrowsAsync<ObtainSynchronizerTimeoutException>(() => waiter.WaitAsync(CancellationToken.None));

                Assert.True(setter.Set());
                await waiter.WaitAsync(CancellationToken.None);

                Assert.True(setter.Reset());
                await Assert.ThrowsAsync<ObtainSynchronizerTimeoutException>(() => waiter.WaitAsync(CancellationToken.None));
            }
        }

        [Fact]
        public async Task TaskHelper_TimesOutLongTasksAndCancelsTheOthersOnAFault()
        {
            Assert.False(await TaskHelper.TimeoutRun(TimeSpan.FromMilliseconds(50), Task.Delay(5000)));
            Assert.True(await TaskHelper.TimeoutRun(TimeSpan.FromSeconds(5), Task.Delay(10)));

            var source = new CancellationTokenSource();
            Task slow = Task.Delay(5000, source.Token);
            Task failing = Task.Run(() => throw new InvalidOperationException("fault"));

            await Assert.ThrowsAsync<InvalidOperationException>(() => TaskHelper.WhenAllCancelOnFault(source, slow, failing));
            Assert.True(slow.IsCanceled);
        }
    }
}
