using System.Collections.Generic;
using System.Printing;
using System.Threading.Tasks;
using Epic.Release.Threading.Processes;

namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// Handles printing functionality
    /// </summary>
    public interface IPrintProxy
    {
        /// <summary>
        ///  Gets all available drivers
        /// </summary>
        /// <param name="server">Print server</param>
        /// <param name="environment">Print environments</param>
        /// <returns></returns>
        IReadOnlyList<DriverInfo> GetDrivers(string server, string environment);

        /// <summary>
        /// Get list of ports avaible on the machine
        /// </summary>
        /// <returns></returns>
        IReadOnlyList<PortInfo> GetPorts();

        /// <summary>
        /// Add a TCP/IP Port
        /// </summary>
        /// <param name="hostAddress">hostAddress</param>
        /// <param name="protocol">protocol</param>
        /// <param name="portNumber">portNumber</param>
        /// <param name="lprQueue">lprQueue</param>
        /// <param name="snmpEnabled">snmpEnabled</param>
        /// <param name="snmpCommunity">snmpCommunity</param>
        /// <param name="snmpDevIndex">snmpDevIndex</param>
        void AddPrinterPort(string hostAddress, uint protocol, int portNumber, string lprQueue, bool snmpEnabled, string snmpCommunity, uint snmpDevIndex);

        /// <summary>
        /// Creates a print server
        /// </summary>
        /// <returns>print server</returns>
        IPrintServer CreatePrintServer();

        /// <summary>
        /// Try to add a printer
        /// </summary>
        /// <param name="printer">printer to add</param>
        /// <param name="ps">print server</param>
        /// <param name="overwrite">whether or not to overwrite any existing printers that have the same name</param>
        /// <returns>bool</returns>
        bool TryAddPrinter(Printer printer, IPrintServer ps, bool overwrite);

        /// <summary>
        /// Attempts to setup the printer spooler
        /// </summary>
        /// <param name="printerName">printer name</param>
        /// <param name="registryAttributeValue">registry attribute</param>
        /// <returns></returns>
        bool TrySetupPrinterSpooler(string printerName, string registryAttributeValue);

        /// <summary>
        /// Sets the default tray for a printer using the printer ID
        /// </summary>
        /// <param name="printer">Printer on which to set the default tray</param>
        void SetDefaultTrayById(Printer printer);

        /// <summary>
        /// Attempts to apply the driver settings in the settings file to a printer with the
        /// given name
        /// </summary>
        /// <param name="printerName">The name of the printer</param>
        /// <param name="settingsFilePath">The path to the file of driver settings</param>
        /// <param name="processRunner">The process runner to use to run the driver setting script</param>
        /// <returns>A task indicating if the driver settings were successfully applied</returns>
        Task<bool> TryApplyPrinterDriverSettingsAsync(
            string printerName, 
            string settingsFilePath,
            IProcessRunner processRunner);
    }
}
