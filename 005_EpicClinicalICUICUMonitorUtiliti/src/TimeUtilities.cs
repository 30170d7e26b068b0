using System;
using System.Globalization;
using DorroRio.TimeZone;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// The client's clock: "now" in the time zone the monitor shows (CurrentTimeZone, set by the
    /// application from the server's settings), server instants (seconds since the server's day
    /// zero, 12/31/1840) turned into client times, and the monitor's date and time formats.
    /// </summary>
    public static class TimeUtilities
    {
        public enum TimeOfDay
        {
            Morning,
            Afternoon,
            Evening
        }

        /// <summary>
        /// Day zero of the server's instants.
        /// </summary>
        private static readonly DateTime ServerEpoch = new DateTime(1840, 12, 31, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// The time zone the monitor displays; null means the machine's own.
        /// </summary>
        public static ITimeConverter CurrentTimeZone { get; set; }

        public static string CurrentTimeZoneID { get; set; }

        /// <summary>
        /// The server's time zone as first reported at start-up.
        /// </summary>
        public static ITimeConverter InitialServerTimeZone { get; set; }

        public static DateTime UtcNow
        {
            get { return DateTime.UtcNow; }
        }

        public static DateTime GetUtcNow()
        {
            return UtcNow;
        }

        public static DateTime Now
        {
            get { return NowInTimeZone(CurrentTimeZone); }
        }

        public static DateTime InitialServerNow
        {
            get { return NowInTimeZone(InitialServerTimeZone); }
        }

        public static DateTime NowInTimeZone(ITimeConverter timeZone)
        {
            return timeZone == null ? DateTime.Now : timeZone.UtcToLocal(UtcNow);
        }

        /// <summary>
        /// A server instant (seconds since the server's day zero) as a DateTime.
        /// </summary>
        public static DateTime ConvertServerTimeToClient(double serverSeconds)
        {
            return ServerEpoch.AddSeconds(serverSeconds);
        }

        public static DateTime ConvertUTCToClient(DateTime utc)
        {
            DateTime universal = utc.Kind == DateTimeKind.Local ? utc.ToUniversalTime() : DateTime.SpecifyKind(utc, DateTimeKind.Utc);
            return CurrentTimeZone == null ? universal.ToLocalTime() : CurrentTimeZone.UtcToLocal(universal);
        }

        public static TimeOfDay GetTimeOfDay(DateTime time)
        {
            if (time.Hour < 12)
                return TimeOfDay.Morning;
            if (time.Hour < 17)
                return TimeOfDay.Afternoon;
            return TimeOfDay.Evening;
        }

        /// <summary>
        /// The monitor's date and time text. A time of day equal to defaultTime is left out when
        /// hideDefaultTime is set.
        /// </summary>
        public static string GetMonitorDate(DateTime date, bool hideDefaultTime = true, bool showDayOfWeek = false, TimeSpan defaultTime = default(TimeSpan),
            bool hideTime = false, bool showSeconds = false, bool hideDate = false)
        {
            string datePart = hideDate ? string.Empty
                : date.ToString((showDayOfWeek ? "ddd " : string.Empty) + CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, CultureInfo.CurrentCulture);
            if (hideTime || (hideDefaultTime && date.TimeOfDay == defaultTime))
                return datePart;
            string timePart = GetMonitorTime(date, false, showSeconds);
            return hideDate ? timePart : datePart + " " + timePart;
        }

        /// <summary>
        /// The 24-hour time of day; with hideDefaultTime, midnight gives an empty string.
        /// </summary>
        public static string GetMonitorTime(DateTime time, bool hideDefaultTime = false, bool showSeconds = false)
        {
            if (hideDefaultTime && time.TimeOfDay == TimeSpan.Zero)
                return string.Empty;
            return time.ToString(showSeconds ? "HH:mm:ss" : "HH:mm", CultureInfo.CurrentCulture);
        }

        public static string GetDayMonthYearDateString(DateTime date, bool showTime)
        {
            string text = date.ToString("dd MMM yyyy", CultureInfo.CurrentCulture);
            return showTime ? text + " " + GetMonitorTime(date) : text;
        }
    }
}
