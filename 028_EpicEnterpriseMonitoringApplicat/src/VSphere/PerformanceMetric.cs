namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	/// <summary>
	/// Represents a metric captured over a certain interval.
	/// </summary>
	class PerformanceMetric : IPerformanceMetric
	{
		/// <summary>
		/// Value is null when the host reported no data.
		/// </summary>
		public PerformanceMetric(string instance, string value)
		{
			Instance = instance;
			Value = value;
		}
		public string Instance { get; }
		public string Value { get; }
	}
}
