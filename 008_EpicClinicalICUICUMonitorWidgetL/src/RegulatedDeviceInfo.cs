namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Container for regulated device information.
    /// </summary>
    public class RegulatedDeviceInfo
    {
        /// <summary>
        /// Gets or sets the product name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the product version number.
        /// </summary>
        public string VersionNumber { get; set; }

        /// <summary>
        /// Gets or sets the unique device identifier.
        /// </summary>
        public string UniqueDeviceIdentifier { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public RegulatedDeviceInfo()
        {
            // Intentionally left blank.
        }

        /// <summary>
        /// Parameterized constructor.
        /// </summary>
        /// <param name="name">The product name.</param>
        /// <param name="version">The version number.</param>
        /// <param name="UDI">The unique device identifier.</param>
        public RegulatedDeviceInfo(string name, string version, string UDI)
        {
            // The values are stored as given, with no checks; null is allowed.
            Name = name;
            VersionNumber = version;
            UniqueDeviceIdentifier = UDI;
        }
    }
}
