using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// Interface for printer driver settings data
    /// </summary>
    public interface IPrinterDriverSettingsData
    {
        /// <summary>
        /// Gets the id of the driver settings
        /// </summary>
        int SettingsId { get; }

        /// <summary>
        /// Gets the type of data
        /// </summary>
        PrinterDriverSettingsDataType? DataType { get; }

        /// <summary>
        /// Gets the hash of the driver settings
        /// </summary>
        byte[] DataHash { get; }

        /// <summary>
        /// Gets whether the hash matches
        /// </summary>
        bool HashMatches { get; }

        /// <summary>
        /// Gets the file location
        /// </summary>
        string FileLocation { get; }
    }
}
