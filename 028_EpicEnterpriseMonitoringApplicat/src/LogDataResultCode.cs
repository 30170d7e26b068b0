using Epic.EnterpriseMonitoring.ApplicationData;
using System.Xml.Schema;
using System.Diagnostics; // Tracing
using System.Security.Principal;
using System.Security.AccessControl;
using System.ServiceModel;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
  /// <summary>
  /// Result types that can occur when attempting to write
  /// a log entry to a database.
  /// </summary>
  public enum LogDataResultCode
  {
    /// <summary>
    /// The call succeeded.
    /// </summary>
    Succeeded = 0,

    /// <summary>
    /// The call failed due to a connection or database timeout
    /// or connection error.
    /// </summary>
    FailedConnectionIssueOrTimeout = 1,

    /// <summary>
    /// The call failed due to a database or application generated
    /// error.
    /// </summary>
    FailedDatabaseOrApplicationError = 2,

    /// <summary>
    /// The call failed due to using incorrect paramaters.
    /// </summary>
    FailedGeneralError = 3,

    // Members its callers in other versions use.
    Failed = 4,

    FailedQueue = 5,
  }
}
