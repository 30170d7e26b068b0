using Epic.EnterpriseMonitoring.ApplicationData;
using Vim25Api;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	/// <summary>
	/// Extracts VMWare vSphere metrics and constructs representations of host systems and their VM instances.
	/// </summary>
	internal interface IVSphereDataProvider
	{
    /// <summary>
    /// Retrieves vSphere cluster names.
    /// </summary>
    /// <param name="settings">vSphere configuration data.</param>
    /// <returns>Collection of cluster names.</returns>
    ICluster[] GetVSphereClusterNames(ApplicationData.vSphereSSOSettings settings);

    /// <summary>
    /// Retrieves vSphere metrics and attribute data for the given settings parameter.
    /// </summary>
    /// <param name="cxnSettings">vSphere SSO and host configuration data.</param>
    /// <param name="metricsToCollect">Metrics to retrieve.</param>
    /// <param name="realTime">Whether to query real-time performance data.</param>
    /// <returns>Collection of host system data containing metrics and attribute values.</returns>
    IHostSystem[] RetrieveVSphereMetrics(
      ApplicationData.vSphereSSOSettings cxnSettings, IMonitoredMetrics metricsToCollect, bool realTime);
	}
}
