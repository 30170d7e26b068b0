using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using Vim25Api;


namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	/// <summary>
	/// Disposable because it holds a session with the vSphere server.
	/// </summary>
	internal interface IVimService : IDisposable
	{
		IServiceContent GetServiceContent();
		/// <summary>
		/// Most calls take the IServiceContent returned by GetServiceContent, which holds the
		/// manager references they work through.
		/// </summary>
		void Login();

		/// <summary>
		/// First resolves metric names to this server's counters. GetPerfMetricIds then turns those
		/// into the ids that QueryPerformance needs.
		/// </summary>
		IPerformanceCountersInfo PerfCountersInfoById( IServiceContent serviceContent, ISet<string> metrics );
		IEnumerable<PerfMetricId> GetPerfMetricIds( IPerformanceCountersInfo perfCountersInfoById );

    /// <summary>
    /// Retrieves the requested properties and object content from MoRefs (managed object reference boxes).
    /// </summary>
    IEnumerable<ObjectContent> RetrieveProperties(
      IServiceContent serviceContent, string containerName, string[] propertyNames);

    /// <summary>
    /// Retrieves properties from the provided managed reference.
    /// </summary>
    /// <param name="serviceContent">vSphere service content object.</param>
    /// <param name="containerName">Name of the manager that has the requested properties available.</param>
    /// <param name="propertyNames">List of properties requested.</param>
    /// <param name="objectReference">Managed object reference to retrieve.</param>
    /// <returns>Collection of ObjectContent requested by container name and property names.</returns>
    IEnumerable<ObjectContent> RetrieveProperties(
      IServiceContent serviceContent, string containerName, string[] propertyNames, ManagedObjectReference objectReference);

    /// <summary>
    /// realTime picks real-time samples over historical ones. Results come back as CSV series, one
    /// per counter and instance.
    /// </summary>
    IReadOnlyCollection<PerfMetricSeriesCSV> QueryPerformance(
      IServiceContent serviceContent, IEnumerable<PerfMetricId> perfMetricIds, IHostSystem hostSystem, bool realTime );
		IReadOnlyCollection<PerfMetricSeriesCSV> QueryPerformance(
			IServiceContent serviceContent, IEnumerable<PerfMetricId> perfMetricIds, IVirtualMachine virtualMachine, bool realTime );
	}
}
