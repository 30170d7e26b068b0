namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Monitoring
{
    using System.Diagnostics;

    /// <summary>
    /// Models a performance counter being used for monitoring. 
    /// </summary>
    internal class PerformanceCounterInfo
    {
        /// <summary>
        /// Stores all of the various operating system settings
        /// </summary>
        public PerformanceCounter PerformanceCounter { get; set; }

        /// <summary>
        /// Uses the same decimal type as the configured intervals.
        /// </summary>
        public decimal Interval { get; set; }

        public bool ComputeDelta { get; set; }

        public bool SendNegativeDeltas { get; set; }

        public int Precision { get; set; }

        /// <summary>
        /// Stores computed delta values. Needs to be initialized by fetching a counter value fetch plus the delta computation normally performed on the next counter fetch.
        /// </summary>
        public double? RecentValue { get; set; }

        public string LogTypeName { get; set; }

        public string ResourceTypeName { get; set; }

        public string AttributeName { get; set; }

        public double ThresholdValue { get; set; }

        public string ThresholdOperator { get; set; }

        public string ThresholdInstance { get; set; }

        public double ConversionFactor { get; set; }
    }
}
