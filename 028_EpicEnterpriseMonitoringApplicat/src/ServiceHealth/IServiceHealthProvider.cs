using System.Collections.Generic;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
  /// <summary>
  /// Provides service health results for a set of services.
  /// </summary>
  public interface IServiceHealthProvider
  {
    /// <summary>
    /// Gets the health results for all environments of the given services.
    /// </summary>
    IReadOnlyList<IEnvironmentHealthResult> GetServiceHealth(IReadOnlyList<IServiceSettings> allSettings, int frequencyMS, bool includeDisabledServices);
  }
}
