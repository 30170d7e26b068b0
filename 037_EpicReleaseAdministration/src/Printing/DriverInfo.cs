namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// A common data structure for all relevant print driver information coming from Windows
    /// </summary>
    public class DriverInfo
    {
        /// <summary>
        /// The driver version.
        /// </summary>
        public uint Version { get; set; }

        /// <summary>
        /// The driver name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The target environment.
        /// </summary>
        public string Environment { get; set; }

        /// <summary>
        /// The file path to the installed driver.
        /// </summary>
        public string DriverPath { get; set; }

        /// <summary>
        /// The file path to the data files.
        /// </summary>
        public string DataFile { get; set; }

        /// <summary>
        /// The file path to the configuration files.
        /// </summary>
        public string ConfigFile { get; set; }
    }
}
