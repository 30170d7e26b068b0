using System;
using System.ComponentModel;
using System.Threading;
using DorroRio.TimeZone;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// What the toolbar clock shows.
    /// </summary>
    public enum ClockDisplayOption
    {
        Digital,
        Analog
    }

    /// <summary>
    /// How the clock writes the time.
    /// </summary>
    public enum TimeFormats
    {
        SystemFormat,
        LongSystemFormat,
        Military,
        Standard
    }

    /// <summary>
    /// How the clock writes each of its date lines.
    /// </summary>
    public enum DateFormats
    {
        None,
        Short,
        DayOfWeek,
        MonthAndDay,
        Long
    }

    /// <summary>
    /// A clock for bindings: every second its Display is recomputed for the current time in the
    /// clock's time zone (the machine's zone until SetTimeZone) and announced.
    /// </summary>
    public class ObservableClock : INotifyPropertyChanged
    {
        private readonly Timer _timer;
        private ITimeConverter _timeZone;

        public ObservableClock(ClockConfiguration configuration)
        {
            Display = new ClockDisplay(configuration);
            _timer = new Timer(state => Tick(), null, 1000, 1000);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ClockDisplay Display { get; private set; }

        public void SetTimeZone(ITimeConverter timeZone)
        {
            _timeZone = timeZone;
            Tick();
        }

        private void Tick()
        {
            Display.UpdateClock(_timeZone == null ? TimeUtilities.Now : TimeUtilities.NowInTimeZone(_timeZone));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Display)));
        }
    }
}
