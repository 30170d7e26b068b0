using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Xunit;

namespace Proofs.Tests.ICUMonitorUtilities
{
    public class UtilitiesTests
    {
        [Fact]
        public void ScheduledJobRunsOnItsIntervalUntilEnded()
        {
            var results = new BlockingCollection<object>();
            var key = ScheduledBackgroundJobManager.Instance.AddJob(new CreateScheduledBackgroundJobArgs
            {
                ExecutionInterval = TimeSpan.FromMilliseconds(30),
                InputObject = "token",
                RunMethod = input => input + "-renewed",
                CompleteMethod = r => results.Add(r.Error ?? r.Result),
            }, ScheduledBackgroundJobType.TokenKeepAlive);

            Assert.True(results.TryTake(out object first, 5000));
            Assert.True(results.TryTake(out object second, 5000));
            Assert.Equal("token-renewed", first);
            Assert.Equal("token-renewed", second);
            Assert.True(ScheduledBackgroundJobManager.Instance.EndJob(key, false));
            Assert.False(ScheduledBackgroundJobManager.Instance.EndJob(key, false));
        }

        private class Unit : IWorkQueueProcessorWorkUnit
        {
            public Action<CancellationToken> Work;
            public void ProcessUnit(CancellationToken token) { Work(token); }
        }

        [Fact]
        public void WorkQueueRunsUnitsInOrderAndReportsFailures()
        {
            var done = new List<string>();
            var failures = new List<string>();
            var processor = new WorkQueueProcessor<Unit>();
            processor.UnhandledExceptionDuringQueueProcessing += (queue, e) => { lock (failures) failures.Add(queue + ":" + e.Message); };
            for (int i = 0; i < 5; i++)
            {
                string name = "u" + i;
                processor.Enqueue("screen1", new Unit { Work = t => { if (name == "u2") throw new InvalidOperationException("bad"); lock (done) done.Add(name); } });
            }
            processor.Dispose(true);
            Assert.Equal(new[] { "u0", "u1", "u3", "u4" }, done);
            Assert.Equal(new[] { "screen1:bad" }, failures);
        }

        [Fact]
        public void BackgroundThreadReportsErrorsAndCancellation()
        {
            var results = new BlockingCollection<ThreadResults<int>>();
            var thread = new BackgroundThread<string, int>(s => int.Parse(s));
            thread.ThreadCompleted += r => results.Add(r);
            thread.ThreadContext = "ctx";
            thread.Run("41");
            Assert.True(results.TryTake(out var ok, 5000));
            Assert.Equal(41, ok.Result);
            Assert.Equal("ctx", ok.ThreadContext);
            thread.Run("x");
            Assert.True(results.TryTake(out var failed, 5000));
            Assert.IsType<FormatException>(failed.Error);

            var gate = new ManualResetEventSlim();
            var slow = new BackgroundThread<int>(() => { gate.Wait(); return 1; });
            var slowResults = new BlockingCollection<ThreadResults<int>>();
            slow.ThreadCompleted += r => slowResults.Add(r);
            slow.Run();
            slow.Cancel();
            gate.Set();
            Assert.True(slowResults.TryTake(out var cancelled, 5000));
            Assert.True(cancelled.Cancelled);
            Assert.Equal(0, cancelled.Result);
        }

        [Flags] public enum LayoutFlag { None = 0, A = 1, B = 2 }
        [Flags] public enum PartFlag { None = 0, A = 1, B = 2 }

        private class Part : ISpecifyContexts<PartFlag>
        {
            public PartFlag Flags;
            public event Action<object, PartFlag, PartFlag> ContextChanged;
            public bool MatchesContext(PartFlag flags) { return ContextManager.XContainsContextY(Flags, flags); }
            public void Set(PartFlag flags) { var old = Flags; Flags = flags; ContextChanged?.Invoke(this, old, flags); }
        }

        private class Layout : ISpecifyContexts<LayoutFlag, PartFlag>
        {
            public event Action<object, LayoutFlag, LayoutFlag> ContextChanged { add { } remove { } }
            public bool MatchesContext(LayoutFlag flags) { return false; }
            public LayoutFlag ConvertChildContextToContext(PartFlag flags) { return (LayoutFlag)(int)flags; }
            public PartFlag ConvertContextToChildContext(LayoutFlag flags) { return (PartFlag)(int)flags; }
        }

        [Fact]
        public void ContextManagerFindsAChildByEveryFlagItHolds()
        {
            var manager = new ContextManager<LayoutFlag, Layout, PartFlag, Part>(new Layout());
            var part = new Part { Flags = PartFlag.A };
            manager.AddContextChild(part);
            // No child holds B; the child still matches A.
            Assert.Equal(1, manager.ChildrenWithAnyContextCount(PartFlag.A | PartFlag.B));

            // A stays set while B is added.
            part.Set(PartFlag.A | PartFlag.B);
            Assert.Equal(1, manager.ChildrenWithContextCount(PartFlag.A));
        }
    }
}
