using System;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
  /// <summary>
  /// Contains a service health result result for a service in a particular environment.
  /// </summary>
  public interface IEnvironmentHealthResult
  {
    /// <summary>
    /// Gets the TagID of the Environment this result is for.
    /// </summary>
    int EnvTypeTagID { get; }

    /// <summary>
    /// Gets the host name for the environment.
    /// </summary>
    string HostName { get; }

    /// <summary>
    /// Gets the instance name for the environment.
    /// </summary>
    string Instance { get; }

    /// <summary>
    /// Gets the environment name.
    /// </summary>
    string Environment { get; }

    /// <summary>
    /// Gets the results of the service health check.
    /// </summary>
    IServiceHealthResult ServiceResult { get; }

    /// <summary>
    /// Gets or sets a message to return with the result.
    /// </summary>
    string Message { get; set; }
  }
}
