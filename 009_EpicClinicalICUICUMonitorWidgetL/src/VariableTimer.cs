/*
 * Runs an action on the dispatcher thread, polling fast at first and more slowly later, then halts
 * on its own after a minute. Start resets a stopwatch that picks each next interval. Each tick
 * stops the timer, runs the action and restarts only while the stopwatch runs. Initialize must be
 * called before Start, or ticks reach no handler.
 */
using System;
using System.Diagnostics;
using System.Windows.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class VariableTimer
    {
        private static readonly TimeSpan InitialInterval = TimeSpan.FromMilliseconds(50);
        private static readonly TimeSpan MediumInterval = TimeSpan.FromMilliseconds(100);
        private static readonly TimeSpan LongInterval = TimeSpan.FromSeconds(1);
        private static readonly TimeSpan InitialIntervalTimeSpan = TimeSpan.FromSeconds(1);
        private static readonly TimeSpan MediumIntervalTimeSpan = TimeSpan.FromSeconds(10);
        private static readonly TimeSpan LongIntervalTimeSpan = TimeSpan.FromSeconds(60);
        private DispatcherTimer _timer = new DispatcherTimer();
        private Stopwatch _totalTimeWatch = new Stopwatch();

        public Action ActionToTake { get; set; }

        public void Initialize()
        {
            _timer.Interval = InitialInterval;
            _timer.Tick += _timer_Tick;
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            // Stopping first means the next wait is measured from the end of the action, not from
            // the previous tick.
            _timer.Stop();
            ActionToTake?.Invoke();
            // If the action or a caller invoked Stop, the stopwatch was reset and is not running,
            // so the timer stays off.
            if (_totalTimeWatch.IsRunning && UpdateTimerInterval())
            {
                _timer.Start();
            }
        }

        private bool UpdateTimerInterval()
        {
            // The schedule is 50 ms ticks for the first second, 100 ms until 10 s, and 1 s until
            // 60 s. For example, at 5 s elapsed the next wait is 100 ms.
            if (_totalTimeWatch.Elapsed < InitialIntervalTimeSpan)
            {
                _timer.Interval = InitialInterval;
            }
            else if (_totalTimeWatch.Elapsed < MediumIntervalTimeSpan)
            {
                _timer.Interval = MediumInterval;
            }
            else if (_totalTimeWatch.Elapsed < LongIntervalTimeSpan)
            {
                _timer.Interval = LongInterval;
            }
            else
            {
                // Past 60 s the timer is left off while the stopwatch keeps running; Start then
                // finds the timer disabled and begins a fresh cycle.
                return false;
            }
            return true;
        }

        public void Start()
        {
            if (_timer.IsEnabled)
            {
                return;
            }
            _timer.Interval = InitialInterval;
            _timer.Start();
            _totalTimeWatch.Reset();
            _totalTimeWatch.Start();
        }

        public void Stop()
        {
            // Still proceeds while the action runs, since the tick handler stops the timer first.
            if (!_timer.IsEnabled && !_totalTimeWatch.IsRunning)
            {
                return;
            }
            _timer.Stop();
            _totalTimeWatch.Reset();
        }

        public void CleanUp()
        {
            Stop();
            _timer.Tick -= _timer_Tick;
            ActionToTake = null;
        }
    }
}
