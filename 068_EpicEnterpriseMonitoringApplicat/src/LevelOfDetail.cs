namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// Values are powers of two (1, 2, 4), leaving room for flag-style combinations.
    /// </summary>
    public enum LevelOfDetail
    {
        Low = 1,

        Medium = 2,

        High = 4,
        // Members its callers in other versions use.
        debug_check = 5,
        Maximum = 6,
        Light = 7
    }
}
