namespace Epic.PatientAccess.Bedside.Data
{
    /// <summary>
    /// How precisely a scheduled event's start is known: to the minute, roughly (around an hour),
    /// only as part of a day (morning, afternoon ...), or only as a day.
    /// </summary>
    public enum StartPrecision
    {
        Exact,
        Nearby,
        TimeOfDay,
        DayOnly
    }
}
