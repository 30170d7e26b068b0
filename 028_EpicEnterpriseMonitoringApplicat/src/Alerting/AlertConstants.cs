using Epic.EnterpriseMonitoring.DataAccessLayer;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.Alerting
{
  /// <summary>
  /// Detailed constant string literals and enumerations.
  /// </summary>
  public static class AlertConstants
  {
    /// <summary>
    /// Used as a default for the amount of time that alerting should be
    /// disabled after an instance of this service shuts down.
    /// </summary>
    public const int DefaultAlertingDisabledDurationInMinutes = 60;
  }
}
