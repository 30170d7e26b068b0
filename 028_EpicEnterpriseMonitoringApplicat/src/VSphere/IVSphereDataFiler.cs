using System.Collections.Generic;
using System.Collections.Concurrent;

using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.DataAccessLayer;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
  /// <summary>
  /// Files the collected vSphere metrics for the monitored attributes.
  /// </summary>
  internal interface IVSphereDataFiler
  {
    /// <summary>
    /// Takes host systems already filled with static and performance metrics, plus the attributes
    /// that turn them into filed values.
    /// </summary>
    void FileVSphereMetrics(IEnumerable<IHostSystem> hostSystems, IEnumerable<IMonitoringAttribute> monitoredAttributes);
  }
}
