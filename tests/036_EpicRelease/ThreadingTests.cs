using System;
using System.Security.AccessControl;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Threading;
using Epic.Release.Threading.Global;
using Xunit;

namespace Proofs.Tests.EpicRelease
{
    public class ThreadingTests
    {
        private class NamedMutex : GlobalMutexBase
        {
            public NamedMutex(string name, int timeout) : base(new GlobalSynchronizerInput<MutexAccessRule> { BaseName = name, TimeoutMilliseconds = timeout })
            {
            }
        }

        private class NamedEvent : GlobalEventWaitHandleBase
        {
            public NamedEvent(IGlobalEventWaitHandleInput input) : base(input)
            {
            }
        }

        [Fact]
        public void GlobalMutex_IsHeldByOneOwnerAtATimeUnderItsName()
        {
            string name = "proofs-" + Guid.NewGuid().ToString("N");
            IGlobalSynchronizerThreadAffine first = new NamedMutex(name, 1000);
            IDisposable held = first.Obtain();
            Assert.Equal("Global\\" + name, first.Name);

            // A mutex is owned by a thread, so the other owner tries from a thread of its own.
            Exception refused = OnOtherThread(name, 50);
            Assert.IsType<ObtainSynchronizerException>(refused);
            Assert.IsType<ObtainSynchronizerTimeoutException>(refused.InnerException);

            held.Dispose();
            Assert.Null(OnOtherThread(name, 1000));
            Assert.Throws<ArgumentNullException>(() => new NamedMutex(" ", 0));
        }

        private static Exception OnOtherThread(string name, int timeout)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (IGlobalSynchronizerThreadAffine other = new NamedMutex(name, timeout))
                    using (other.Obtain())
                    {
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.Start();
            thread.Join();
            return error;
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
