using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Extensions;
using Epic.Release.Text;
using Epic.Release.Threading.Processes;

namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// This class provides logic to execute a Print Queue deployment.
    /// </summary>
    public class DeployQueuesExecutor : AutomationObservableBase
    {
        /// <summary>
        /// With concurrency, printers are processed in batches of ConcurrentCount. RetryCount
        /// counts only the attempts after the first, so a printer is tried at most 4 times.
        /// </summary>
        private const int ConcurrentCount = 5;
        private const int RetryCount = 3;

        private readonly IPrinterDriverSettingsDownloader _downloader;
        private readonly IPrinterValidator _validator;
        private readonly IPrintProxy _windowsPrintProxy;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeployQueuesExecutor"/> class.
        /// </summary>
        /// <param name="downloader">A class that handles downloading the driver settings from a web server.</param>
        /// <param name="validator">A class that handles validating printers and driver settings.</param>
        /// <param name="windowsPrintProxy">A Windows print proxy that handles printer requests.</param>
        public DeployQueuesExecutor(
            IPrinterDriverSettingsDownloader downloader,
            IPrinterValidator validator,
            IPrintProxy windowsPrintProxy)
        {
            _downloader = downloader ?? throw new ArgumentNullException(nameof(downloader));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _windowsPrintProxy =  windowsPrintProxy ?? throw new ArgumentNullException(nameof(windowsPrintProxy));
        }

        /// <summary>
        /// Executes the Print Queue deployment.
        /// </summary>
        /// <param name="input">An input object containing the necessary options for deployment.</param>
        public async Task ExecuteAsync(DeployQueuesExecutorInput input)
        {
            // Messages from the downloader are forwarded for the whole run. The subscription ends
            // when the using block exits.
            using (SubscribeTo(_downloader))
            {
                IReadOnlyDictionary<string, string> filesByDriver = null;
                try
                {
                    // Every downloaded key must already exist in DriverSettingsForDriver. An
                    // unknown key makes the indexer throw, which the catch below reports as a
                    // failure of the whole deployment.
                    filesByDriver = await _downloader.DownloadDriverSettingsAsync();
                    foreach (KeyValuePair<string, string> kvp in filesByDriver)
                    {
                        input.DriverSettingsForDriver[kvp.Key].FileLocation = kvp.Value;
                    }

                    // Hash validation must run before printer validation, because ValidatePrinters
                    // is given the HashMatches values set in the loop below.
                    IReadOnlyDictionary<string, bool> driverSettingsHashResult =
                        _validator.ValidateDriverSettingsFiles(
                            GetReadOnlyDriverSettingsDictionary(input.DriverSettingsForDriver));
                    foreach (KeyValuePair<string, bool> kvp in driverSettingsHashResult)
                    {
                        input.DriverSettingsForDriver[kvp.Key].HashMatches = kvp.Value;
                    }

                    PrinterValidationResult result = _validator.ValidatePrinters(
                        input.Printers,
                        GetReadOnlyDriverSettingsDictionary(input.DriverSettingsForDriver));
                    HashSet<Printer> printersToDeploy = result.PrintersToDeploy;
                    // The condition below short-circuits. If validation failed, no ports are
                    // added. If any port fails, no printers are deployed. In every such case the
                    // failure summary is logged.
                    Dictionary<string, string> failurePrintersWithReason = result.FailurePrintersWithReason;

                    // If deploying printers failed, log a summary of the failure printers.
                    if (!result.Success ||
                        !TryAddPrinterPorts(result.PortsToAdd) ||
                        !DeployPrinters(
                            printersToDeploy,
                            failurePrintersWithReason,
                            input.OverwritePrinterProperties,
                            input.Concurrent))
                    {
                        LogErrorSummary(failurePrintersWithReason);
                    }

                    // If there are driver settings files to copy, they will be copied now.
                    if (input.DriverSettingsForDriver.Count > 0)
                    {
                        // Driver settings are applied even after a failure summary, but never to a
                        // printer path listed as failed. Paths are compared ignoring case.
                        HashSet<string> failurePrinterPaths =
                            new HashSet<string>(failurePrintersWithReason.Keys, StringComparer.OrdinalIgnoreCase);
                        await ApplyDriverSettingsAsync(
                            printersToDeploy,
                            failurePrinterPaths,
                            input.DriverSettingsForDriver);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is reported as a failure of every input printer, counted from
                    // input.Printers.
                    OnError(Knowledgebase.GetDeploymentFailureError(
                        $"Print {PluralizeQueue(input.Printers.Count)} failed to be deployed. {ex.Message}",
                        this));
                }
                finally
                {
                    // Downloaded files are cleaned up whether or not deployment succeeded. The
                    // value is null only when the download itself threw.
                    if (filesByDriver != null)
                    {
                        _downloader.CleanUpFiles(filesByDriver.Values);
                    }
                }
            }
        }

        /// <summary>
        /// Tries to add Printer Ports found in printerPortToAdd dictionary onto the print server.
        /// </summary>
        /// <param name="printerPortToAdd">A dictionary containing printer port names and number.</param>
        /// <returns>True if all printer ports were created; otherwise false.</returns>
        internal bool TryAddPrinterPorts(IReadOnlyDictionary<string, int> printerPortToAdd)
        {
            // The name is declared outside the loop so the error message names the port that
            // failed. It stays empty if the failure comes before the first port.
            string nextPrinterPortName = "";
            try
            {
                foreach (KeyValuePair<string, int> printerPortAndNumbers in printerPortToAdd)
                {
                    nextPrinterPortName = printerPortAndNumbers.Key;
                    int port = printerPortAndNumbers.Value;
                    _windowsPrintProxy.AddPrinterPort(nextPrinterPortName, 1, port, "", false, "", 1);
                }

                // Ports added before a failure are not removed. An empty dictionary returns true.
                return true;
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.AddPrinterPortFailureError(
                    $"An error occurred when adding printer port to {nextPrinterPortName}. {ex.Message}",
                    this));
                OnDebug(ex);

                // We do not want to continue the deployment.
                return false;
            }
        }

        /// <summary>
        /// Tries to deploy printers found in printersToDeploy. Failures are stored in failurePrintersWithReason.
        /// </summary>
        /// <param name="printersToDeploy">The printers to be deployed.</param>
        /// <param name="failurePrintersWithReason">Dictionary with key printer path, value of failure reason.</param>
        /// <param name="overwrite">Whether to overwrite existing printers.</param>
        /// <param name="concurrent">Whether to perform deployment concurrently.</param>
        /// <returns>True if all printers were deployed successfully; otherwise, false.</returns>
        internal bool DeployPrinters(
            HashSet<Printer> printersToDeploy,
            Dictionary<string, string> failurePrintersWithReason,
            bool overwrite,
            bool concurrent)
        {
            // Example: 12 printers with concurrency give batches of 5, 5 and 2. Without
            // concurrency they give 12 batches of one.
            List<string> skippedPrinters = new List<string>();
            List<string> successPrinters = new List<string>();
            Queue<Printer> printerPaths = new Queue<Printer>(printersToDeploy);
            int numberPrintPerRound = concurrent ? ConcurrentCount : 1;

            while (printerPaths.Count > 0)
            {
                List<Printer> printerGroup =
                    new List<Printer>(printerPaths.DequeueMultiple(numberPrintPerRound));
                // Add printers in a single action.
                ProcessRecordResult processRecordResult = 
                    AddPrinters(printerGroup, overwrite, concurrent);
                // After the first attempt, each batch is retried up to RetryCount times, and only
                // for printers the latest result lists as failed. Successes and skips from each
                // attempt are saved before the next retry. A skipped printer is never retried.
                for (int tryCount = 1; HasFailedPrinters(processRecordResult) && tryCount <= RetryCount; tryCount++)
                {
                    LogMessageAndSaveResult(processRecordResult, successPrinters, skippedPrinters);
                    // Log retry information.
                    List<Printer> failedPrinters = new List<Printer>();
                    foreach (Printer printer in printerGroup)
                    {
                        if (processRecordResult.FailurePrintersWithReason.ContainsKey(printer.PrinterPath))
                        {
                            failedPrinters.Add(printer);
                        }
                    }

                    OnDebug(
                        $"Retry deploying failure print {PluralizeQueue(failedPrinters.Count)} " +
                        $"{string.Join(",", StringFormatter.GetItemsWrappedWithQuotes(failedPrinters.Select(p => p.ToString())))}");
                    processRecordResult = AddPrinters(failedPrinters, overwrite, concurrent);
                }

                LogMessageAndSaveResult(processRecordResult, successPrinters, skippedPrinters);
                foreach (KeyValuePair<string, string> printerPathAndReason in processRecordResult.FailurePrintersWithReason)
                {
                    // Only failures from the final attempt are recorded, so a printer that
                    // succeeds on retry leaves no entry. An existing entry for the same path is
                    // overwritten.
                    failurePrintersWithReason[printerPathAndReason.Key] = printerPathAndReason.Value;
                }
            }

            LogLargeVerboseMessage(skippedPrinters, "Skipped");
            LogLargeVerboseMessage(successPrinters, "Successfully deployed");

            // The dictionary arrives already holding the validator's failures, so any validation
            // failure also makes this return false.
            return failurePrintersWithReason.Count <= 0;
        }

        /// <summary>
        /// Tries to add printers in the collection of printers.
        /// </summary>
        /// <param name="printers">The printers to add to the print server.</param>
        /// <param name="overwrite">Whether to overwrite existing printer with same printer path.</param>
        /// <param name="concurrent">Whether to perform the deployment concurrently.</param>
        /// <returns>ProcessRecordResult with the results of the process.</returns>
        internal ProcessRecordResult AddPrinters(ICollection<Printer> printers, bool overwrite, bool concurrent)
        {
            // Only the catch below fills failures. TryAddPrinter reports only success or skip, so
            // a printer counts as failed only when something throws. One exception marks every
            // printer in the collection as failed, and the whole collection is retried, even
            // printers already saved as successes.
            ConcurrentBag<string> successPrinters = new ConcurrentBag<string>();
            ConcurrentBag<string> skippedPrinters = new ConcurrentBag<string>();
            Dictionary<string, string> failurePrintersWithReason = new Dictionary<string, string>();
            try
            {
                using (IPrintServer windowsPrintServer = _windowsPrintProxy.CreatePrintServer())
                {
                    if (concurrent)
                    {
                        // All iterations share one print server object and write to thread-safe
                        // bags. An exception in any iteration surfaces as an AggregateException
                        // and is caught below.
                        Parallel.ForEach(printers, printer =>
                        {
                            TryAddPrinter(printer, windowsPrintServer, overwrite, successPrinters, skippedPrinters);
                        });
                    }
                    else
                    {
                        foreach (Printer printer in printers)
                        {
                            TryAddPrinter(printer, windowsPrintServer, overwrite, successPrinters, skippedPrinters);
                        }
                    }
                }

                return new ProcessRecordResult(successPrinters, skippedPrinters, failurePrintersWithReason);
            }
            catch (Exception ex)
            {
                foreach (Printer printer in printers)
                {
                    failurePrintersWithReason[printer.PrinterPath] =
                        $"An error occurred when adding printer queue {printer.PrinterPath}. {ex.Message}";
                }

                return new ProcessRecordResult(successPrinters, skippedPrinters, failurePrintersWithReason);
            }
        }

        /// <summary>
        /// Tries to add a single printer to the print server.
        /// </summary>
        /// <param name="printer">The printer to add.</param>
        /// <param name="ps">The print server to add the printer to.</param>
        /// <param name="overwrite">Whether to overwrite an existing printer queue.</param>
        /// <param name="successPrinters">The printers successfully added.</param>
        /// <param name="skippedPrinters">The printers skipped.</param>
        /// <returns>True if added; false if skipped or failed.</returns>
        internal bool TryAddPrinter(
            Printer printer, 
            IPrintServer ps, 
            bool overwrite,
            ConcurrentBag<string> successPrinters,
            ConcurrentBag<string> skippedPrinters)
        {
            bool result = _windowsPrintProxy.TryAddPrinter(printer, ps, overwrite);

            // Setup properties of the printer queue.
            result = SetupPrintQueueSettings(printer) | result;

            if (result)
            {
                successPrinters.Add(printer.PrinterPath);
                return true;
            }
            else
            {
                skippedPrinters.Add(printer.PrinterPath);
                return false;
            }
        }

        /// <summary>
        /// Sets up all properties of the deploying print queue.
        /// </summary>
        /// <param name="printer">The printer to setup print settings for.</param>
        /// <returns>True if the settings were applied; otherwise false.</returns>
        internal bool SetupPrintQueueSettings(Printer printer)
        {
            return TrySetDefaultTray(printer);
        }

        /// <summary>
        /// Tries to set the tray to use in printing.
        /// </summary>
        /// <param name="printer">The printer that the tray value applies to.</param>
        /// <returns>True if the tray was succesfully set; otherwise false.</returns>
        internal bool TrySetDefaultTray(Printer printer)
        {
            // Without a DefaultTray no tray call is made, and false is returned.
            if (printer.DefaultTray.HasValue)
            {
                _windowsPrintProxy.SetDefaultTrayById(printer);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies the driver settings from each driver to its printers.
        /// </summary>
        internal async Task ApplyDriverSettingsAsync(
            HashSet<Printer> printersToDeploy,
            HashSet<string> failedPrinterPaths,
            IReadOnlyDictionary<string, PrinterDriverSettingsData> driverSettingsForDriver)
        {
            // One runner is shared, and each printer is awaited in turn, so settings are applied
            // one printer at a time.
            IProcessRunner runner = new ProcessRunner();
            foreach (Printer printer in printersToDeploy)
            {
                // Printers that failed are skipped, as are printers whose driver has no settings
                // entry. The lookup uses the comparer of the input dictionary, not the
                // case-insensitive copy.
                if (!failedPrinterPaths.Contains(printer.PrinterPath) &&
                    driverSettingsForDriver.TryGetValue(printer.PrinterDriverName,
                        out PrinterDriverSettingsData driverSettings))
                {
                    try
                    {
                        OnDebug(
                            $"Applying driver settings for \"{printer.PrinterPath}\" " +
                            $"with driver \"{printer.PrinterDriverName}\".");
                        using (SubscribeTo(runner))
                        {
                            bool result = await _windowsPrintProxy.TryApplyPrinterDriverSettingsAsync(
                                     printer.PrinterPath,
                                     driverSettings.FileLocation,
                                     runner);

                            if (!result)
                            {
                                OnError(Knowledgebase.GetDeploymentFailureError(
                                    $"Failed to deploy driver settings for {printer.PrinterPath}. Exit code is not 0.",
                                    this));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure for one printer is logged and the loop continues with the
                        // next.
                        OnError(Knowledgebase.GetDeploymentFailureError(
                            $"Failed to deploy driver settings for {printer.PrinterPath}. {ex.Message}.",
                            this));
                    }
                }
            }
        }
        
        private void LogMessageAndSaveResult(
            ProcessRecordResult processRecordResult, 
            List<string> successPrinters, 
            List<string> skippedPrinters)
        {
            // Log results
            LogLargeVerboseMessage(processRecordResult.SkippedPrinters, "Skipped");
            // Each attempt is logged here. DeployPrinters logs the collected totals again at the
            // end.
            LogLargeVerboseMessage(processRecordResult.SuccessPrinters, "Successfully deployed");
            // Save results
            successPrinters.AddRange(processRecordResult.SuccessPrinters);
            skippedPrinters.AddRange(processRecordResult.SkippedPrinters);
        }

        private void LogErrorSummary(Dictionary<string, string> failurePrintersWithReason)
        {
            if (failurePrintersWithReason.Count > 0)
            {
                Queue<string> failurePrintersAndReason = new Queue<string>();
                foreach (KeyValuePair<string, string> printerPathAndReason in failurePrintersWithReason)
                {
                    failurePrintersAndReason.Enqueue($"{printerPathAndReason.Key}: {printerPathAndReason.Value}");
                }

                // Each OnError call dequeues up to 25 entries, but every heading shows the total
                // count. For example, 60 failures give three errors with 25, 25 and 10 entries,
                // each headed "60 queues".
                for (;
                    failurePrintersAndReason.Count > 0;
                    OnError(Knowledgebase.GetDeploymentFailureError(
                        $"Print {PluralizeQueue(failurePrintersWithReason.Count)} failed to be deployed:" +
                        $"{Environment.NewLine}" +
                        $"{string.Join(Environment.NewLine, failurePrintersAndReason.DequeueMultiple(25))}",
                        this))) ;
            }
        }

        private bool HasFailedPrinters(ProcessRecordResult processRecordResult)
        {
            return processRecordResult.FailurePrintersWithReason.Count > 0;
        }

        private void LogLargeVerboseMessage<T>(IEnumerable<T> elements, string adjective)
        {
            Queue<T> elementsQueue = new Queue<T>(elements);

            // A message holds up to 10 lines of 10 names, so 100 names at most, and its heading
            // counts the names still remaining. For example, 250 names give messages of 100, 100
            // and 50, headed 250, 150 and 50.
            for (; elementsQueue.Count > 0;)
            {
                StringBuilder messageBuilder = new StringBuilder();
                messageBuilder.AppendLine($"{adjective} print {PluralizeQueue(elementsQueue.Count)}:");
                for (int i = 0; elementsQueue.Count > 0 && i < 10; i++)
                {
                    messageBuilder.AppendLine(
                        string.Join(",", StringFormatter.GetItemsWrappedWithQuotes(elementsQueue.DequeueMultiple(10).Select(e => e.ToString()))));
                }

                OnVerbose(messageBuilder.ToString());
            }    
        }

        /// <summary>
        /// Returns a readonly dictionary of printer driver settings data.
        /// </summary>
        /// <param name="driverSettingsForDriver">A dictionary of string to concrete printing settings data.</param>
        /// <returns>A readonly dictionary of printing settings data.</returns>
        public static IReadOnlyDictionary<string, IPrinterDriverSettingsData> GetReadOnlyDriverSettingsDictionary(
            IReadOnlyDictionary<string, PrinterDriverSettingsData> driverSettingsForDriver)
        {
            // Keys are made case-insensitive whatever comparer the source uses. If two source keys
            // differ only in case, the later one wins.
            var readOnlyDict = new Dictionary<string, IPrinterDriverSettingsData>(StringComparer.OrdinalIgnoreCase);
            foreach(KeyValuePair<string, PrinterDriverSettingsData> kvp in driverSettingsForDriver)
            {
                readOnlyDict[kvp.Key] = kvp.Value;
            }

            return readOnlyDict;
        }

        internal static string PluralizeQueue(int count)
        {
            return StringFormatter.ChoosePlurality(count, "queue", "queues");
        }
    }
}
