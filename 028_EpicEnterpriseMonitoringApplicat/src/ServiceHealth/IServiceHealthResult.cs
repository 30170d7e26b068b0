using System;
using System.Collections.Generic;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
  /// <summary>
  /// Contains the result of a service health check for a single service.
  /// </summary>
  public interface IServiceHealthResult
  {
    /// <summary>
    /// Gets the name of the service.
    /// </summary>
    string ServiceName { get; }

    /// <summary>
    /// Gets the time the result was produced.
    /// </summary>
    DateTime TimeStamp { get; }

    /// <summary>
    /// Gets the alert counts for the service as a whole.
    /// </summary>
    IAlertCounts ServiceAlertCounts { get; }

    /// <summary>
    /// Gets the alert counts per resource of the service.
    /// </summary>
    IList<IAlertCounts> ResourceAlertCounts { get; }

    /// <summary>
    /// Gets the alert counts per attribute of the service.
    /// </summary>
    IList<IAlertCounts> AttributeAlertCounts { get; }

    /// <summary>
    /// Gets the summary entry for the result.
    /// </summary>
    /// <param name="message">Message to include with the entry.</param>
    Entry GetSummaryEntry(string message);

    /// <summary>
    /// Gets the detail entry for the result.
    /// </summary>
    /// <param name="logTypeName">Name of the log type for the entry.</param>
    Entry GetDetailsEntry(string logTypeName);
  }
}
