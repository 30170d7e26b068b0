namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>Defines the parts of a timespan</summary>
    public enum TimeSpanParts
    {
        Days = 1,
        Hours = 2,
        Minutes = 4,
        Seconds = 8,
        /// <summary>
        /// All is 15 (1 | 2 | 4 | 8), covering every part.
        /// </summary>
        All = (Days | Hours | Minutes | Seconds)
    }
}
