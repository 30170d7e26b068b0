using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
  /// <summary>
  /// Contains settings information for a service.
  /// </summary>
  public interface IServiceSettings
  {
    /// <summary>
    /// Gets the ID of the service.
    /// </summary>
    int ServiceID { get; }

    /// <summary>
    /// Gets the name of the service. Must be unique, and used for file reporting. 
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Gets the user-friendly name for the service.
    /// </summary>
    string DisplayName { get; }

    /// <summary>
    /// Gets the description for the service.
    /// </summary>
    string Description { get; }

    /// <summary>
    /// Gets the name to use to group sets of services to display with a health level.
    /// </summary>
    string GroupName { get; }

    /// <summary>
    /// Gets the default health message to use when the service health level is degraded.
    /// Replaces instances of "{alertcount.attrname}" with the count of alerts matching
    /// the attribute.
    /// </summary>
    string DefaultYellowMessage { get; }

    /// <summary>
    /// Gets the default health message to use when the service health level is unhealthy.
    /// </summary>
    string DefaultOrangeMessage { get; }

    /// <summary>
    /// Gets the default health message to use when the service health level is failed.
    /// </summary>
    string DefaultRedMessage { get; }

    /// <summary>
    /// Gets whether the service is disabled. Disabled services do not
    /// </summary>
    bool Disabled { get; }

    /// <summary>
    /// Gets whether resources for this service should have all Service Tags present, or have any of the tags present.
    /// </summary>
    bool RequireAllServiceTags { get; }

    /// <summary>
    /// Gets the date and time that the service was last updated.
    /// </summary>
    DateTime LastUpdate { get; }

    /// <summary>
    /// Gets a collection of tags to use to define the service resources.
    /// </summary>
    IList<IServiceTag> ServiceTags { get; }

    /// <summary>
    /// Gets a collection of environment types to use to define the service environments.
    /// </summary>
    IList<IServiceTag> EnvironmentTags { get; }

    /// <summary>
    /// Gets a collection of attributes to get the status of a service from.
    /// </summary>
    IList<IServiceAttribute> ServiceAttributes { get; }

    /// <summary>
    /// Gets the set of resources defined for the service.
    /// </summary>
    IList<int> ResourceIDs { get; }

    /// <summary>
    /// Gets the set of environments defined for each environment type.
    /// </summary>
    IList<IServiceEnvironment> ServiceEnvironments { get; }
  }
}
