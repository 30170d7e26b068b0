using System.Linq;

using Vim25Api;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	#region Attributes

	/// <summary>
	/// IDs for attributes containing values that are collected for resources.
	/// </summary>
	internal enum Attributes
	{
		// ...11 - CPU
		/// <summary>
		/// Total CPU co-stop value across all CPUs on the host, in milliseconds.
		/// </summary>
		CpuCoStop = 24000,
		
		/// <summary>
		/// Percent of time VMs on host are ready but could not be scheduled to run on a CPU.
		/// </summary>
		CpuLatency = 24001,
		
		/// <summary>
		/// Percent readiness across CPUs on host for VMs on host.
		/// </summary>
		CpuReadiness = 24002,
		
		/// <summary>
		/// Aggregate CPU usage across all host CPUs in config, in MHz.
		/// </summary>
		CpuUsage = 24003,
		
		/// <summary>
		/// Percent of total allocated CPU that is being utilized across all cores in config.
		/// </summary>
		CpuUtil = 24004,

		/// <summary>
		/// Percent utilization across cores in config.
		/// </summary>
		CpuCoreUtil = 24005,

		// ...12 - MEMORY
		/// <summary>
		/// Percent of time VMs spend waiting to swap in, in percent.
		/// </summary>
		MemLatency = 24100,

		/// <summary>
		/// Host memory swap rate, in kilobytes/second.
		/// </summary>
		MemSwapoutRate = 24101,
		
		/// <summary>
		/// The target balloon memory driver usage for the host.
		/// </summary>
		MemCtlTarget = 24102,

		/// <summary>
		/// Target memory that VMs have been forced to swap out to, in kilobytes.
		/// </summary>
		MemSwapTarget = 24103,

		/// <summary>
		/// Configured memory that is actually in use by VMs.
		/// </summary>
		MemGranted = 24104,

		/// <summary>
		/// Configured memory that is in use by VMs.
		/// </summary>
		MemConsumed = 24105,

		/// <summary>
		/// Percentage of configured memory that is granted to VMs.
		/// </summary>
		PctMemGranted = 24106,

		/// <summary>
		/// Percentage of configured memory that is consumed by VMs.
		/// </summary>
		PctMemConsumed = 24107,

		// ...13 - Disk
		/// <summary>
		/// Maximum observed queue depth for all disks on the host in the past time period, i.e., the period of the most recent sample.
		/// </summary>
		DiskMaxQueueDepth = 24200,

		/// <summary>
		/// Average value across all disks on a host for total latency.
		/// </summary>
		DiskLatency = 24201,

		/// <summary>
		/// Average disk latency caused by reads being sent to VMkernel.
		/// </summary>
		DiskReadLatency = 24202,

		/// <summary>
		/// Average disk latency caused by writes being sent to VMkernel.
		/// </summary>
		DiskWriteLatency = 24203,

		// ...14 - Vm_Attributes
		/// <summary>
		/// VM name from VMWare.
		/// </summary>
		VmName = 24300,

		/// <summary>
		/// VM guest name from VMWare.
		/// </summary>
		VmGuestName = 24301,

		/// <summary>
		/// VM power state from VMWare.
		/// </summary>
		VmPowerState = 24302,

		/// <summary>
		/// VM configured virtual CPU count.
		/// </summary>
		VmCoreCount = 24303,
		
		// ...15 - HW Attributes
		/// <summary>
		/// Host CPU description.
		/// </summary>
		CpuPackageDesc = 24400,

		/// <summary>
		/// Number of physical CPUs on host.
		/// </summary>
		CpuPackageCount = 24401,

		/// <summary>
		/// Host CPU speed in MHz.
		/// </summary>
		CpuSpeedMhz = 24408,

		/// <summary>
		/// Host memory size.
		/// </summary>
		MemorySize = 24402,
		
		/// <summary>
		/// Host power policy.
		/// </summary>
		PowerPolicy = 24403,
		
		/// <summary>
		/// Host CPU core count.
		/// </summary>
		CoreCount = 24404,

		/// <summary>
		/// Percentage of host CPU provisioned.
		/// </summary>
		CpuPercentProv = 24405,
		
		/// <summary>
		/// Host CPU provision value.
		/// </summary>
		CpuProvOffTar = 24406,

		/// <summary>
		/// Number of CPU NUMA nodes on host.
		/// </summary>
		NumaNodeCount = 24407,

		// ...16 - Host Attributes
		/// <summary>
		/// Host system build version.
		/// </summary>
		VSphereBuild = 24500,

		/// <summary>
		/// Host system version.
		/// </summary>
		VSphereVersion = 24501,

		/// <summary>
		/// Total VMs on host.
		/// </summary>
		NumberOfVms = 24502,

		// ...17 - VM_CPU utilization
		/// <summary>
		/// VM name from VMWare for CPU attributes.
		/// </summary>
		CpuVmName = 24600,

		/// <summary>
		/// VM aggregate CPU usage in MHz.
		/// </summary>
		VmCpuUsage = 24601,

		/// <summary>
		/// VM CPU co-stop value, co-deschedule time, in milliseconds.
		/// </summary>
		VmCpuCoStop = 24602,

		/// <summary>
		/// Percent of time the VM is ready ut could not be scheduled to run on CPU.
		/// </summary>
		VmCpuLatency = 24603,

		/// <summary>
		/// Percent readiness across CPUs on VM.
		/// </summary>
		VmCpuReadiness = 24604,

		// ...18 - VM_Memory utilization
		/// <summary>
		/// VM name from VMWare for memory attributes.
		/// </summary>
		MemVmName = 24700,

		/// <summary>
		/// VM balloon memory driver usage in kilobytes.
		/// </summary>
		VmMemCtlTarget = 24701,

		/// <summary>
		/// VM target memory that VMkernel has forced to swap, in kilobytes.
		/// </summary>
		VmMemSwapTarget = 24702,

		/// <summary>
		/// Percent of time the VM spends waiting to swap.
		/// </summary>
		VmMemLatency = 24703,
	}
	#endregion
}
