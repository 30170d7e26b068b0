namespace Epic.Release.Distributed.SystemInformation
{
    /// <summary>
    /// Processor Specifications for the client machine.
    /// </summary>
    public class SystemProcessorSpecifications
    {
        /// <summary>
        /// Gets or sets the CPU name (e.g. "11th Gen Intel(R) Core(TM) i7-11700K @ 3.60GHz")" 
        /// </summary>
        public string CpuName { get; set; }

        /// <summary>
        /// Gets or sets the maximum speed (in Mhz) of the system processor  (e.g. "3600")
        /// </summary>
        public int? CpuClockSpeed { get; set; }

        /// <summary>
        /// Gets or sets the number of processor cores that are actually enabled  (e.g. "2" in an Intel Core i5 processor)
        /// </summary>
        public int? CpuCores { get; set; }

        /// <summary>
        /// Gets or sets the number of logical processors (from NumberOfLogicalProcessors in the Win32_Processor class)
        /// </summary>
        public int? CpuLogicalProcessors { get; set; }
    }
}
