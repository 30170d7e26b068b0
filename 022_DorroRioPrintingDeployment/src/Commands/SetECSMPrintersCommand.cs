/*
 * Implements a PowerShell cmdlet that creates or updates Windows print queues from Printer objects
 * and reports the outcome for each queue. BeginProcessing decides once whether default trays can
 * be set. Each ProcessRecord splits the input into new and existing queues by WMI lookup and
 * creates the new ones through Set-WmiInstance, optionally in parallel batches. It then runs each
 * created queue, plus existing ones when Overwrite is set, through three steps: WMI properties,
 * the spooler registry Attributes value, and the default tray. Outcomes are keyed by PrinterPath
 * and written as one ProcessRecordResult per record.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Management;
using System.Management.Automation;
using System.Threading.Tasks;
using Epic.Release.Administration.Printing;
using Epic.Release.Automation;
using Epic.Release.Data;
using Microsoft.Win32;
using static System.StringComparer;

namespace DorroRio.Printing.Deployment.Commands
{
    [Cmdlet(VerbsCommon.Set, "ECSMPrinters", RemotingCapability = RemotingCapability.PowerShell)]
    public class SetECSMPrintersCommand : Cmdlet, IModuleAssemblyInitializer
    {
        public const string Cmdlet = "Set-ECSMPrinters";
        const string CmdletAlias = "seprinter";
        const string CmdletNoun = "ECSMPrinters";

        /// <summary>
        /// Set by BeginProcessing and read for every printer in TrySetDefaultTrayIfSupported; when
        /// false, the tray step is passed over as a success.
        /// </summary>
        bool _defaultTraySupported;
        /// <summary>
        /// Batch size for concurrent adds: 12 new printers are created as batches of 5, 5 and 2,
        /// and each batch finishes before the next starts.
        /// </summary>
        const int ConcurrentCount = 5;

        /// <summary>
        /// Inputs that are equal under Printer.Equals collapse into one entry in SeparatePrinters.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [PrinterTransformation]
        public Printer[] Printer { get; set; }

        /// <summary>
        /// When absent, queues that already exist are reported as skipped and left untouched; when
        /// present, they go through the same update steps as new queues.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter Overwrite { get; set; }

        /// <summary>
        /// Affects only the creation of new queues; the update loop always handles one printer at a
        /// time.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter Concurrent { get; set; }

        protected override void BeginProcessing()
        {
            _defaultTraySupported = IsDefaultTraySupported();
        }

        /// <summary>
        /// Reads the Caption of the singleton Win32_OperatingSystem instance. A caption containing
        /// "2008 R2", an empty caption, or any exception turns tray setting off. The warning
        /// appears only when some printer actually asks for a tray.
        /// </summary>
        bool IsDefaultTraySupported()
        {
            try
            {
                ManagementObject osInformation = new ManagementObject("Win32_OperatingSystem=@");
                string os = osInformation.GetPropertyValue("Caption").ToString();

                if (string.IsNullOrEmpty(os))
                {
                    WriteDebug("Unable to determine operating system version. Caption property was empty. Action to set default trays will be skipped.");
                    return false;
                }

                if (os.IndexOf("2008 R2", StringComparison.OrdinalIgnoreCase) > -1)
                {
                    if (Printer.Any(p => p.DefaultTray.HasValue))
                    {
                        WriteWarning("Setting default trays is not supported in Windows Server 2008 R2. Action to set default trays will be skipped.");
                    }

                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                WriteDebug("Unable to determine operating system version. Action to set default trays will be skipped. Message: " + ex.Message);
                return false;
            }
        }

        protected sealed override void ProcessRecord()
        {
            // Shared by the add phase and the update loop; a later failure for the same path
            // replaces an earlier reason.
            Dictionary<string, string> failurePrintersWithReason = new Dictionary<string, string>();

            var separatedPrintersTuple = SeparatePrinters();
            var printersToAdd = separatedPrintersTuple.Item1;
            var pritnersToUpdate = separatedPrintersTuple.Item2;

            // Only printers whose Set-WmiInstance call reported no errors come back here; failed
            // adds are already recorded and are not passed to the update steps.
            var addedPrinters = new List<Printer>(AddNewPrinters(printersToAdd, failurePrintersWithReason));

            List<string> skippedPrinters = new List<string>();
            List<Printer> printersToBeModified = new List<Printer>(addedPrinters);

            if (Overwrite)
            {
                printersToBeModified.AddRange(pritnersToUpdate);
            }
            else
            {
                skippedPrinters.AddRange(pritnersToUpdate.Select(p => p.PrinterPath));
            }

            List<string> successfulPrinters = new List<string>();
            foreach (Printer printer in printersToBeModified)
            {
                string reason;
                // Starts true, and each step clears it only when it actually changes something. A
                // printer is therefore reported as skipped when its properties, spooler value and
                // tray were all already correct, which can include a queue just created above.
                bool skipped = true;
                // The && chain stops at the first failing step, so reason holds that step's
                // message and the later steps are not attempted.
                if (TryUpdatePrinter(printer, out reason, ref skipped) &&
                    TrySetupPrinterSpooler(printer, out reason, ref skipped) &&
                    TrySetDefaultTrayIfSupported(printer, out reason, ref skipped))
                {
                    if (skipped)
                    {
                        skippedPrinters.Add(printer.PrinterPath);
                    }
                    else
                    {
                        successfulPrinters.Add(printer.PrinterPath);
                    }
                }
                else
                {
                    failurePrintersWithReason[printer.PrinterPath] = reason;
                }
            }

            WriteObject(new ProcessRecordResult(successfulPrinters, skippedPrinters, failurePrintersWithReason));
        }

        /// <summary>
        /// Classifies each input by whether a Win32_Printer with that DeviceID exists now. Both
        /// sets rely on Printer.Equals and GetHashCode, so fully equal entries are processed once,
        /// while two entries with the same path but different drivers both remain.
        /// </summary>
        Tuple<HashSet<Printer>, HashSet<Printer>> SeparatePrinters()
        {
            var printersToAdd = new HashSet<Printer>();
            var printersToUpdate = new HashSet<Printer>();

            foreach (Printer printer in Printer)
            {
                if (GetPrinter(printer.PrinterPath) != null)
                {
                    printersToUpdate.Add(printer);
                }
                else
                {
                    printersToAdd.Add(printer);
                }
            }

            return new Tuple<HashSet<Printer>, HashSet<Printer>>(printersToAdd, printersToUpdate);
        }

        IEnumerable<Printer> AddNewPrinters(IEnumerable<Printer> printersToAdd, IDictionary<string, string> failurePrintersWithReason)
        {
            // A ConcurrentBag because TryAddPrinter may run on several threads at once.
            var addedPrinter = new ConcurrentBag<Printer>();
            if (Concurrent)
            {
                var queue = new Queue<Printer>(printersToAdd);
                while (queue.Count > 0)
                {
                    // DequeueMultiple removes printers from the queue as Parallel.ForEach consumes
                    // them, and ForEach returns only after the whole batch ends, so the while loop
                    // stops once the queue is drained.
                    Parallel.ForEach(queue.DequeueMultiple(ConcurrentCount), printer =>
                    {
                        TryAddPrinter(printer, addedPrinter, failurePrintersWithReason);
                    });
                }
            }
            else
            {
                foreach (Printer printer in printersToAdd)
                {
                    TryAddPrinter(printer, addedPrinter, failurePrintersWithReason);
                }
            }

            return addedPrinter;
        }

        void TryAddPrinter(Printer printer, ConcurrentBag<Printer> addedPrinter, IDictionary<string, string> failurePrintersWithReason)
        {
            // Each add gets its own PowerShell instance, which is disposed when this call ends.
            using(var powershell = PowerShell.Create())
            {
                String printerName = printer.PrinterPath;
                powershell.AddCommand("Set-WmiInstance");
                powershell.AddParameter("Class", "Win32_Printer");
                // With SilentlyContinue, failures land in Streams.Error and set HadErrors instead
                // of throwing, and the check below reads exactly that.
                powershell.AddParameter("ErrorAction", "SilentlyContinue");
                powershell.AddParameter("EnableAllPrivileges");
                powershell.AddParameter("Arguments", GetPrinterProperties(printer));
                
                powershell.Invoke();

                if (powershell.HadErrors)
                {
                    // Dictionary is not thread-safe and parallel adds may write to it at the same
                    // time, so writes are serialized on the dictionary itself.
                    lock (failurePrintersWithReason)
                    {
                        if (powershell.Streams.Error.Count > 0)
                        {
                            // Only the first error record is used; a missing or empty message
                            // falls back to a generic text naming the queue.
                            if (string.IsNullOrEmpty(powershell.Streams.Error[0]?.Exception?.Message))
                            {
                                failurePrintersWithReason[printerName] = "An error occurred while adding new print queue \"" + printerName + "\".";
                            }
                            else
                            {
                                failurePrintersWithReason[printerName] = "An error occurred while adding new print queue \"" + printerName + "\": " + powershell.Streams.Error[0].Exception.Message;
                            }
                        }
                        else
                        {
                            failurePrintersWithReason[printerName] = "An unexpected error occurred while adding new print queue \"" + printerName + "\".";
                        }
                    }

                }
                else
                {
                    addedPrinter.Add(printer);
                }
            }
            
        }

        /// <summary>
        /// Compares the queue's current WMI properties with the desired ones and writes them only
        /// on a difference, clearing skipped in that case. Any exception becomes a failure, with
        /// its message as the reason.
        /// </summary>
        bool TryUpdatePrinter(Printer printer, out string reason, ref bool skipped)
        {
            try
            {
                reason = string.Empty;
                ManagementObject printerWmiObject = GetPrinter(printer.PrinterPath);

                Dictionary<string, string> properties = GetPrinterProperties(printer);

                if (PrinterPropertiesUpToDate(printerWmiObject, properties))
                {
                    WriteVerbose("Print queue properties up to date, skip updating");
                    return true;
                }

                skipped = false;
                SetProperties(printerWmiObject, properties);

                return true;
            }
            catch (Exception ex)
            {
                reason = ex.Message;
                return false;
            }
        }

        ManagementObject GetPrinter(string printerName)
        {
            return GetWmiObject("Win32_Printer", "DeviceID", printerName);
        }

        /// <summary>
        /// The one source of desired Win32_Printer values, used both as the Set-WmiInstance
        /// arguments on creation and as the target when comparing and updating. PortName takes
        /// HostAddress, so a host name wins over an IP address; Shared, Published, RawOnly and
        /// EnableBIDI are fixed strings.
        /// </summary>
        static Dictionary<string, string> GetPrinterProperties(Printer printer)
        {
            return new Dictionary<string, string>
            {
                { "DeviceID", printer.PrinterPath },
                { "Drivername", printer.PrinterDriverName },
                { "PortName", printer.HostAddress },
                { "Location", printer.Location },
                { "Comment", printer.Comments },
                { "Shared", "False" },
                { "Published", "False" },
                { "RawOnly", "True" },
                { "EnableBIDI", "False" }
            };
        }

        /// <summary>
        /// Returns false at the first property whose WMI value, after ToString, differs
        /// case-insensitively from the expected string. Any exception while reading also counts as
        /// out of date, which leads to an update attempt.
        /// </summary>
        bool PrinterPropertiesUpToDate(ManagementObject printerWmiObject, Dictionary<string, string> expectedProperties)
        {
            try
            {
                foreach (KeyValuePair<string, string> property in expectedProperties)
                {
                    string wmiValue = printerWmiObject.GetPropertyValue(property.Key)?.ToString();

                    if (!EqualityHelper.AreStringsEqual(OrdinalIgnoreCase, property.Value, wmiValue, true))
                    {
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Values are first assigned to the local object and then committed together by the single
        /// Put call; nothing reaches WMI before Put.
        /// </summary>
        void SetProperties(ManagementObject wmiObject, Dictionary<string, string> properties)
        {
            foreach (KeyValuePair<string, string> property in properties)
            {
                wmiObject[property.Key] = property.Value;
            }

            wmiObject.Put();
        }

        /// <summary>
        /// PrinterType "1" selects registry value "1"; any other type, including null, selects "0".
        /// </summary>
        bool TrySetupPrinterSpooler(Printer printer, out string reason, ref bool skipped)
        {
            if (printer.PrinterType == "1")
            {
                return TrySetPrintAfterLastPageSpooled(printer.PrinterPath, out reason, ref skipped);
            }

            return TrySetStartPrintImmediately(printer.PrinterPath, out reason, ref skipped);
        }

        bool TrySetStartPrintImmediately(string printerName, out string reason, ref bool skipped)
        {
            return TrySetupPrinterSpooler(printerName, "0", out reason, ref skipped);
        }

        bool TrySetPrintAfterLastPageSpooled(string printerName, out string reason, ref bool skipped)
        {
            return TrySetupPrinterSpooler(printerName, "1", out reason, ref skipped);
        }

        /// <summary>
        /// Edits the Attributes value under this queue's key in HKLM Print\Printers. A value whose
        /// string form already matches is left alone, with skipped unchanged; otherwise the value
        /// is written as a DWord and skipped is cleared. If the key is absent, OpenSubKey gives
        /// null and the ?. calls turn this step into a success that changes nothing.
        /// </summary>
        bool TrySetupPrinterSpooler(string printerName, string registryAttributeValue, out string reason, ref bool skipped)
        {
            reason = string.Empty;

            try
            {
                var printerKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Print\Printers\" + printerName, true);
                object value = printerKey?.GetValue("Attributes");

                if (value == null || value.ToString() != registryAttributeValue)
                {
                    printerKey?.SetValue("Attributes", registryAttributeValue, RegistryValueKind.DWord);
                    skipped = false;
                }
                else
                {
                    WriteVerbose("Registry value for printer spooler is up to date. Skip updating.");
                }

                printerKey?.Close();

                return true;
            }
            catch (Exception ex)
            {
                WriteDebug(ex.StackTrace);

                reason = "Failed to set up print spooler. " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Succeeds with an empty reason when trays are unsupported or the printer has no tray, so
        /// only a real tray attempt can fail this step.
        /// </summary>
        bool TrySetDefaultTrayIfSupported(Printer printer, out string reason, ref bool skipped)
        {
            if (_defaultTraySupported)
            {
                if (!printer.DefaultTray.HasValue)
                {
                    WriteDebug("No default tray was selected.");
                }
                else
                {
                    return TrySetDefaultTray(printer, out reason, ref skipped);
                }
            }

            reason = string.Empty;
            return true;
        }

        /// <summary>
        /// Delegates to Set-ECSMPrinterDefaultTray in a fresh PowerShell instance. On errors, all
        /// error messages are joined with spaces to form the reason. Otherwise a first result whose
        /// text is "True" (in any case) clears skipped, and the inner verbose and debug records are
        /// relayed to this cmdlet's streams.
        /// </summary>
        bool TrySetDefaultTray(Printer printer, out string reason, ref bool skipped)
        {
            try
            {
                reason = string.Empty;
                string printerName = printer.PrinterPath;

                using (var powershell = PowerShell.Create())
                {
                    powershell.AddCommand("Set-ECSMPrinterDefaultTray");
                    powershell.AddParameter("PrinterName", printerName);
                    powershell.AddParameter("DefaultTray", printer.DefaultTray);
                    powershell.AddParameter("DriverName", printer.PrinterDriverName);

                    var results = powershell.Invoke();
                    if (powershell.HadErrors)
                    {
                        var errors = powershell.Streams.Error.Select(e => e.Exception.Message);
                        if (errors.Any())
                        {
                            string reasonList = string.Join(" ", errors);
                            reason = "An error occurred setting the default tray on print queue \"" + printerName + "\": " + reasonList;
                        }
                        else
                        {
                            reason = "An unexpected error occurred setting the default tray on print queue \"" + printerName + "\"";
                        }

                        return false;
                    }

                    string skippedResult = results.FirstOrDefault()?.BaseObject?.ToString();
                    if (bool.TrueString.Equals(skippedResult, StringComparison.OrdinalIgnoreCase))
                    {
                        skipped = false;
                    }

                    foreach (var verboseRecord in powershell.Streams.Verbose)
                    {
                        WriteVerbose(verboseRecord.Message);
                    }

                    foreach (var debugRecord in powershell.Streams.Debug)
                    {
                        WriteDebug(debugRecord.Message);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                reason = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Builds a WMI path such as Win32_Printer.DeviceID='Office1' and binds it with Get. Any
        /// exception logs a debug line and returns null, which callers read as "not present".
        /// </summary>
        ManagementObject GetWmiObject(string className, string key, string value)
        {
            try
            {
                var result = new ManagementObject(string.Format("{0}.{1}='{2}'", className, key, value));
                result.Get();

                return result;
            }
            catch
            {
                WriteDebug($"{className} instance {key}={value} doesn't exist. ");
                return null;
            }
        }

        /// <summary>
        /// PowerShell calls this when the module assembly is imported; it registers the seprinter
        /// alias for Set-ECSMPrinters.
        /// </summary>
        public void OnImport()
        {
            PowerShellHelper.CreateAlias(CmdletAlias, Cmdlet);
        }
    }
}
