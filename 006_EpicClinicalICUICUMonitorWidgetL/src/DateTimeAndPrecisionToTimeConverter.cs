using System;
using System.Globalization;
using System.Windows.Data;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.PatientAccess.Bedside.Data;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters.Properties;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    /// <summary>
    /// Converts a .NET DateTime and StartPrecision object into a user-friendly time format.
    /// </summary>
    /// <remarks>
    /// This converter is implemented to primarily use the starttime and startprecision from an order like a medication, or to use a careflow recorded time. 
    /// There are 4 start precisions used to describe the start time of the order. In order of most precise to least: Exact, Nearby, TimeOfDay, and DayOnly.
    /// 
    /// The logic of the DateTimeAndPrecisionToTimeConverter is broken down as follows:
    /// 
    /// For every starttime field on an order, a start precision also exists to determine how precise or exact that starttime is. Using the start time and precision pair we need to generate 
    /// a human readable start time. This converter uses helper functions for each precision to develop a readable time to display for the cases detailed below.
    /// 
    /// Exact Precision -- exact start time of the event. This means that we will show the exact start time of the event.
    /// Example -- At 10:30 AM.
    ///
    /// Nearby Precision -- out estimate of the start time of the event +/- 30 mins.
    /// Example -- Around 10 AM.
    ///
    /// TimeOfDay Precision -- our best guess of which time of day the event will start. 
    /// Example -- In the Morning.
    ///
    /// DayOnly Precision -- we do not know what time of day the event will start, just that it occurs on the specified day. 
    /// Example -- Today, Tomorrow, Yesterday, and 02/25/16
    /// </remarks>
    public class DateTimeAndPrecisionToTimeConverter : IMultiValueConverter
    {
        // Defines when the event occurs in relation to today
        private enum EventTense
        {
            /// <summary>
            /// Declared order runs from earliest to latest relative to today, though the code only
            /// compares members by equality.
            /// </summary>
            FarPast,
            Yesterday,
            Present,
            Tomorrow,
            FarFuture
        };

        /// <summary>
        /// Converts a set of values to display onto the cell. See class definition comments for how specific combinations of
        /// Start time and Start precision affect the output
        /// </summary>
        /// <param name="values">
        /// values[0] = the StartTime, our estimation of when the order will start
        /// values[1] = the StartPrecision, an enum of types of Time: Exact, Nearby, Time Of Day, Day Only 
        /// </param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns>String to display onto the Cell</returns>
        public object Convert(object[] values, Type targetType,
                              object parameter, CultureInfo culture)
        {
            // Verify start time
            if (values.Length != 2 ||
                !(values[0] is DateTime) ||
                !(values[1] is StartPrecision))
            {
                // Any binding that delivers the wrong count or types shows as an empty cell rather
                // than throwing.
                return "";
            }

            // Define and determine what time the event will occur in relation to today 
            DateTime eventTime = (DateTime)values[0];
            // Comparison uses calendar days only, so 11:59 PM yesterday and 12:01 AM today fall
            // into different tenses.
            DateTime eventTimeDate = eventTime.Date;
            StartPrecision precision = (StartPrecision)values[1];
            EventTense tense;

            // The day order of the checks matters: equality to today and tomorrow must be tested
            // before the general "curr < event" check, or tomorrow would be reported as FarFuture.
            DateTime curr = TimeUtilities.Now.Date;
            if (curr == eventTimeDate)
                tense = EventTense.Present;
            else if ((curr + TimeSpan.FromDays(1)) == eventTimeDate)
                tense = EventTense.Tomorrow;
            else if (curr < eventTimeDate)
                tense = EventTense.FarFuture;
            else if ((curr - TimeSpan.FromDays(1)) == eventTimeDate)
                tense = EventTense.Yesterday;
            else
                tense = EventTense.FarPast;

            // Convert to a readable string based on the EventTense and Precision defined.
            switch (precision)
            {
                // Each precision maps to its own formatter, and all of them give the same text for
                // Yesterday and a plain short date for FarPast.
                case StartPrecision.Exact:  
                    return FormatForExactPrecision(eventTime, tense);
                case StartPrecision.Nearby:
                    return FormatForNearbyPrecision(eventTime, tense);
                case StartPrecision.TimeOfDay:
                    return FormatForTimeOfDayPrecision(eventTime, tense);
                case StartPrecision.DayOnly:
                    return FormatForDayOnlyPrecision(eventTime, tense);
                // An unknown precision value yields an empty string.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Shows the exact clock time for today and tomorrow, and the date plus time for later
        /// days.
        /// </summary>
        private string FormatForExactPrecision(DateTime time, EventTense tense)
        {
            switch (tense)
            {
                case EventTense.Present:
                    return string.Format(Resources.At0hmmtt, time.ToShortTimeString());
                case EventTense.Tomorrow:
                    return string.Format(Resources.TomorrowAt0hmmtt, time.ToShortTimeString());
                case EventTense.Yesterday:
                    return Resources.Yesterday;
                case EventTense.FarFuture:
                    return string.Format(Resources.FutureOn0MMddAt0hmmTt, time.ToShortDateString(), time.ToShortTimeString());
                case EventTense.FarPast:
                    return time.ToShortDateString();
                default:
                    return "";
            }
        }

        /// <summary>
        /// Rounds to the nearest hour, but the tense was worked out from the unrounded time, so
        /// 11:45 PM today rounds to 12 AM and still reads as today.
        /// </summary>
        private string FormatForNearbyPrecision(DateTime time, EventTense tense)
        {
            //In order to round the event time we add 29 minutes and truncate off the minutes (subtract).
            DateTime roundedTime = time.AddMinutes(29);
            // Worked example: 10:31 + 29 min = 11:00, giving 11; 10:30 + 29 min = 10:59, truncated
            // to 10. So half past rounds down, and seconds are left in place.
            roundedTime = roundedTime.AddMinutes(-roundedTime.Minute);

            // Other cultures fall back to the short time pattern, for example "16:00", so the
            // hour-only form is used only for en-US.
            string hourMinute;

            //Display time in "h tt" format if in en-US culture: e.g. "4 PM" instead of "4:00 PM".
            if (IsEnUsCulture(CultureInfo.CurrentCulture))
                hourMinute = roundedTime.ToString("h tt");
            else
                hourMinute = roundedTime.ToShortTimeString();

            // Build output string
            switch (tense)
            {
                case EventTense.Present: 
                    return string.Format(Resources.Around0htt, hourMinute);
                case EventTense.Tomorrow:
                    return string.Format(Resources.TomorrowAround0htt, hourMinute);
                case EventTense.Yesterday:
                    return Resources.Yesterday;
                case EventTense.FarFuture:
                    // The far-future date comes from the rounded time, while the date for FarPast
                    // comes from the original time.
                    return string.Format(Resources.FutureOn0MMddAround0htt, roundedTime.ToShortDateString(), hourMinute);
                case EventTense.FarPast:
                    return time.ToShortDateString();
                default:
                    return "";
            }
        }

        /// <summary>
        /// The time-of-day bucket comes from TimeUtilities; a bucket that none of the helpers below
        /// recognises renders as empty.
        /// </summary>
        private string FormatForTimeOfDayPrecision(DateTime time, EventTense tense)
        {
            // Build output string
            switch (tense)
            {
                case EventTense.Present:
                    return GetTimeOfDay(time);
                case EventTense.Tomorrow:
                    return GetTimeOfDayTomorrow(time);
                case EventTense.Yesterday:
                    return Resources.Yesterday;
                case EventTense.FarFuture:
                    return GetTimeOfDayFarFuture(time);
                case EventTense.FarPast:
                    return time.ToShortDateString();
                default:
                    return "";
            }
        }

        /// <summary>
        /// Day-only events show no time at all, and dates beyond tomorrow or before yesterday
        /// appear as a bare short date.
        /// </summary>
        private string FormatForDayOnlyPrecision(DateTime time, EventTense tense)
        {
            // Build output string
            switch(tense)
            {
                case EventTense.Present:
                    return Resources.Today;
                case EventTense.Tomorrow:
                    return Resources.Tomorrow;
                case EventTense.Yesterday:
                    return Resources.Yesterday;
                case EventTense.FarFuture:
                    return time.ToShortDateString();
                case EventTense.FarPast:
                    return time.ToShortDateString();
                default:
                    return "";
            }
        }

        private string GetTimeOfDay(DateTime time)
        {
            var timeOfDay = TimeUtilities.GetTimeOfDay(time);

            switch (timeOfDay)
            {
                case TimeUtilities.TimeOfDay.Morning:
                    return Resources.Morning;
                case TimeUtilities.TimeOfDay.Afternoon:
                    return Resources.Afternoon;
                case TimeUtilities.TimeOfDay.Evening:
                    return Resources.Evening;
                default:
                    return "";
            }
        }

        private string GetTimeOfDayTomorrow(DateTime time)
        {
            var timeOfDay = TimeUtilities.GetTimeOfDay(time);

            switch (timeOfDay)
            {
                case TimeUtilities.TimeOfDay.Morning:
                    return Resources.TomorrowMorning;
                case TimeUtilities.TimeOfDay.Afternoon:
                    return Resources.TomorrowAfternoon;
                case TimeUtilities.TimeOfDay.Evening:
                    return Resources.TomorrowEvening;
                default:
                    return "";
            }
        }

        private string GetTimeOfDayFarFuture(DateTime time)
        {
            var timeOfDay = TimeUtilities.GetTimeOfDay(time);

            switch (timeOfDay)
            {
                case TimeUtilities.TimeOfDay.Morning:
                    return string.Format(Resources.FutureMorning0MMdd, time.ToShortDateString());
                case TimeUtilities.TimeOfDay.Afternoon:
                    return string.Format(Resources.FutureAfternoon0MMdd, time.ToShortDateString());
                case TimeUtilities.TimeOfDay.Evening:
                    return string.Format(Resources.FutureEvening0MMdd, time.ToShortDateString());
                default:
                    return "";
            }
        }

        private bool IsEnUsCulture(CultureInfo culture)
        {
            // A prefix match, so any culture name that begins with "en-US" counts as well.
            return culture.Name.StartsWith("en-US");
        }

        /// <summary>
        /// We are not converting back here; even if we let the user modify this time via some inline editor, in order to update the encounter model
        /// objects we should be using the correct service objects and with proper edit and save functions
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetTypes"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object[] ConvertBack(object value, Type[] targetTypes,
                                    object parameter, CultureInfo culture)
        {
            // This converter is display-only, and a two-way binding will throw here.
            throw new NotImplementedException();
        }

    }
}
