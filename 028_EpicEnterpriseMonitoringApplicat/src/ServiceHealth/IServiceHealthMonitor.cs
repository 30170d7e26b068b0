namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
  /// <summary>
  /// Checks the health of the monitored services.
  /// </summary>
  public interface IServiceHealthMonitor
  {
    /// <summary>
    /// Runs a service health check for the given check frequency.
    /// </summary>
    void CheckServiceHealth(int frequencyMS);
  }
}
