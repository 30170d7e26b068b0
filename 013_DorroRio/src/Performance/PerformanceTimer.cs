using System.Diagnostics;

namespace DorroRio.Performance
{
    /// <summary>Measures one request from start to stop (EcfConnection's end-to-end timer).</summary>
    public sealed class PerformanceTimer
    {
        private readonly Stopwatch _stopwatch = new Stopwatch();

        private PerformanceTimer()
        {
        }

        public static PerformanceTimer StartNewTimer()
        {
            var timer = new PerformanceTimer();
            timer._stopwatch.Start();
            return timer;
        }

        public void Stop()
        {
            _stopwatch.Stop();
        }

        public double GetElapsedDurationMs()
        {
            return _stopwatch.Elapsed.TotalMilliseconds;
        }
    }
}
