using System.Linq;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
  /// <summary>
  /// Contains alert counts of a specific severity for a record.
  /// </summary>
  public interface IAlertCounts
  {
    /// <summary>
    /// Gets the ID for the record, resource or service. Is null for the service record itself.
    /// </summary>
    int? RecordID { get; }

    /// <summary>
    /// Gets the name of the record, resource or service.
    /// </summary>
    string RecordName { get; }

    /// <summary>
    /// Gets the count of total alerts with severity level "Yellow".
    /// </summary>
    int YellowAlertCount { get; }

    /// <summary>
    /// Gets the count of new alerts with severity level "Yellow".
    /// </summary>
    int NewYellowAlertCount { get; }

    /// <summary>
    /// Gets the count of child resources that have at least one alert with severity level "Yellow".
    /// Returns 0 for resource records.
    /// </summary>
    int YellowResourceCount { get; }

    /// <summary>
    /// Gets the percentage of total alerts that are of severity level "Yellow".
    /// </summary>
    double PercentYellowAlerts { get; }

    /// <summary>
    /// Gets the count of total alerts with severity level "Orange".
    /// </summary>
    int OrangeAlertCount { get; }

    /// <summary>
    /// Gets the count of new alerts with severity level "Orange".
    /// </summary>
    int NewOrangeAlertCount { get; }

    /// <summary>
    /// Gets the count of child resources that have at least one alert with severity level "Orange".
    /// Returns 0 for resource records.
    /// </summary>
    int OrangeResourceCount { get; }

    /// <summary>
    /// Gets the percentage of total alerts that are of severity level "Orange".
    /// </summary>
    double PercentOrangeAlerts { get; }

    /// <summary>
    /// Gets the count of total alerts with severity level "Red".
    /// </summary>
    int RedAlertCount { get; }

    /// <summary>
    /// Gets the count of new alerts with severity level "Red".
    /// </summary>
    int NewRedAlertCount { get; }

    /// <summary>
    /// Gets the count of child resources that have at least one alert with severity level "Red".
    /// Returns 0 for resource records.
    /// </summary>
    int RedResourceCount { get; }

    /// <summary>
    /// Gets the percentage of total alerts that are of severity level "Red".
    /// </summary>
    double PercentRedAlerts { get; }

    /// <summary>
    /// Gets or sets service current service score.
    /// </summary>
    double ServiceScore { get; set; }

    /// <summary>
    /// Sets the count, new count, resource count and percent alert information for the specified severity level.
    /// </summary>
    /// <param name="severity">Severity level to set.</param>
    /// <param name="count">Total alert count to set.</param>
    /// <param name="newCount">New alert count to set.</param>
    /// <param name="resCount">Child resource count to set.</param>
    /// <param name="pct">Percentage of alerts to set.</param>
    void SetCountForSeverity(SeverityLevel severity, int count, int newCount, int resCount, double pct);

    /// <summary>
    /// Gets <see cref="Context"/> for the alert count data. 
    /// </summary>
    /// <param name="serviceName">Name of the service for the counts.</param>
    /// <param name="message">Message to include with the alert counts.</param>
    /// <returns>Alert count <see cref="Context"/>.</returns>
    Context GetContext(string serviceName, string message);

    /// <summary>
    /// Copies information from a source alert counts object into this instance.
    /// </summary>
    /// <param name="source">Source alert counts to copy from.</param>
    void CopyFrom(IAlertCounts source);
  }
}
