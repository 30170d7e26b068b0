/*
 * Keeps point-in-time property values keyed by property name, storing each as text, and looks them
 * up by that name.
 */
using System;
using System.Collections.Generic;
using Epic.EnterpriseMonitoring.ApplicationData;
using Vim25Api;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	/// <summary>
	/// Represents a collection of metrics collected at a certain point in time.
	/// </summary>
	class StaticMetricCollection : IStaticMetricCollection
	{
		public StaticMetricCollection()
		{
			this.Results = new Dictionary<string, IStaticMetric>();
		}

		public IDictionary<string, IStaticMetric> Results { get; }

		public void AddMetric(DynamicProperty dynamicProperty)
		{
			// Each name can be added only once; a repeated name throws instead of overwriting the
			// earlier value.
			if ( this.Results.ContainsKey(dynamicProperty.name) )
			{
				throw new Exception($"Metric {dynamicProperty.name} has already been collected.");
			}

			// A null val is still stored, as a StaticMetric whose Value is null.
			this.Results.Add(dynamicProperty.name, new StaticMetric(dynamicProperty.val?.ToStringEx()));
		}

		public bool TryGetMetric(string name, out IStaticMetric metric)
		{
			return this.Results.TryGetValue(name, out metric);
		}
	}
}
