/*
 * Contract for writing a status message with an event log entry type.
 */
using System.Diagnostics;

namespace Epic.EnterpriseMonitoring
{
  public interface ILogger
  {
    void LogStatus(EventLogEntryType entryType, string message);
  }
}
