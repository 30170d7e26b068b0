using System.Collections.Concurrent;
using System.Collections.Generic;

using Vim25Api;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	#region Performance Counters
	/// <summary>
	/// The basic representation of a counter the monitor is interested in, by Id, name, and metric type.
	/// </summary>
	internal interface IPerfCounterInfo
	{
		/// <summary>
		/// Counter ids come from the vSphere server. Lookups go from names to ids per connection.
		/// </summary>
		int CounterId { get; }
		string FullName { get; }
		string GroupName { get; }
		PerfStatsType StatisticType { get; }
		string Unit { get; }
	}

	internal interface IPerformanceCountersInfo
	{
		/// <summary>
		/// Returns false for an id that is not among the counters looked up.
		/// </summary>
		bool TryGetInfo( int id, out IPerfCounterInfo perfCounterInfo );
		IEnumerable<int> CounterIds { get; }
	}
	#endregion

	#region Metrics

	/// <summary>
	/// Provides for storage of perf metric collections over multiple objects.
	/// </summary>
	internal interface IPerfMetricCollection
	{
		void AddPerfMetrics( IPerformanceCountersInfo perfCountersInfoById, IReadOnlyCollection<PerfMetricSeriesCSV> perfMetricsValues );
		/// <summary>
		/// One metric name can map to several instances, such as per CPU or per disk. That is why a
		/// sequence is returned, with Instance telling the entries apart.
		/// </summary>
		bool TryGetMetric( string name, out IEnumerable<IPerformanceMetric> metrics );
	}

	/// <summary>
	/// A low level metric instance construct matching against the CounterInfo.
	/// </summary>
	internal interface IPerformanceMetric
	{
		string Instance { get; }
		string Value { get; }
	}

	/// <summary>
	/// Simple representation of a metric and/or attribute with an associated monitor argument.
	/// </summary>
	internal interface IStaticMetric
	{
		string Value { get; }
	}

	/// <summary>
	/// Provides for storage of metrics over multiple objects.
	/// </summary>
	internal interface IStaticMetricCollection
	{
		void AddMetric( DynamicProperty dynamicProperty );
		/// <summary>
		/// Returns false when the named property was never added.
		/// </summary>
		bool TryGetMetric( string name, out IStaticMetric metric );
	}
	#endregion
}
