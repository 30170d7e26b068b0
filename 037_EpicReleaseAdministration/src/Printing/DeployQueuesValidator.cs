using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.Security;

namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// Validates printers for deployment.
    /// </summary>
    public class DeployQueuesValidator : AutomationObservableBase, IPrinterValidator
    {
        private readonly IPrintProxy _windowsPrintProxy;
        private readonly IHashAlgorithm _hashAlgorithm;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="windowsPrintProxy">The windows print proxy.</param>
        /// <param name="hashAlgorithm">The hash algorithm.</param>
        public DeployQueuesValidator(IPrintProxy windowsPrintProxy, IHashAlgorithm hashAlgorithm)
        {
            _windowsPrintProxy = windowsPrintProxy ?? throw new ArgumentNullException(nameof(windowsPrintProxy));
            _hashAlgorithm = hashAlgorithm ?? throw new ArgumentNullException(nameof(hashAlgorithm));
        }

        /// <summary>
        /// Validates the driver settings files found in the database.
        /// </summary>
        /// <param name="driverSettingsForDriver">A dictionary of driver settings key-value pairs, which is the driver name as a key and its corresponding driver settings data as a value object.</param>
        /// <returns>A dictionary of driver settings and their hash status.</returns>
        public IReadOnlyDictionary<string, bool> ValidateDriverSettingsFiles(IReadOnlyDictionary<string, IPrinterDriverSettingsData> driverSettingsForDriver)
        {
            // Case-insensitive keys, so a driver name looked up with different casing still finds
            // its result.
            Dictionary<string, bool> driverSettingsWithDataHashResult = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

            foreach (string driverName in driverSettingsForDriver.Keys)
            {
                IPrinterDriverSettingsData driverSettings = driverSettingsForDriver[driverName];
                // Start every driver at false so that a missing location, a hash mismatch or an
                // exception leaves a failed entry rather than no entry.
                driverSettingsWithDataHashResult[driverName] = false; //default to fail

                if (string.IsNullOrWhiteSpace(driverSettings.FileLocation))
                {
                    OnError(Knowledgebase.GetDeploymentFailureError($"Could not retrieve driver settings for {driverName}.", this));
                    continue;
                }

                try
                {
                    using (FileStream driverDataFileStream = File.OpenRead(driverSettings.FileLocation))
                    {
                        byte[] computedDriverSettingsHash = _hashAlgorithm.ComputeHash(driverDataFileStream);
                        // Both hashes go through the same hex conversion, so the comparison works
                        // on strings formatted alike.
                        if (Transform.ConvertBytesToHex(computedDriverSettingsHash) == Transform.ConvertBytesToHex(driverSettings.DataHash))
                        {
                            driverSettingsWithDataHashResult[driverName] = true;
                            continue;
                        }

                        OnError(Knowledgebase.GetDeploymentFailureError($"Driver settings for {driverName} do not match hash.", this));
                    }
                }
                catch (Exception e)
                {
                    // Any failure to open or hash the file, such as a missing path or denied
                    // access, is reported and the driver stays marked as failed.
                    OnError(Knowledgebase.GetDeploymentFailureError($"Failed to verify hash of driver settings for {driverName}. {e.Message}", this));
                }
            }

            return driverSettingsWithDataHashResult;
        }

        /// <summary>
        /// Validates printers with different status from DB and server.
        /// </summary>
        /// <param name="printers">The printers to deploy.</param>
        /// <param name="driverSettingsForDriver">Driver settings keyed by driver name.</param>
        /// <returns></returns>
        public PrinterValidationResult ValidatePrinters(IReadOnlyList<Printer> printers, IReadOnlyDictionary<string, IPrinterDriverSettingsData> driverSettingsForDriver)
        {
            // Duplicates collapse here under Printer.Equals. Port number and port name are not
            // part of equality, so two printers differing only in those count as one, and the
            // first is kept.
            HashSet<Printer> printersToDeploy = new HashSet<Printer>(printers);
            Dictionary<string, string> failurePrintersWithReason = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, int> printerPortsToAdd = null;

            // Check driver settings with data hash and remove ones that will fail.
            CheckDriverSettingsFiles(printersToDeploy, failurePrintersWithReason, driverSettingsForDriver);

            // The order matters. Each check sees only the printers left by the one before, so port
            // conflicts are judged among survivors only. If the driver list cannot be read, the &&
            // skips the port check, PortsToAdd stays null and Success is false.
            bool isValidPrinters = CheckPrinterDrivers(printersToDeploy, failurePrintersWithReason) && CheckPrinterPorts(printersToDeploy, failurePrintersWithReason, out printerPortsToAdd);

            return new PrinterValidationResult
            {
                Success = isValidPrinters,
                PrintersToDeploy = printersToDeploy,
                PortsToAdd = printerPortsToAdd,
                FailurePrintersWithReason = failurePrintersWithReason
            };
        }

        /// <summary>
        /// Check driver settings with data hash and remove the printers whose driver settings cannot be applied.
        /// </summary>
        /// <param name="printersToDeploy"></param>
        /// <param name="failurePrintersWithReason"></param>
        /// <param name="driverSettingsForDriver"></param>
        [SuppressMessage("Minor Code Smell", "S107:Constructors should not have too many parameters", Justification = "Needs 4 lists to make decision about whether installation of a driver settings can proceed")]
        internal void CheckDriverSettingsFiles(HashSet<Printer> printersToDeploy, Dictionary<string, string> failurePrintersWithReason, IReadOnlyDictionary<string, IPrinterDriverSettingsData> driverSettingsForDriver)
        {
            // The offending printers are gathered into a separate set first. Removing them from
            // printersToDeploy while enumerating it would throw.
            IEnumerable<Printer> printersWithInvalidDriverSettings = GetPrintersWithInvalidSettings(printersToDeploy, driverSettingsForDriver);

            // Add these printers with invalid driver settings to the toBeRemoved
            foreach (Printer printer in printersWithInvalidDriverSettings)
            {
                // Reasons are keyed by printer path, ignoring case. A later check that rejects the
                // same path replaces this reason.
                failurePrintersWithReason[printer.PrinterPath] = $"Printer driver settings for \"{printer.PrinterPath}\" with driver \"{printer.PrinterDriverName}\" cannot be applied.";

                printersToDeploy.Remove(printer);
            }
        }

        /// <summary>
        /// Gets the printers with invalid driver settings.
        /// </summary>
        /// <param name="printersToDeploy">The printers to deploy.</param>
        /// <param name="driverSettingsForDriver">A dictionary of driver settings key-value pairs, which is the driver name as a key and its corresponding driver settings data as a value object.</param>
        /// <returns>A list of printers with invalid driver settings.</returns>
        internal IEnumerable<Printer> GetPrintersWithInvalidSettings(HashSet<Printer> printersToDeploy, IReadOnlyDictionary<string, IPrinterDriverSettingsData> driverSettingsForDriver)
        {
            HashSet<Printer> printerCollectionWithFailure = new HashSet<Printer>();

            foreach (Printer printer in printersToDeploy)
            {
                // A printer whose driver has no settings entry passes. Only a known entry whose
                // hash did not match rejects it.
                if (driverSettingsForDriver.TryGetValue(printer.PrinterDriverName, out IPrinterDriverSettingsData driverSettings) && !driverSettings.HashMatches)
                {
                    printerCollectionWithFailure.Add(printer);
                }
            }

            return printerCollectionWithFailure;
        }

        /// <summary>
        /// Check printer drivers.
        /// </summary>
        /// <param name="printersToDeploy"></param>
        /// <param name="failurePrintersWithReason"></param>
        internal bool CheckPrinterDrivers(HashSet<Printer> printersToDeploy, Dictionary<string, string> failurePrintersWithReason)
        {
            OnDebug("Getting all printer drivers from the server");

            // Get all the driver names installed on the server
            if (!TryGetPrinterDriverNames(out HashSet<string> printerDriverNames))
            {
                // When the server's drivers cannot be read, no printer is removed here, and the
                // caller treats the whole validation as failed.
                return false;
            }

            IEnumerable<Printer> printersMissingDriver = GetPrintersWithInvalidDriver(printersToDeploy, printerDriverNames);

            // Add these printers that are missing drivers to the toBeRemoved
            foreach (Printer printer in printersMissingDriver)
            {
                failurePrintersWithReason[printer.PrinterPath] = $"Printer driver \"{printer.PrinterDriverName}\" has not been installed on the server.";

                printersToDeploy.Remove(printer);
            }

            return true;
        }

        /// <summary>
        /// Gets all the driver names installed on the server.
        /// </summary>
        /// <param name="driverNames">The driver names installed on the server.</param>
        /// <returns></returns>
        internal bool TryGetPrinterDriverNames(out HashSet<string> driverNames)
        {
            // Driver names are matched without regard to case.
            driverNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            try
            {
                IReadOnlyList<DriverInfo> driversFromServer = _windowsPrintProxy.GetDrivers(null, null);

                foreach (DriverInfo driver in driversFromServer)
                {
                    driverNames.Add(driver.Name);
                }

                return true;
            }
            catch (Exception e)
            {
                OnError(Knowledgebase.GetPrinterDriverFailureError($"An error occurred when getting printer drivers. {e.Message}", this));
                OnDebug(e);
                return false;
            }
        }

        /// <summary>
        /// Gets a list of printers that have invalid drivers, which not exist in the list driver names from the server.
        /// </summary>
        /// <param name="printersToDeploy">The printers to deploy.</param>
        /// <param name="printerDriverNames">The printer driver names.</param>
        /// <returns></returns>
        internal IEnumerable<Printer> GetPrintersWithInvalidDriver(IEnumerable<Printer> printersToDeploy, ICollection<string> printerDriverNames)
        {
            HashSet<Printer> printerCollectionWithInvalidDriver = new HashSet<Printer>();

            foreach (Printer printer in printersToDeploy)
            {
                if (!printerDriverNames.Contains(printer.PrinterDriverName))
                {
                    printerCollectionWithInvalidDriver.Add(printer);
                }
            }

            return printerCollectionWithInvalidDriver;
        }

        /// <summary>
        /// Check printer ports.
        /// </summary>
        /// <param name="printersToDeploy"></param>
        /// <param name="failurePrintersWithReason"></param>
        /// <param name="printerPortsToAdd"></param>
        /// <returns></returns>
        [SuppressMessage("Minor Code Smell", "S107:Constructors should not have too many parameters", Justification = "Needs 4 lists to make decision about whether installation of a driver settings can proceed")]
        internal bool CheckPrinterPorts(HashSet<Printer> printersToDeploy, Dictionary<string, string> failurePrintersWithReason, out Dictionary<string, int> printerPortsToAdd)
        {
            // Get all port names and port numbers
            if (!TryGetPrinterPorts(out Dictionary<string, int> addressAndPortNumber))
            {
                printerPortsToAdd = null;
                return false;
            }

            // The result is a separate dictionary, so removing from printersToDeploy in the loop
            // below does not disturb its enumeration.
            Dictionary<Printer, string> printersWithInvalidPorts = GetPrintersWithInvalidPort(printersToDeploy, addressAndPortNumber);

            // Add these printers that are having issues regarding port to the toBeRemoved,
            foreach (Printer printer in printersWithInvalidPorts.Keys)
            {
                failurePrintersWithReason[printer.PrinterPath] = printersWithInvalidPorts[printer];

                printersToDeploy.Remove(printer);
            }

            // Get the list of ports to add based on ones already installed on the server.
            printerPortsToAdd = GetPrinterPortsToAdd(printersToDeploy, addressAndPortNumber);

            return true;
        }

        /// <summary>
        /// Gets all the printer port addresses and port numbers installed on the server.
        /// </summary>
        /// <param name="hostnamesToPorts">The port address and port number.</param>
        /// <returns></returns>
        internal bool TryGetPrinterPorts(out Dictionary<string, int> hostnamesToPorts)
        {
            hostnamesToPorts = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            try
            {
                IReadOnlyList<PortInfo> portsFromServer = _windowsPrintProxy.GetPorts();

                foreach (PortInfo port in portsFromServer)
                {
                    // Keyed by the port's host. If the server has several ports with the same
                    // host, the last one read supplies the number.
                    hostnamesToPorts[port.Host] = port.TcpPort;
                }

                return true;
            }
            catch (Exception e)
            {
                OnError(Knowledgebase.GetPrinterPortFailureError($"An error occurred when getting printer ports. {e.Message}", this));
                OnDebug(e);
                return false;
            }
        }

        /// <summary>
        /// Gets a list of printers that have invalid ports.
        /// </summary>
        /// <param name="printersToDeploy">The printers to deploy.</param>
        /// <param name="portAddressAndNumberFromServer">The port address and number from the server.</param>
        /// <returns>A dictionary containing printers that need to be removed due to printer port issues based on what is on the server.</returns>
        [SuppressMessage("Minor Code Smell", "S3220:Method calls should not resolve ambiguously to overloads with \"params\"", Justification = "Using join for debug purposes")]
        internal Dictionary<Printer, string> GetPrintersWithInvalidPort(IEnumerable<Printer> printersToDeploy, IReadOnlyDictionary<string, int> portAddressAndNumberFromServer)
        {
            Dictionary<Printer, string> printersWithInvalidPorts = new Dictionary<Printer, string>();

            // key is port address, value is list of printers using the port address
            Dictionary<string, List<Printer>> portAddressPrintersGroup = new Dictionary<string, List<Printer>>(StringComparer.OrdinalIgnoreCase);
            foreach (Printer printer in printersToDeploy)
            {
                string printerPortAddress = printer.HostAddress;

                // It's only a problem when the port number is not matched if the port with the same address exists.
                if (portAddressAndNumberFromServer.ContainsKey(printerPortAddress) && printer.PortNumber != portAddressAndNumberFromServer[printerPortAddress])
                {
                    printersWithInvalidPorts[printer] = $"Printer port number {printer.PortNumber} is different from the port number {portAddressAndNumberFromServer[printerPortAddress]} on the server";
                }

                // Add printers with the same port address together to be used in checking if they have the same port number
                if (portAddressPrintersGroup.ContainsKey(printerPortAddress))
                {
                    portAddressPrintersGroup[printerPortAddress].Add(printer);
                }
                else
                {
                    portAddressPrintersGroup[printerPortAddress] = new List<Printer> { printer };
                }
            }

            // Loop through printers sharing the same port from all printers. Make sure they all have the same port number
            foreach (string printerPortAddress in portAddressPrintersGroup.Keys)
            {
                List<Printer> printerWithSamePortAddress = portAddressPrintersGroup[printerPortAddress];
                // Each printer is compared with the first in its group. For example, with 9100,
                // 9100 and 515 at one address, the third differs, so all three are rejected.
                for (int i = 1; i < printerWithSamePortAddress.Count; i++)
                {
                    if (printerWithSamePortAddress[i].PortNumber != printerWithSamePortAddress[0].PortNumber)
                    {
                        foreach (Printer printerWithPortIssue in printerWithSamePortAddress)
                        {
                            // This reason replaces any server-mismatch reason set above for the
                            // same printer. string.Join lists printer paths through
                            // Printer.ToString.
                            printersWithInvalidPorts[printerWithPortIssue] = $"Printers sharing the same printer port must have matching port numbers. These printers on port {printerPortAddress} have different port numbers: {string.Join(",", printerWithSamePortAddress)}";
                        }

                        // Every printer in the group is already marked, so further comparisons
                        // would add nothing.
                        break;
                    }
                }
            }

            return printersWithInvalidPorts;
        }

        /// <summary>
        /// Gets the printer ports that need to be added.
        /// </summary>
        /// <param name="printersToDeploy">The printers to deploy.</param>
        /// <param name="portAddressAndNumber">List of ports and port numbers in the server.</param>
        /// <returns>A dictionary containing the printer port addresses with its corresponding port numbers to add.</returns>
        internal Dictionary<string, int> GetPrinterPortsToAdd(IEnumerable<Printer> printersToDeploy, IReadOnlyDictionary<string, int> portAddressAndNumber)
        {
            // Dictionary has distinct port addresses and not contains port addresses already installed on the server.
            Dictionary<string, int> printerPortsToAdd = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

            foreach (Printer printer in printersToDeploy)
            {
                // Only addresses the server lacks are added, once each. The first printer's number
                // is used, and the group check guarantees the others at that address match it.
                if (!portAddressAndNumber.ContainsKey(printer.HostAddress) && !printerPortsToAdd.ContainsKey(printer.HostAddress))
                {
                    // This is the first use of port address and add the port address.
                    printerPortsToAdd[printer.HostAddress] = printer.PortNumber;
                }
            }

            return printerPortsToAdd;
        }
    }
}
