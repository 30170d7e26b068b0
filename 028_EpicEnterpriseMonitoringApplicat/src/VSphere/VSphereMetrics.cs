using System;
using System.Linq;
using Vim25Api;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	#region Metrics

	/// <summary>
	/// Property paths and counter names exactly as vSphere reports them. Counter names follow
	/// group.counter.rollup, for example "cpu.usage.average". A changed string no longer matches
	/// what vSphere returns.
	/// </summary>
	internal static class MetricNames
	{
		// Cluster Names
		public const string ClusterName = "name";
		/// <summary>
		/// On a cluster, "host" yields the references to its host systems.
		/// </summary>
		public const string ClusterHosts = "host";

		// Host Names
		public const string HostName = "name";

		// Host - CPU Metrics
		public const string CpuCoStop			= "cpu.costop.summation";
		public const string CpuLatency			= "cpu.latency.average";
		public const string CpuReadiness	= "cpu.readiness.average";
		public const string CpuUsage			= "cpu.usage.average";
		public const string CpuUtil				= "cpu.utilization.average";
		public const string CpuCoreUtil		= "cpu.coreUtilization.average";

		// Host - Memory Metrics
		public const string MemLatency						= "mem.latency.average";			
		public const string MemSwapoutRate				= "mem.swapoutRate.average";	
		public const string MemGranted						= "mem.granted.average";			
		public const string MemConsumed						= "mem.consumed.average";

		// Host - Disk Metrics
		public const string DiskMaxQueueDepth			= "disk.maxQueueDepth.average";		// Shows max queue depth for all devices in a configuration
		public const string DiskLatency						= "disk.totalLatency.average";		// Shows sum of kernel and device latency
		public const string DiskReadLatency				= "disk.totalReadLatency.average";	// Latency from reads being sent to kernel
		public const string DiskWriteLatency			= "disk.totalWriteLatency.average"; // Latency from writes being sent to kernel

		// Host - Vm Names
		public const string HostVms		= "vm";
		/// <summary>
		/// Several constants share a string ("name" for cluster, host and VM; the same cpu and mem
		/// counters for host and VM). The object queried tells them apart, not the string.
		/// </summary>
		public const string VmName		= "name";
		public const string VmGuestName = "guest.hostName";

		// Host - VM Metrics
		public const string VmPowerState	= "runtime.powerState";
		/// <summary>
		/// Configured virtual CPU count of the VM. This is not the host's physical core count.
		/// </summary>
		public const string VmCoreCount		= "config.hardware.numCPU";


		// Static Host - HW
		public const string CpuPackage				= "hardware.cpuPkg";
		public const string MemorySize				= "hardware.memorySize";
		public const string PowerPolicy				= "hardware.cpuPowerManagementInfo.currentPolicy";
		public const string CoreCount					= "hardware.cpuInfo.numCpuCores";
		public const string NumaNodeCount			= "hardware.numaInfo.numNodes";

		// Static Host - Software Version Info
		public const string VSphereBuild		= "config.product.build";
		public const string VSphereVersion	= "config.product.version";

		// Perf Counters - VM CPU
		public const string VmCpuUsage			= "cpu.usage.average";
		public const string VmCpuLatency		= "cpu.latency.average";
		public const string VmCpuReadiness	= "cpu.readiness.average";
		public const string VmCpuCoStop			= "cpu.costop.summation";

		// Perf Counters - VM Mem
		public const string VmMemCtlTarget	= "mem.vmmemctltarget.average";		// Current balloon usage
		public const string VmMemSwapTarget = "mem.swaptarget.average";				// Current swapped memory
		public const string VmMemLatency		= "mem.latency.average";						// Latency for a VM
	}

	/// <summary>
	/// Defines the range of available levels for PerfMetrics.
	/// </summary>
	internal enum MetricLevel
	{
		/// <summary>
		/// Separates static properties from performance counters, for hosts and for VMs. The same
		/// name at two levels is two different metrics.
		/// </summary>
		Host = 0,
		HostPerformance = 1,
		VirtualMachine = 2,
		VmPerformance = 3,
	}

	/// <summary>
	/// Defines types of metrics available on VSphere.
	/// </summary>
	internal interface IVSphereMetric
	{
		/// <summary>
		/// Level and Name together identify a metric, because names repeat across levels.
		/// </summary>
		MetricLevel Level { get; }
		string Name { get; }
	}

	#endregion
}
