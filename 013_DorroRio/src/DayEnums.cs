namespace DorroRio
{
    /// <summary>
    /// Days of the week as M numbers them: the count starts on Thursday (0), so Sunday is 3
    /// (see DayOfWeekExtensions.ToMDay and MDayExtensions.ToDayOfWeek).
    /// </summary>
    public enum MDay
    {
        Thursday = 0,
        Friday = 1,
        Saturday = 2,
        Sunday = 3,
        Monday = 4,
        Tuesday = 5,
        Wednesday = 6,
    }

    /// <summary>
    /// The working days of a week, counted from the day after the country's second weekend day
    /// (see WorkWeekdayExtensions.ToDayOfWeek).
    /// </summary>
    public enum WorkWeekday
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
        Fifth = 4,
    }
}
