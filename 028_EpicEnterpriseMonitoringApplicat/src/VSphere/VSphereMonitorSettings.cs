using System.Collections.Generic;
using ApplicationData = Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	/// <summary>
	/// Provides container functionality for known / expected vsphere metrics collections (host system / vm metrics).
	/// </summary>
	internal interface IMonitoredMetrics
	{
		/// <summary>
		/// Set of metrics to be returned from calls to GetObjectsByMetrics.
		/// </summary>
		ISet<string> HostMetrics { get; }

		/// <summary>
		/// Host metrics for retrieving performance data from the EAST database.
		/// </summary>
		ISet<string> HostPerfMetrics { get; }

		/// <summary>
		/// Vm metrics to retrieve from vSphere GetObjectsByMetrics call.
		/// </summary>
		ISet<string> VmMetrics { get; }

		/// <summary>
		/// Vm metrics for retrieving performance data from the EAST database.
		/// </summary>
		ISet<string> VmPerfMetrics { get; }
	}

	/// <summary>
	/// Provides the attributes that are currently active for monitoring.
	/// </summary>
	internal interface IMonitoredVSphereAttrProvider
	{
		/// <summary>
		/// The result gives both the attribute ids used to pick metrics and the attribute objects
		/// that build the filed values.
		/// </summary>
		IMonitoredAttributes GetActiveAttributesById();
	}

	/// <summary>
	/// Provides notation for the attributes that the monitor is currently interested in, via the MonitoredAttribute interface.
	/// </summary>
	internal interface IMonitoringAttribute
	{
		/// <summary>
		/// Log type in which to file metric values.
		/// </summary>
		LogTypes.Id LogType { get; }

		/// <summary>
		/// Attribute name in per-attribute log entries.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Derives from this instance to generate type-specific attribute data for log file reporting. Some 
		/// attributes will return multiple log lines.
		/// </summary>
		/// <param name="hostSystem">The representation of host system with vSphere metrics.</param>
		/// <returns>Array of attribute data per monitored attribute.</returns>
		IEnumerable<IAttributeData> BuildMetricResult(IHostSystem hostSystem);
	}

  /// <summary>
  /// Provides static methods and property lists.
  /// </summary>
  internal interface IMonitoringAttributeFactory
  {
    /// <summary>
    /// Creates the attribute for attrId. logType and attrName decide where and under what name its
    /// values are filed, and one attribute may yield several values per host.
    /// </summary>
    IMonitoringAttribute CreateAttribute(Attributes attrId, LogTypes.Id logType, string attrName);
  }
}
