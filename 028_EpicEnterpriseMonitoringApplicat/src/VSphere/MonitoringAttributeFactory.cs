/*
 * Maps each Attributes value to a formula that turns one host's collected data into a list of
 * AttributeData rows. CreateAttribute looks up the formula and wraps it, with the log type and
 * name, in a MonitoringAttribute. When a formula runs, it reads the host's point-in-time
 * properties (HostMetrics, VmMetrics) and interval samples (HostPerformance, VmPerformance)
 * through four lookup helpers that return null or an empty sequence for a missing name. Host-wide
 * rows use an empty context or the sample's instance, while per-VM rows use the VM id. Derived
 * values such as memory percentages, the vCPU provisioning ratio and maxima across VMs are parsed
 * from the stored strings and formatted back to text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Epic.EnterpriseMonitoring.ApplicationData;
using Vim25Api;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	class MonitoringAttributeFactory : IMonitoringAttributeFactory
	{
		/// <summary>
		/// Built once per factory instance; each entry closes over its own metric names, so the
		/// same builder called with different names yields independent formulas. CpuVmName and
		/// MemVmName share the powered-on name formula, and the 175 passed for CpuProvOffTar is the
		/// target percentage that the provisioning ratio is measured against.
		/// </summary>
		private readonly IReadOnlyDictionary<Attributes, Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>>> _monitoringAttrByAttrId =
				new Dictionary<Attributes, Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>>>
				{
					{Attributes.CpuCoStop, BuildSimpleHostPerfMetricResult("cpu.costop.summation")},
					{Attributes.CpuLatency, BuildSimpleHostPerfMetricResult("cpu.latency.average")},
					{Attributes.CpuReadiness, BuildSimpleHostPerfMetricResult("cpu.readiness.average")},
					{Attributes.CpuUsage, BuildSimpleHostPerfMetricResult("cpu.usage.average")},
					{Attributes.CpuUtil, BuildSimpleHostPerfMetricResult("cpu.utilization.average")},
					{Attributes.CpuCoreUtil, BuildSimpleHostPerfMetricResult("cpu.coreUtilization.average")},
					{Attributes.MemLatency, BuildSimpleHostPerfMetricResult("mem.latency.average")},
					{Attributes.MemSwapoutRate, BuildSimpleHostPerfMetricResult("mem.swapoutRate.average")},
					{Attributes.MemCtlTarget, BuildHostPerfFromMaxVmMetricResult("total", "mem.vmmemctltarget.average")},
					{Attributes.MemSwapTarget, BuildHostPerfFromMaxVmMetricResult("total", "mem.swaptarget.average")},
					{Attributes.MemGranted, BuildSimpleHostPerfMetricResult("mem.granted.average")},
					{Attributes.MemConsumed, BuildSimpleHostPerfMetricResult("mem.consumed.average")},
					{Attributes.PctMemGranted, BuildPctMemMetricResult("mem.granted.average", "hardware.memorySize")},
					{Attributes.PctMemConsumed, BuildPctMemMetricResult("mem.consumed.average", "hardware.memorySize")},
					{Attributes.DiskMaxQueueDepth, BuildSimpleHostPerfMetricResult("disk.maxQueueDepth.average")},
					{Attributes.DiskLatency, BuildSimpleHostPerfMetricResult("disk.totalLatency.average")},
					{Attributes.DiskReadLatency, BuildSimpleHostPerfMetricResult("disk.totalReadLatency.average")},
					{Attributes.DiskWriteLatency, BuildSimpleHostPerfMetricResult("disk.totalWriteLatency.average")},
					{Attributes.VmName, BuildVmNameMetricResult()},
					{Attributes.VmGuestName, BuildSimpleVmMetricResult("guest.hostName")},
					{Attributes.VmPowerState, BuildVmPowerStateMetricResult()},
					{Attributes.VmCoreCount, BuildSimpleVmMetricResult("config.hardware.numCPU")},
					{Attributes.CpuPackageDesc, BuildHostCpuPkgDescMetricResult()},
					{Attributes.CpuPackageCount, BuildHostCpuPkgCountMetricResult()},
					{Attributes.CpuSpeedMhz, BuildHostCpuHzMetricResult()},
					{Attributes.MemorySize, BuildHostMemorySizeMetricResult()},
					{Attributes.PowerPolicy, BuildSimpleHostMetricResult("hardware.cpuPowerManagementInfo.currentPolicy")},
					{Attributes.CoreCount, BuildSimpleHostMetricResult("hardware.cpuInfo.numCpuCores")},
					{Attributes.CpuPercentProv, BuildCpuPctProvMetricResult("config.hardware.numCPU", "hardware.cpuInfo.numCpuCores")},
					{Attributes.CpuProvOffTar, BuildCpuProvOffTarMetricResult("config.hardware.numCPU", "hardware.cpuInfo.numCpuCores", 175)},
					{Attributes.NumaNodeCount, BuildSimpleHostMetricResult("hardware.numaInfo.numNodes")},
					{Attributes.VSphereBuild, BuildSimpleHostMetricResult("config.product.build")},
					{Attributes.VSphereVersion, BuildSimpleHostMetricResult("config.product.version")},
					{Attributes.NumberOfVms, BuildVmCountMetricResult()},
					{Attributes.CpuVmName, BuildVmNameMetricResultIfPowered()},
					{Attributes.VmCpuUsage, BuildSimpleVmPerfMetricResult("cpu.usage.average")},
					{Attributes.VmCpuCoStop, BuildSimpleVmPerfMetricResult("cpu.costop.summation")},
					{Attributes.VmCpuLatency, BuildSimpleVmPerfMetricResult("cpu.latency.average")},
					{Attributes.VmCpuReadiness, BuildSimpleVmPerfMetricResult("cpu.readiness.average")},
					{Attributes.MemVmName, BuildVmNameMetricResultIfPowered()},
					{Attributes.VmMemCtlTarget, BuildSimpleVmPerfMetricResult("mem.vmmemctltarget.average")},
					{Attributes.VmMemSwapTarget, BuildSimpleVmPerfMetricResult("mem.swaptarget.average")},
					{Attributes.VmMemLatency, BuildSimpleVmPerfMetricResult("mem.latency.average")},
				};

		/// <summary>
		/// Throws for any attribute id absent from the table, so a new Attributes value also needs
		/// an entry above; the message names attrName, not the id.
		/// </summary>
		public IMonitoringAttribute CreateAttribute(Attributes attrId, LogTypes.Id logType, string attrName)
		{
			if (!_monitoringAttrByAttrId.TryGetValue(attrId, out var result))
			{
				throw new Exception($"Attribute: {attrName} has no defined formula");
			}

			return new MonitoringAttribute(logType, attrName, result);
		}

		/// <summary>
		/// Emits one row per instance stored under the performance counter name, using that
		/// instance as context; an absent counter yields an empty list.
		/// </summary>
		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildSimpleHostPerfMetricResult(
			string vSphereMetricName)
		{
			return (hostSystem, monitoringAttribute) =>
			{
				IList<IAttributeData> result = new List<IAttributeData>();
				IEnumerable<IPerformanceMetric> perfMetrics = HostPerfMetric(hostSystem, vSphereMetricName);

				foreach (IPerformanceMetric perfMetric in perfMetrics)
				{
					result.Add(new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, perfMetric.Instance, perfMetric.Value));
				}

				return result;
			};
		}

		/// <summary>
		/// Emits one row per VM on the host, powered on or not, with the VM id as context; a
		/// missing VM property gives a row with a null value rather than no row.
		/// </summary>
		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildSimpleVmMetricResult(string vSphereMetricName)
		{
			return (hostSystem, monitoringAttribute) =>
			{
				IList<IAttributeData> result = new List<IAttributeData>();

				foreach (IVirtualMachine vm in hostSystem.VirtualMachines)
				{
					string value = VmMetric(vm, vSphereMetricName);
					result.Add(new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, vm.Id, value));
				}

				return result;
			};
		}

		/// <summary>
		/// Collapses a per-VM counter into one host row under the given instance name, holding the
		/// largest parsed value across all VMs and samples.
		/// </summary>
		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildHostPerfFromMaxVmMetricResult(string instance, string vSphereMetricName)
		{
			return (hostSystem, monitoringAttribute) =>
			{
				IList<IAttributeData> result = new List<IAttributeData>();

				// Starting at zero means a host with no VMs or no samples still reports a single
				// row with value 0, and negative readings never win.
				long maxVal = 0;
				foreach (IVirtualMachine vm in hostSystem.VirtualMachines)
				{
					IEnumerable<IPerformanceMetric> vmPerfMetrics = VmPerfMetrics(vm, vSphereMetricName);
					foreach (IPerformanceMetric perfMetric in vmPerfMetrics)
					{
						// A null sample counts as 0, while a non-integer string makes long.Parse
						// throw and aborts the whole formula. Example: VMs reporting 512, null and
						// 2048 give 2048.
						long val = long.Parse(perfMetric.Value ?? "0");
						maxVal = maxVal > val ? maxVal : val;
					}
				}

				result.Add(new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, instance, maxVal.ToStringEx()));
				return result;
			};
		}

		/// <summary>
		/// Expresses the first sample of a host counter as a percentage of a host total property
		/// after that total is divided by 1024.
		/// </summary>
		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildPctMemMetricResult(string memPerfMetricName, string memoryTotalMetricName)
		{
			return (hostSystem, monitoringAttribute) =>
			{
				IList<IAttributeData> result = new List<IAttributeData>();
				IEnumerable<IPerformanceMetric> hostPerfMetrics = HostPerfMetric(hostSystem, memPerfMetricName);

				// No samples means no row at all, unlike the simple host formulas.
				if (!hostPerfMetrics.Any())
				{
					return result;
				}

				// Only the first sample is used, and a null value counts as 0.
				double memPfMetric = double.Parse(hostPerfMetrics.First().Value ?? "0");
				string memoryTotal = HostMetric(hostSystem, memoryTotalMetricName);

				// A missing total also yields an empty list instead of a row with a null value.
				if (memoryTotal == null)
				{
					return result;
				}

				// Example: a total of 8388608 becomes 8192, and a sample of 2048 then gives 2048 /
				// 8192 * 100 = 25.
				double memoryTotalMb = double.Parse(memoryTotal) / 1024;

				double memMetricPct = 0;
				// A zero or negative total leaves the percentage at 0 instead of dividing by it.
				if (memoryTotalMb > 0)
				{
					memMetricPct = (memPfMetric / memoryTotalMb) * 100;
				}

				// The result is rounded to two decimals, and the context is the first sample's
				// instance.
				result.Add(new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, hostPerfMetrics.First().Instance, Math.Round(memMetricPct, 2).ToStringEx()));
				return result;
			};
		}

		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildVmNameMetricResult()
		{
			return (hostSystem, monitoringAttribute) =>
			{
				IList<IAttributeData> result = new List<IAttributeData>();

				foreach (IVirtualMachine vm in hostSystem.VirtualMachines)
				{
					result.Add(new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, vm.Id, vm.VmName));
				}

				return result;
			};
		}

		/// <summary>
		/// Same as the name formula, but skips every VM not in the poweredOn state.
		/// </summary>
		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildVmNameMetricResultIfPowered()
		{
			return (hostSystem, monitoringAttribute) =>
			{
				IList<IAttributeData> result = new List<IAttributeData>();

				foreach (IVirtualMachine vm in hostSystem.VirtualMachines)
				{
					if (vm.PowerState == VirtualMachinePowerState.poweredOn)
					{
						result.Add(new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, vm.Id, vm.VmName));
					}
				}

				return result;
			};
		}

		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildVmPowerStateMetricResult()
		{
			return (hostSystem, monitoringAttribute) =>
			{
				IList<IAttributeData> result = new List<IAttributeData>();

				foreach (IVirtualMachine vm in hostSystem.VirtualMachines)
				{
					// The power state goes out as its numeric enum value, not its name.
					result.Add(new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, vm.Id, ((int)vm.PowerState).ToStringEx()));
				}

				return result;
			};
		}

		/// <summary>
		/// Always returns exactly one row with an empty context; when the host property is missing,
		/// its value is null.
		/// </summary>
		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildSimpleHostMetricResult(string vSphereMetricName)
		{
			return (hostSystem, monitoringAttribute) =>
			{
				var result = new List<IAttributeData>();
				string metricValue = HostMetric(hostSystem, vSphereMetricName);
				result.Add(new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, string.Empty, metricValue));
				return result;
			};
		}

		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildHostCpuPkgDescMetricResult()
		{
			return (hostSystem, monitoringAttribute) =>
			{
				return new List<IAttributeData>
				{
					new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, string.Empty, hostSystem.CpuDescription)
				};
			};
		}

		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildHostCpuHzMetricResult()
		{
			return (hostSystem, monitoringAttribute) =>
			{
				// Integer division truncates, so 2,599,999,999 Hz reports 2599.
				long cpuMHz = hostSystem.CpuSpeedHz / 1000000;
				return new List<IAttributeData>
				{
					new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, string.Empty, cpuMHz.ToStringEx())
				};
			};
		}

		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildHostCpuPkgCountMetricResult()
		{
			return (hostSystem, monitoringAttribute) =>
			{
				return new List<IAttributeData>
				{
					new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, string.Empty, hostSystem.NumCpu.ToStringEx())
				};
			};
		}

		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildHostMemorySizeMetricResult()
		{
			return (hostSystem, monitoringAttribute) =>
			{
				return new List<IAttributeData>
				{
					new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, string.Empty, hostSystem.MemorySizeInMB)
				};
			};
		}

		/// <summary>
		/// Reports CpuPctProvisioned rounded to two decimals, as one row with an empty context.
		/// </summary>
		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildCpuPctProvMetricResult(string vSphereVmMetricName, string vSphereHostMetricName)
		{
			return (hostSystem, monitoringAttribute) =>
			{
				var result = new List<IAttributeData>();
				double ratio = CpuPctProvisioned(hostSystem, vSphereVmMetricName, vSphereHostMetricName);
				result.Add(new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, string.Empty, Math.Round(ratio, 2).ToStringEx()));
				return result;
			};
		}

		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildCpuProvOffTarMetricResult(string vSphereVmMetricName, string vSphereHostMetricName, int target)
		{
			return (hostSystem, monitoringAttribute) =>
			{
				var result = new List<IAttributeData>();
				// Measures the distance from the target in either direction, so 125 and 225
				// against 175 both give 50. A host whose core count is missing or zero has a ratio
				// of 0 and therefore reports the full target.
				double absDistToTarget = Math.Abs(CpuPctProvisioned(hostSystem, vSphereVmMetricName, vSphereHostMetricName) - target);
				result.Add(new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, string.Empty, Math.Round(absDistToTarget, 2).ToStringEx()));
				return result;
			};
		}

		/// <summary>
		/// Sums the VM property over powered-on VMs only and divides it by the host property, as a
		/// percentage. Example: powered-on VMs with 4, 4 and 6 vCPUs on a host with 8 cores give 14
		/// / 8 * 100 = 175.
		/// </summary>
		internal static double CpuPctProvisioned(IHostSystem hostSystem, string vSphereVmMetricName, string vSphereHostMetricName)
		{
			double numVCpus = 0;
			foreach (IVirtualMachine vm in hostSystem.VirtualMachines)
			{
				if (vm.PowerState == VirtualMachinePowerState.poweredOn)
				{
					// Missing values count as 0, while a non-integer string makes int.Parse throw.
					numVCpus += int.Parse(VmMetric(vm, vSphereVmMetricName) ?? "0");
				}
			}

			double numCpus = int.Parse(HostMetric(hostSystem, vSphereHostMetricName) ?? "0");
			double result = 0;
			// Zero host cores returns 0 instead of dividing by zero.
			if (numCpus > 0)
			{
				result = numVCpus / numCpus * 100;
			}

			return result;
		}

		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildVmCountMetricResult()
		{
			return (hostSystem, monitoringAttribute) =>
			{
				var result = new List<IAttributeData>();
				// VMs in any power state other than poweredOn are not counted.
				string numVms = hostSystem.VirtualMachines.Count(vm => vm.PowerState == VirtualMachinePowerState.poweredOn).ToStringEx();
				result.Add(new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, string.Empty, numVms));
				return result;
			};
		}

		/// <summary>
		/// Emits one row per VM and per stored sample, with the VM id as context. The sample's own
		/// instance is dropped, so a VM with several instances gives several rows that share one
		/// context.
		/// </summary>
		internal static Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> BuildSimpleVmPerfMetricResult(string vSphereMetricName)
		{
			return (hostSystem, monitoringAttribute) =>
			{
				IList<IAttributeData> result = new List<IAttributeData>();

				foreach (IVirtualMachine vm in hostSystem.VirtualMachines)
				{
					foreach (IPerformanceMetric perfMetric in VmPerfMetrics(vm, vSphereMetricName))
					{
						result.Add(new AttributeData(monitoringAttribute.LogType, monitoringAttribute.Name, vm.Id, perfMetric.Value));
					}
				}

				return result;
			};
		}

		/// <summary>
		/// Returns null when the host has no property of this name, which callers turn into 0, an
		/// empty result or a null value.
		/// </summary>
		internal static string HostMetric(IHostSystem hostSystem, string vSphereMetricName)
		{
			if (!hostSystem.HostMetrics.TryGetMetric(vSphereMetricName, out var metric))
			{
				return null;
			}

			return metric.Value;
		}

		/// <summary>
		/// Returns an empty array instead of null for an absent counter, so callers can enumerate
		/// without checks.
		/// </summary>
		internal static IEnumerable<IPerformanceMetric> HostPerfMetric(IHostSystem hostSystem, string vSphereMetricName)
		{
			if (!hostSystem.HostPerformance.TryGetMetric(vSphereMetricName, out var metric))
			{
				return new IPerformanceMetric[0];
			}

			return metric;
		}

		/// <summary>
		/// VM counterpart of HostMetric: returns null for a missing name.
		/// </summary>
		internal static string VmMetric(IVirtualMachine virtualMachine, string vSphereMetricName)
		{
			if (!virtualMachine.VmMetrics.TryGetMetric(vSphereMetricName, out var metric))
			{
				return null;
			}

			return metric.Value;
		}

		/// <summary>
		/// VM counterpart of HostPerfMetric: returns an empty sequence for a missing counter.
		/// </summary>
		internal static IEnumerable<IPerformanceMetric> VmPerfMetrics(IVirtualMachine virtualMachine, string vSphereMetricName)
		{
			if (!virtualMachine.VmPerformance.TryGetMetric(vSphereMetricName, out var metric))
			{
				return new IPerformanceMetric[0];
			}

			return metric;
		}
	}
}
