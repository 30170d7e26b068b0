namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// Indicates where a value is produced or held: database, data provider, or UI.
    /// </summary>
    public enum ValueLocation
    {
        Database = 1,

        DataProvider = 2,

        UI = 3
    }
}
