/*
 * Holds a fixed table that lists, for each monitoring attribute, which vSphere properties or
 * performance counters must be gathered to produce it. Each entry pairs an Attributes value with
 * one or more VSphereMetric items, each tagged with a MetricLevel and a dotted path. Derived
 * attributes list several inputs: PctMemGranted needs mem.granted.average and hardware.memorySize,
 * and CpuPercentProv needs the VM CPU count and power state plus the host core count. Passing
 * these lists to MonitoredMetrics.Add sorts them into per-level sets. A path shared by several
 * attributes is then kept once, such as hardware.cpuPkg, which is used by three host CPU
 * attributes.
 */
using System.Collections.Generic;
using static Epic.EnterpriseMonitoring.ApplicationLogic.VSphere.MetricLevel;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    /// <summary>
    /// A static holder whose table is built once, when the type is first used.
    /// Collection-initializer entries go through Dictionary.Add, so listing the same Attributes key
    /// twice would throw during type initialization and make the whole class unusable; each
    /// attribute may appear only once.
    /// </summary>
    internal static class MetricsByAttrId
    {
        #pragma warning disable 1591
        /// <summary>
        /// Typed as read-only interfaces over a Dictionary and VSphereMetric arrays. Reading an
        /// attribute that has no entry through the indexer throws KeyNotFoundException, so a lookup
        /// that may miss needs TryGetValue. Every HostPerformance and VmPerformance counter named
        /// here also has a case in StatisticTypeChecker.HasPerformanceStatisticType. A counter
        /// added here without such a case always gets false from that check.
        /// </summary>
        public static readonly IReadOnlyDictionary<Attributes, IReadOnlyList<IVSphereMetric>> Mapping =
            new Dictionary<Attributes, IReadOnlyList<IVSphereMetric>>
            {
                {
                    Attributes.CpuCoStop, new VSphereMetric[]
                    {
                        new VSphereMetric(HostPerformance, "cpu.costop.summation")
                    }
                },
                {
                    Attributes.CpuLatency, new VSphereMetric[]
                    {  
                        new VSphereMetric(HostPerformance, "cpu.latency.average")
                    }
                },
                {
                    Attributes.CpuReadiness, new VSphereMetric[]
                    {  
                        new VSphereMetric(HostPerformance, "cpu.readiness.average")
                    }
                },
                {
                    Attributes.CpuUsage, new VSphereMetric[]
                    {  
                        new VSphereMetric(HostPerformance, "cpu.usage.average")
                    }
                },
                {
                    Attributes.CpuUtil, new VSphereMetric[]
                    {  
                        new VSphereMetric(HostPerformance, "cpu.utilization.average")
                    }
                },
                { 
                    Attributes.CpuCoreUtil, new VSphereMetric[]
                    {
                        new VSphereMetric(HostPerformance, "cpu.coreUtilization.average")
                    }
                },
                {
                    Attributes.MemLatency, new VSphereMetric[]
                    {
                        new VSphereMetric(HostPerformance, "mem.latency.average")
                    }
                },
                {
                    Attributes.MemSwapoutRate, new VSphereMetric[]
                    {  
                        new VSphereMetric(HostPerformance, "mem.swapoutRate.average")
                    }
                },
                {
                    Attributes.MemCtlTarget, new VSphereMetric[]
                    {  
                        new VSphereMetric(VmPerformance, "mem.vmmemctltarget.average")
                    }
                },
                {
                    Attributes.MemSwapTarget, new VSphereMetric[]
                    {  
                        new VSphereMetric(VmPerformance, "mem.swaptarget.average")
                    }
                },
                {
                    Attributes.MemGranted, new VSphereMetric[]
                    {  
                        new VSphereMetric(HostPerformance, "mem.granted.average")
                    }
                },
                {
                    Attributes.MemConsumed, new VSphereMetric[]
                    {  
                        new VSphereMetric(HostPerformance, "mem.consumed.average")
                    }
                },
                {
                    Attributes.PctMemGranted, new VSphereMetric[]
                    {  
                        new VSphereMetric(HostPerformance, "mem.granted.average"),
                        new VSphereMetric(Host, "hardware.memorySize"),
                    }
                },
                {
                    Attributes.PctMemConsumed, new VSphereMetric[]
                    {  
                        new VSphereMetric(HostPerformance, "mem.consumed.average"),
                        new VSphereMetric(Host, "hardware.memorySize"),
                    }
                },
                {
                    Attributes.DiskMaxQueueDepth, new VSphereMetric[]
                    {  
                        new VSphereMetric(HostPerformance, "disk.maxQueueDepth.average"),
                    }
                },
                {
                    Attributes.DiskLatency, new VSphereMetric[]
                    {  
                        new VSphereMetric(HostPerformance, "disk.totalLatency.average"),
                    }
                },
                {
                    Attributes.DiskReadLatency, new VSphereMetric[]
                    {  
                        new VSphereMetric(HostPerformance, "disk.totalReadLatency.average"),
                    }
                },
                {
                    Attributes.DiskWriteLatency, new VSphereMetric[]
                    {  
                        new VSphereMetric(HostPerformance, "disk.totalWriteLatency.average"),
                    }
                },
                {
                    Attributes.VmName, new VSphereMetric[]
                    {  
                        new VSphereMetric(MetricLevel.VirtualMachine, "name"),
                    }
                },
                {
                    Attributes.VmGuestName, new VSphereMetric[]
                    {  
                        new VSphereMetric(MetricLevel.VirtualMachine, "guest.hostName"),
                    }
                },
                {
                    Attributes.VmPowerState, new VSphereMetric[]
                    {  
                        new VSphereMetric(MetricLevel.VirtualMachine, "runtime.powerState"),
                    }
                },
                {
                    Attributes.VmCoreCount, new VSphereMetric[]
                    {  
                        new VSphereMetric(MetricLevel.VirtualMachine, "config.hardware.numCPU"),
                    }
                },
                {
                    /* Properties required to calculate host level attributes */
                    Attributes.CpuPackageDesc, new VSphereMetric[]
                    {  
                        /* Attribute.CpuPackageDesc */
                        new VSphereMetric(Host, "hardware.cpuPkg"),
                    }
                },
                {
                    Attributes.CpuPackageCount, new VSphereMetric[]
                    {  
                        /* Attribute.CpuPackageCount */
                        new VSphereMetric(Host, "hardware.cpuPkg"),
                    }
                },
                {
                    Attributes.CpuSpeedMhz, new VSphereMetric[]
                    {  
                        /* Attribute.CpuSpeedMhz */
                        new VSphereMetric(Host, "hardware.cpuPkg"),
                    }
                },
                {
                    Attributes.MemorySize, new VSphereMetric[]
                    {  
                        /* Attribute.MemorySize */
                        new VSphereMetric(Host, "hardware.memorySize"),
                    }
                },
                {
                    Attributes.PowerPolicy, new VSphereMetric[]
                    {  
                        /* Attribute.PowerPolicy */
                        new VSphereMetric(Host, "hardware.cpuPowerManagementInfo.currentPolicy"),
                    }
                },
                {
                    Attributes.CoreCount, new VSphereMetric[]
                    {  
                        /* Attribute.CoreCount */
                        new VSphereMetric(Host, "hardware.cpuInfo.numCpuCores"),
                    }
                },
                {
                    Attributes.NumaNodeCount, new VSphereMetric[]
                    {  
                        /* Attribute.NumaNodeCount */
                        new VSphereMetric(Host, "hardware.numaInfo.numNodes"),
                    }
                },
                {
                    Attributes.CpuPercentProv, new VSphereMetric[]
                    {  
                        new VSphereMetric(MetricLevel.VirtualMachine, "config.hardware.numCPU"),
                        new VSphereMetric(MetricLevel.VirtualMachine, "runtime.powerState"),
                        new VSphereMetric(Host, "hardware.cpuInfo.numCpuCores"),
                    }
                },
                {
                    Attributes.CpuProvOffTar, new VSphereMetric[]
                    {  
                        new VSphereMetric(MetricLevel.VirtualMachine, "config.hardware.numCPU"),
                        new VSphereMetric(MetricLevel.VirtualMachine, "runtime.powerState"),
                        new VSphereMetric(Host, "hardware.cpuInfo.numCpuCores"),
                    }
                },
                {
                    Attributes.VSphereBuild, new VSphereMetric[]
                    {  
                        new VSphereMetric(Host, "config.product.build"),
                    }
                },
                {
                    Attributes.VSphereVersion, new VSphereMetric[]
                    {  
                        new VSphereMetric(Host, "config.product.version"),
                    }
                },
                {
                    Attributes.NumberOfVms, new VSphereMetric[]
                    {  
                        new VSphereMetric(MetricLevel.VirtualMachine, "name"),
                        new VSphereMetric(MetricLevel.VirtualMachine, "runtime.powerState"),
                    }
                },
                {
                    Attributes.CpuVmName, new VSphereMetric[]
                    {  
                        new VSphereMetric(MetricLevel.VirtualMachine, "name"),
                    }
                },
                {
                    Attributes.VmCpuUsage, new VSphereMetric[]
                    {  
                        new VSphereMetric(VmPerformance, "cpu.usage.average"),
                    }
                },
                {
                    Attributes.VmCpuCoStop, new VSphereMetric[]
                    {  
                        new VSphereMetric(VmPerformance, "cpu.costop.summation"),
                    }
                },
                {
                    Attributes.VmCpuLatency, new VSphereMetric[]
                    {  
                        new VSphereMetric(VmPerformance, "cpu.latency.average"),
                    }
                },
                {
                    Attributes.VmCpuReadiness, new VSphereMetric[]
                    {  
                        new VSphereMetric(VmPerformance, "cpu.readiness.average"),
                    }
                },
                {
                    Attributes.MemVmName, new VSphereMetric[]
                    {  
                        new VSphereMetric(MetricLevel.VirtualMachine, "name"),
                    }
                },
                {
                    Attributes.VmMemCtlTarget, new VSphereMetric[]
                    {  
                        new VSphereMetric(VmPerformance, "mem.vmmemctltarget.average"),
                    }
                },
                {
                    Attributes.VmMemSwapTarget, new VSphereMetric[]
                    {  
                        new VSphereMetric(VmPerformance, "mem.swaptarget.average"),
                    }
                },
                {
                    Attributes.VmMemLatency, new VSphereMetric[]
                    {  
                        new VSphereMetric(VmPerformance, "mem.latency.average"),
                    }
                },
            };
        #pragma warning restore 1591
    }
}
