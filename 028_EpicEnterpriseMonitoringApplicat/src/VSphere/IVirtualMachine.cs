/*
 * Describes a VM on a host through its ID, name, power state and managed reference. Its static and
 * performance metric collections are filled through AddObjectContent and AddPerfMetrics.
 */
using System.Collections.Generic;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	#region Data Objects

	/// <summary>
	/// Representation of a VM on a given host.
	/// </summary>
	internal interface IVirtualMachine
	{
		string Id { get; }
		string VmName { get; }
		Vim25Api.VirtualMachinePowerState PowerState { get; }

		Vim25Api.ManagedObjectReference VmRef { get; }

		IStaticMetricCollection VmMetrics { get; }
		IPerfMetricCollection VmPerformance { get; }

		void AddObjectContent( Vim25Api.ObjectContent objectContent );
		/// <summary>
		/// Counter info by ID is passed with the series values.
		/// </summary>
		void AddPerfMetrics( IPerformanceCountersInfo perfCountersInfoById, IReadOnlyCollection<Vim25Api.PerfMetricSeriesCSV> perfMetricsValues );
  }
	#endregion
}
