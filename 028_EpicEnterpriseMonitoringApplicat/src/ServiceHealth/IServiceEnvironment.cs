using System;
using System.Collections.Generic;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
  /// <summary>
  /// Contain a service environment: a service defined for a service environment type.
  /// </summary>
  public interface IServiceEnvironment
  {
    /// <summary>
    /// Gets the ID of the Environment Type Tag for this service environment.
    /// </summary>
    int EnvTypeTagID { get; }

    /// <summary>
    /// Gets a collection of resource IDs to use as Source Resources for the environment.
    /// </summary>
    IReadOnlyList<int> SourceResourceIDs { get; }

    /// <summary>
    /// Gets a collection of resource IDs to use as Destination Resources for the environment.
    /// </summary>
    IReadOnlyList<int> DestinationResourceIDs { get; }

    /// <summary>
    /// Gets or sets a message to display with the environment, if there are parsing issues with the service settings
    /// or in the override messages.
    /// </summary>
    IServiceMessage ServiceMessage { get; set; }
  }
}
