namespace Epic.Release.Distributed.SystemInformation
{
    /// <summary>
    /// Operating System Specifications for the client machine.
    /// </summary>
    public class SystemOsSpecifications
    {
        /// <summary>
        /// Gets or sets the OS caption (e.g. "Microsoft Windows 10 Enterprise")" 
        /// </summary>
        public string OsCaption { get; set; }

        /// <summary>
        /// Gets or sets the OS version (e.g. "10.0.18362")" 
        /// </summary>
        public string OsVersion { get; set; }

        /// <summary>
        /// Gets or sets the OS architecture (e.g. "64-bit")" 
        /// </summary>
        public string OsArchitecture { get; set; }
    }
}
