using System;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Xunit;

namespace Proofs.Tests.ICUMonitorLayoutControls
{
    public class ClockDisplayTests
    {
        [Fact]
        public void TheToolbarClockShowsTheConfiguredFormatsAndHandAngles()
        {
            var clock = new ClockDisplay(new ClockConfiguration { TimeFormat = TimeFormats.Military, DateFormatLine1 = DateFormats.DayOfWeek, DateFormatLine2 = DateFormats.None });

            clock.UpdateClock(new DateTime(2026, 12, 13, 19, 15, 30));

            Assert.Equal("19:15", clock.CurrentTimeDisplay);
            Assert.Equal("Sunday", clock.DateDisplay);
            Assert.Equal(string.Empty, clock.DateDisplayLine2);
            Assert.Equal(19 * 30 + 7.5, clock.AnalogClockHourAngle);
            Assert.Equal(180, clock.AnalogClockSecondAngle);
        }
    }
}
