using System;
using System.Collections.Generic;

using Vim25Api;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	#region Attributes

	/// <summary>
	/// For data that produces multiple attribute data entries.
	/// </summary>
	internal interface IAttributeData
	{
		/// <summary>
		/// One filed value. An attribute that yields several values returns one of these per value,
		/// told apart by ContextName.
		/// </summary>
		LogTypes.Id LogTypeId { get; }
		string AttributeName { get; }
		string ContextName { get; }
		string Value { get; }
	}

	/// <summary>
	/// AttributeIds can be turned into metrics to collect through IMonitoredMetricProvider. The
	/// Attributes objects build the values that are filed.
	/// </summary>
	internal interface IMonitoredAttributes
	{
		IEnumerable<Attributes> AttributeIds { get; }
		IEnumerable<IMonitoringAttribute> Attributes { get; }
	}
	#endregion

	#region Clusters
	public interface ICluster
	{
		string Id { get; }
		string Name { get; }
		/// <summary>
		/// Settable so the host references can be filled in after the cluster is created from its
		/// own properties.
		/// </summary>
		ManagedObjectReference[] HostSystems { get; set; }
		void AddObjectContent( ObjectContent objectContent );
	}
	#endregion

	#region HostSystems

	internal interface IHostSystem
	{
		string Name { get; }
		int NumCpu { get; }
		long CpuSpeedHz { get; }
		string CpuDescription { get; }
		string MemorySizeInMB { get; }

		/// <summary>
		/// Reference to this host's managed object in vSphere, used to query its performance
		/// counters.
		/// </summary>
		ManagedObjectReference HostRef { get; }

		/// <summary>
		/// The references are set first. VirtualMachines is a set, so one VM object is never held
		/// twice for a host.
		/// </summary>
		ManagedObjectReference[] VirtualMachineReferences { get; set; }
		ISet<IVirtualMachine> VirtualMachines { get; }

		IStaticMetricCollection HostMetrics { get; }
		IPerfMetricCollection HostPerformance { get; }

		void AddObjectContent( ObjectContent objectContent );
		void AddPerfMetrics( IPerformanceCountersInfo perfCountersInfoById, IReadOnlyCollection<PerfMetricSeriesCSV> perfMetricsValues );
	}
	#endregion

	#region VSphereMonitorSettings

	/// <summary>
	/// Maintains information about metrics and attributes to be monitored. Provides access to SSO settings.
	/// </summary>
	internal interface IMonitorSettings
	{
		/// <summary>
		/// VSphere single-sign on settings.
		/// </summary>
		ApplicationData.vSphereSSOSettings SSOSettings { get; }

		/// <summary>
		/// Metric groups and counters to be monitored.
		/// </summary>
		IMonitoredMetrics MetricsToCollect { get; }

		/// <summary>
		/// Dictionary of Attribute Ids to be monitored to attribute definitions.
		/// </summary>
		IMonitoredAttributes MonitoredAttributes { get; }

		/// <summary>
		/// Chooses real-time performance samples over historical ones when querying.
		/// </summary>
		bool RealTime { get; }
	}
	#endregion

  #region VSphereServices / Performance

  /// <summary>
  /// The static perf metric data elements.
  /// </summary>
  internal interface IServiceContent
  {
    /// <summary>
    /// References to the vSphere managers. Queries and logins go through these.
    /// </summary>
    ManagedObjectReference SessionManager { get; }
    ManagedObjectReference PerfManager { get; }
    ManagedObjectReference PropertyCollector { get; }
    ManagedObjectReference ViewManager { get; }    
    ManagedObjectReference RootFolder { get; }
  }

  internal interface IMonitoredMetricProvider
  {
    IMonitoredMetrics GetMetricsFromAttributeIds(IEnumerable<Attributes> attributeIds);
  }

  #endregion

  #region Service Factory

  internal interface IVSphereServiceFactory
  {
    IVimService CreateServiceFromSettings(ApplicationData.vSphereSSOSettings vSphereCxnSettings);
  }

  #endregion
}
