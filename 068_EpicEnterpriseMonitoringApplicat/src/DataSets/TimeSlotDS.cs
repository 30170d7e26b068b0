namespace Epic.EnterpriseMonitoring.ApplicationData
{
    using System;
    using System.Globalization;
    using System.Linq;

    public partial class TimeSlotDS
    {
        public partial class TimeSlotRow
        {
            /// <summary>
            /// True where the (local) time falls in one of the slot's days and hours; a detail's
            /// start and end are times of day (HH:mm), the end not included.
            /// </summary>
            public bool IsWithin(DateTime localTime)
            {
                return this.GetTimeSlotDetailRows().Any(d =>
                {
                    if (d.DayOfWeek != (int)localTime.DayOfWeek)
                    {
                        return false;
                    }
                    var start = d.IsStartTimeNull() ? TimeSpan.Zero : TimeSpan.Parse(d.StartTime, CultureInfo.InvariantCulture);
                    var end = d.IsEndTimeNull() ? TimeSpan.FromDays(1) : TimeSpan.Parse(d.EndTime, CultureInfo.InvariantCulture);
                    return localTime.TimeOfDay >= start && localTime.TimeOfDay < end;
                });
            }
        }
    }
}
