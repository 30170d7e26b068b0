using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Threading;
using Epic.Clinical.Ambulatory.Telemedicine.Interop;
using Xunit;

namespace Proofs.Tests.Telemedicine
{
    public class PerformanceTrackerTests
    {
        [Fact]
        public void StartTracking_RaisesTheCpuFigureEachIntervalUntilDestroyed()
        {
            var figures = new List<MRPerformanceData>();
            Exception failure = null;
            var done = new ManualResetEventSlim();
            // Load for the processor counter to show.
            new Thread(() => { while (!done.IsSet) { } }) { IsBackground = true }.Start();
            var thread = new Thread(() =>
            {
                try
                {
                    // As a COM client's UI thread would: a dispatcher loop that the tracker's timer runs on.
                    var tracker = new MRPerformanceTracker();
                    var frame = new DispatcherFrame();
                    tracker.Tick += (sender, data) =>
                    {
                        figures.Add(data);
                        frame.Continue = figures.Count < 2;
                    };
                    tracker.StartTracking(300);
                    Dispatcher.PushFrame(frame);
                    tracker.Destroy();
                }
                catch (Exception e) { failure = e; }
            });
            thread.Start();
            Assert.True(thread.Join(30000));
            done.Set();
            Assert.Null(failure);
            Assert.Equal(2, figures.Count);
            Assert.All(figures, d => Assert.InRange(d.Cpu, 0.01, 100 * Environment.ProcessorCount));
        }

        [Fact]
        public void Destroy_FromATickHandler_EndsTheTicks()
        {
            int ticks = 0;
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    var tracker = new MRPerformanceTracker();
                    tracker.Tick += (sender, data) => { ticks++; tracker.Destroy(); };
                    tracker.StartTracking(300);
                    // The dispatcher runs for a second, several intervals past the first tick.
                    var frame = new DispatcherFrame();
                    var stop = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
                    stop.Tick += (sender, e) => { stop.Stop(); frame.Continue = false; };
                    stop.Start();
                    Dispatcher.PushFrame(frame);
                }
                catch (Exception e) { failure = e; }
            });
            thread.Start();
            Assert.True(thread.Join(30000));
            Assert.Null(failure);
            Assert.Equal(1, ticks);
        }

        [Fact]
        public void StartTracking_UnderTheSamplingPauseGivesANegativeIntervalThatTheTimerRefuses()
        {
            var tracker = new MRPerformanceTracker();
            try
            {
                Assert.Throws<ArgumentOutOfRangeException>(() => tracker.StartTracking(100));
            }
            finally
            {
                tracker.Destroy();
            }
        }
    }
}
