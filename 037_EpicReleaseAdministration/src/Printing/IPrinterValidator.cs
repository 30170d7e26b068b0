using System.Collections.Generic;

namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// Provides methods to validate printers
    /// </summary>
    public interface IPrinterValidator
    {
        /// <summary>
        /// Validates that all the provided printers exist and have the correct ports with LPR queues
        /// </summary>
        /// <param name="printers">printer whose existence and ports to validate</param>
        /// <param name="driverSettingsForDriver">
        /// metadata about data related to the specified driver
        /// </param>
        /// <returns>result of printer validation</returns>
        PrinterValidationResult ValidatePrinters(
            IReadOnlyList<Printer> printers, 
            IReadOnlyDictionary<string, IPrinterDriverSettingsData> driverSettingsForDriver);

        /// <summary>
        /// Validates a set of settings driver files
        /// </summary>
        /// <param name="driverSettingsForDriver">A dictionary of driver to the data
        /// about the settings file for the driver</param>
        /// <returns>A set of results based on validation of the driver files. A dictionary of
        /// the driver to a bool representing "is valid" as a bool of true.</returns>
        IReadOnlyDictionary<string, bool> ValidateDriverSettingsFiles(
            IReadOnlyDictionary<string, IPrinterDriverSettingsData> driverSettingsForDriver);
    }
}
