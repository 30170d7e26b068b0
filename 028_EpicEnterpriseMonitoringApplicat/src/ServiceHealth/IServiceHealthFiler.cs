using System.Collections.Generic;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
  /// <summary>
  /// Files service health results.
  /// </summary>
  public interface IServiceHealthFiler
  {
    /// <summary>
    /// Files the metrics of the given environment health results.
    /// </summary>
    void FileServiceMetrics(IReadOnlyList<IEnvironmentHealthResult> envHealthResults);
  }
}
