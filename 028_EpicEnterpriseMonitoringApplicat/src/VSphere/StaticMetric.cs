namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	/// <summary>
	/// Represents a metric captured at a certain moment in time.
	/// </summary>
	class StaticMetric : IStaticMetric
	{
		/// <summary>
		/// Value is null when the property had none.
		/// </summary>
		public StaticMetric(string value)
		{
			Value = value;
		}

		public string Value { get; }
	}
}
