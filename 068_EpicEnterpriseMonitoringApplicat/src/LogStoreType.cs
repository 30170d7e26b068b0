namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// DataLogsAndDataInstants equals DataLogs | Legacy numerically (2 | 1 = 3).
    /// </summary>
    public enum LogStoreType
    {
        Legacy = 1,
        DataLogs = 2,
        DataLogsAndDataInstants = 3
    }
}
