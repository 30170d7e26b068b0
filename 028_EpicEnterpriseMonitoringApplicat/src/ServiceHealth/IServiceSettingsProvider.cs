using System.Collections.Generic;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
  /// <summary>
  /// Provides the settings of the monitored services.
  /// </summary>
  public interface IServiceSettingsProvider
  {
    /// <summary>
    /// Gets the settings for all services.
    /// </summary>
    IReadOnlyList<IServiceSettings> GetSettings();

    /// <summary>
    /// Gets the settings for all services, using the given command timeout.
    /// </summary>
    IReadOnlyList<IServiceSettings> GetSettings(int? commandTimeout);

    /// <summary>
    /// Builds the settings for a single service from its rows.
    /// </summary>
    IServiceSettings GetServiceSettings(
      ResourceDS.ServiceRow serviceRow,
      IEnumerable<ResourceDS.Service_TagRow> serviceTags,
      IEnumerable<ResourceDS.Service_TagRow> envTypeTags,
      IEnumerable<ResourceDS.Service_AttributeRow> serviceAttributes,
      IReadOnlyList<ResourceDS.Service_MessageRow> serviceMessages,
      int? commandTimeout);
  }
}
