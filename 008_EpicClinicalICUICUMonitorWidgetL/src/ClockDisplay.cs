/*
 * Keeps display-ready values for a clock widget: the time text, two date lines and the rotation
 * angles of three analog hands. All of them are recomputed together from one DateTime by
 * UpdateClock. The constructor stores the configuration and runs one update with
 * TimeUtilities.Now, so every property holds a value as soon as the object exists. Nothing here
 * advances on its own, so a caller has to call UpdateClock again whenever the display should
 * change.
 */
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System.Threading;
using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    public class ClockDisplay
    {
        #region Properties
        public ClockConfiguration ClockConfiguration { get; private set; }
        public string CurrentTimeDisplay { get; private set; }
        public string DateDisplay { get; private set; }
        public string DateDisplayLine2 { get; private set; }
        public double AnalogClockSecondAngle { get; private set; }
        public double AnalogClockMinuteAngle { get; private set; }
        public double AnalogClockHourAngle { get; private set; }
        #endregion

        #region Creation
        public ClockDisplay(ClockConfiguration configuration)
        {
            ClockConfiguration = configuration;

            // Runs a first update at construction, so the properties hold values before any caller
            // calls UpdateClock.
            UpdateClock(TimeUtilities.Now);
        }
        #endregion // Creation

        /// <summary>
        /// The three steps read the same DateTime, so the text, the date lines and the hand angles
        /// always describe the same instant; their order does not matter because none reads
        /// another's output.
        /// </summary>
        public void UpdateClock(DateTime time)
        {
            UpdateTimeDisplay(time);
            UpdateDateDisplay(time);
            UpdateAnalogClock(time);
        }

        private void UpdateTimeDisplay(DateTime now)
        {
            if (ClockConfiguration.TimeFormat == TimeFormats.SystemFormat)
            {
                // The short and long system formats follow the current culture, so their output
                // varies with machine settings.
                CurrentTimeDisplay = now.ToShortTimeString();
            }
            else if (ClockConfiguration.TimeFormat == TimeFormats.LongSystemFormat)
            {
                CurrentTimeDisplay = now.ToLongTimeString();
            }
            else if (ClockConfiguration.TimeFormat == TimeFormats.Military)
            {
                CurrentTimeDisplay = now.ToString("HH:mm");
            }
            else
            {
                // Any TimeFormat not matched above falls back to a 12-hour clock with the AM/PM
                // designator, e.g. 14:05 gives "2:05 PM" in a culture that has designators.
                CurrentTimeDisplay = now.ToString("h:mm tt");
            }
        }

        private void UpdateDateDisplay(DateTime now)
        {
            // Both date lines go through the same formatter; a line configured as None becomes an
            // empty string rather than null.
            DateDisplay = GetDateDisplayString(now, ClockConfiguration.DateFormatLine1);
            DateDisplayLine2 = GetDateDisplayString(now, ClockConfiguration.DateFormatLine2);
        }

        private string GetDateDisplayString(DateTime now, DateFormats format)
        {
            if (format == DateFormats.None)
            {
                return String.Empty;
            }
            else if (format == DateFormats.Short)
            {
                // Uses the calling thread's culture, so the same date can render as 6/15/2024 or
                // 15/06/2024 depending on that thread.
                return now.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern);
            }
            else if (format == DateFormats.DayOfWeek)
            {
                return now.ToString("dddd");
            }
            else if (format == DateFormats.MonthAndDay)
            {
                // "m" is the standard month/day pattern, e.g. "June 15" in en-US.
                return now.ToString("m");
            }
            else
            {
                // Every format not handled above, not only Long, ends up with the culture's long
                // date pattern.
                return now.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongDatePattern);
            }
        }

        private void UpdateAnalogClock(DateTime now)
        {
            // The ellipses on the clock span 360 degress and are divided into 60 parts, making a multiplier of 6 degrees for each second or minute
            AnalogClockSecondAngle = now.Second * 6;
            // The minute hand moves in whole 6-degree steps and ignores seconds, e.g. 7:15:40
            // gives 90. The hour angle below uses Hour from 0 to 23, so 19:15 gives 577.5, which
            // points the same way as 217.5.
            AnalogClockMinuteAngle = now.Minute * 6;

            // The ellipses span a total of 360 degrees, divided equally by 12 hours
            // Adding half a degree per minute advances the hour pointer appropriately.
            // Example: 7:15 = 7 hours * 30 + 0.5 * 15 = 217.5 degrees
            AnalogClockHourAngle = now.Hour * 30 + (now.Minute * 0.5);
        }
    }
}
