namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
  /// <summary>
  /// Contains parameters for a service health monitor.
  /// </summary>
  public interface IServiceHealthMonitorParameters
  {
    /// <summary>
    /// Gets the object to use for providing monitored service settings for the service health monitor.
    /// </summary>
    IServiceSettingsProvider ServiceSettingsProvider { get; }

    /// <summary>
    /// Gets the object to use for providing service health results for the service health monitor.
    /// </summary>
    IServiceHealthProvider ServiceHealthProvider { get; }

    /// <summary>
    /// Gets the object to use for filing service health results for the service health monitor.
    /// </summary>
    IServiceHealthFiler ServiceHealthFiler { get; }
  }
}
