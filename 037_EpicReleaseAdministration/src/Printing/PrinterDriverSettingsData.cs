using System;

namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// DTO for driver settings data.
    /// </summary>
    [Serializable]
    public class PrinterDriverSettingsData : IPrinterDriverSettingsData
    {
        /// <summary>
        /// Gets or sets the settings identifier.
        /// </summary>
        /// <value>
        /// The settings identifier.
        /// </value>
        public int SettingsId { get; set; }

        /// <summary>
        /// Gets or sets the type of the settings data.
        /// </summary>
        /// <value>
        /// The type of the settings data.
        /// </value>
        public PrinterDriverSettingsDataType? DataType { get; set; }

        /// <summary>
        /// Gets or sets the settings data hash value.
        /// </summary>
        /// <value>
        /// The settings data hash value.
        /// </value>
        public byte[] DataHash { get; set; }

        /// <summary>
        /// Whether the the computed data hash values equal to the one in the database
        /// </summary>
        public bool HashMatches { get; set; }

        /// <summary>
        /// Gets or sets the settings data file location.
        /// </summary>
        /// <value>
        /// The settings data file location.
        /// </value>
        public string FileLocation { get; set; }
    }
}
