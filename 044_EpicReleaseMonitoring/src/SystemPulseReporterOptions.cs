namespace Epic.Release.Monitoring
{
    /// <summary>
    /// A class for configuring options for an <see cref="ISystemPulseReporter"/>.
    /// </summary>
    public class SystemPulseReporterOptions
    {
        /// <summary>
        /// Gets or sets a value indicating whether WDP tracing is enabled.
        /// Defaults to true.
        /// </summary>
        public bool EnableWdpTracing { get; set; } = true;
    }
}
