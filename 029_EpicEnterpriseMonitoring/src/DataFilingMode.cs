namespace Epic.EnterpriseMonitoring
{
  /// <summary>
  /// The mode in which data is filed.
  /// </summary>
  public enum DataFilingMode
  {
    /// <summary>
    /// Zero is the default value, so an uninitialised mode means async with sync fallback.
    /// </summary>
    AsyncWithSyncFallback = 0,
    AsyncOnly = 1,
    SyncOnly = 2,
    /// <summary>
    /// The agent's own Windows data provider (Epic.Release.Monitoring). It files as the default mode
    /// does: through the queue where it is ready, else over SOAP.
    /// </summary>
    WindowsDataProvider = 3,
  }
}
