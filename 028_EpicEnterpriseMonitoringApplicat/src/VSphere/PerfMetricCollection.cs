using System;
using System.Collections.Generic;
using Epic.EnterpriseMonitoring.ApplicationData;
using Vim25Api;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	/// <summary>
	/// Represents a collection of performance metrics collected over a period of time.
	/// </summary>
	class PerfMetricCollection : IPerfMetricCollection
	{
		private const string CpuCounterGroup = "cpu";
		private const string MemoryCounterGroup = "mem";
		private const string MemoryMetricInstance = "total"; // Required formatting for memory perf to match the WinSnmp style setup.
		private const string DiskCounterGroup = "disk";
		/// <summary>
		/// Sentinel the host sends for a counter with no data.
		/// </summary>
		private const long NoValue = -1;
		private const string PercentCounterUnit = "percent";

		public PerfMetricCollection()
		{
			Results = new Dictionary<string, IList<IPerformanceMetric>>();
		}

		public IDictionary<string, IList<IPerformanceMetric>> Results { get; }

		/// <summary>
		/// Series whose counter id has no known info are skipped silently.
		/// </summary>
		public void AddPerfMetrics(IPerformanceCountersInfo perfCountersInfoById, IReadOnlyCollection<PerfMetricSeriesCSV> perfMetricsValues)
		{
			foreach (PerfMetricSeriesCSV csv in perfMetricsValues)
			{
				if (perfCountersInfoById.TryGetInfo(csv.id.counterId, out var counterInfo))
				{
					AddPerfMetric(csv, counterInfo);
				}
			}
		}

		/// <summary>
		/// When the name is absent, metrics is null and the result is false.
		/// </summary>
		public bool TryGetMetric(string name, out IEnumerable<IPerformanceMetric> metrics)
		{
			bool foundMetric = Results.TryGetValue(name, out var metricList);

			metrics = metricList;

			return foundMetric;
		}

		private void AddPerfMetric(PerfMetricSeriesCSV csv, IPerfCounterInfo counterInfo)
		{
			string groupName = counterInfo.GroupName;

			// CPU group instances contain the physical cpu id's, which are appended as instances.
			// This means that the last instance is the actual value, while the rest are physical cpu id's.
			// We use summations instead of averages for our CPU stats.
			// Skip the physical ID counters, because they are useless when we are using summations
			if (groupName.Equals(CpuCounterGroup)
				&& !string.IsNullOrEmpty(csv.id.instance))
			{
				return;
			}

			// Figure out our instance
			string instance = Instance(groupName, csv.id.instance);

			// Figure out our instance value
			string instanceValue = InstanceValue(csv.value, counterInfo.Unit);

			// Name collection
			string counterName = counterInfo.FullName;

			// The list is created on first sight of a counter name, and later series with the same
			// name append in arrival order.
			if (!Results.TryGetValue(counterName, out var valuesCollection))
			{
				Results[counterName] = new List<IPerformanceMetric>();
			}

			Results[counterName].Add(new PerformanceMetric(instance, instanceValue));
		}

		/// <summary>
		/// Any group other than cpu, mem or disk throws, aborting the remaining series while
		/// keeping those already added.
		/// </summary>
		private string Instance(string counterGroup, string givenInstance)
		{
			switch (counterGroup)
			{
				case CpuCounterGroup:
					return string.Empty;

				case MemoryCounterGroup:
					return MemoryMetricInstance;

				case DiskCounterGroup:
					return givenInstance;

				default:
					throw new Exception("Unexpected performance counter group: " + counterGroup);
			}
		}

		private string InstanceValue(string stringValue, string unit)
		{
			// Non-numeric text throws a FormatException.
			long value = Convert.ToInt64(stringValue);

			// If the ESXi doesn't return data, such as the syncTime counter, we handle it here as null
			if (value == NoValue)
			{
				return null;
			}

			// If it is a percentage, count it instead as a 100s of one percent
			if (unit.Equals(PercentCounterUnit))
			{
				// For example, a raw 1234 becomes 12.34.
				return (value / 100.0).ToStringEx() ?? "";
			}

			return value.ToStringEx();
		}
	}
}
