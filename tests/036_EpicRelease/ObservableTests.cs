using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Xunit;

namespace Proofs.Tests.EpicRelease
{
    public class ObservableTests
    {
        private class Step : ObservableOperationBase
        {
            public override void Execute()
            {
                OnVerbose("copying");
                OnWarning("slow disk");
                OnError(new ErrorData(new IOException("disk full"), "CopyFailed", ErrorDataType.FileIssue, this));
            }
        }

        private class Job : ObservableOperationBase<int>
        {
            public override int Execute()
            {
                var step = new Step();
                using (SubscribeTo(step.ConfigureObservable(new ConfiguredObservableOptions { ErrorAsWarning = true })))
                {
                    step.Execute();
                }

                // No longer relayed: nothing of this run reaches the job's subscribers.
                step.Execute();
                return 2;
            }
        }

        [Fact]
        public void MessagesOfANestedOperationReachTheSubscriber_ErrorsAsWarningsOnlyWhileConfigured()
        {
            var job = new Job();
            var observer = new MessageListObserver();
            int result;
            using (observer.SubscribeTo(job))
            using (var errors = new ErrorObserver(job))
            {
                result = job.Execute();
                Assert.False(errors.HasError);
            }

            Assert.Equal(2, result);
            var messages = observer.GetMessages();
            Assert.Equal(new[] { MessageType.Verbose, MessageType.Warning, MessageType.Warning },
                messages.Select(m => m.Type).ToArray());
            Assert.Equal("disk full", messages[2].Text);
            Assert.Equal("CopyFailed", messages[2].Data.ErrorId);
            Assert.False(observer.HasErrors());
        }

        [Fact]
        public void Synchronized_RaisesMessagesOfAnotherThreadOnTheWaitingThread()
        {
            var step = new Step();
            var threads = new System.Collections.Generic.List<int>();
            using (ISynchronizedAutomationObservable synchronized = AutomationObservable.Synchronized(step))
            {
                synchronized.VerboseLogged += (s, e) => threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
                synchronized.WarningLogged += (s, e) => threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
                synchronized.ErrorLogged += (s, e) => threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);

                Task run = Task.Factory.StartNew(step.Execute, TaskCreationOptions.LongRunning);
                synchronized.WaitMessages(run);
            }

            Assert.Equal(3, threads.Count);
            Assert.All(threads, id => Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, id));
        }

        [Fact]
        public async Task OperationWrapper_ReturnsTheResultOrTheExceptionThrown()
        {
            OperationResult<int> ok = OperationWrapper.RunOperation(() => 4);
            OperationResult<int> failed = await OperationWrapper.RunOperationAsync<int>(async () =>
            {
                await Task.Yield();
                throw new TimeoutException("late");
            });

            Assert.True(ok.Succeeded);
            Assert.Equal(4, ok.Result);
            Assert.False(failed.Succeeded);
            Assert.IsType<TimeoutException>(failed.ExceptionThrown);
        }
    }
}
