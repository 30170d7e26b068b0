namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// DataLogsAndDataInstants equals DataLogs | Legacy numerically (2 | 1 = 3).
    /// </summary>
    public enum LogStoreType
    {
        Legacy = 1,
        DataLogs = 2,
        DataLogsAndDataInstants = 3,
        // Members its callers in other versions use.
        Overwrite = 4,
        PerResource = 5,
        AnyName = 6,
        LogType1Context = 7
    }
}
