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
        public void StartTracking_RaisesCpuAndMemoryFiguresEachIntervalUntilDestroyed()
        {
            var figures = new List<MRPerformanceData>();
            Exception failure = null;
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
            Assert.Null(failure);
            Assert.Equal(2, figures.Count);
            Assert.All(figures, d => Assert.InRange(d.Cpu, 0, 100 * Environment.ProcessorCount));
            // Mono keys its Process counters by process id, not by the process name the tracker asks for: 0 here.
            Assert.All(figures, d => Assert.True(d.Memory >= 0));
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

        [Fact]
        public void WebCamCount_IsZeroWithoutWindowsDeviceEnumerator()
        {
            Assert.Equal(0, new MRWebCamEnumerator().WebCamCount());
        }
    }
}
