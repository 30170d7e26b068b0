/*
 * Finds an assessment PowerShell script through a registry-stored install folder and runs it in an
 * out-of-process runspace at below-normal priority, waiting up to a fixed number of minutes or
 * until cancellation. If the script finishes and leaves at least one XML file, the output folder
 * is zipped, and the zip is sent back base64-encoded inside a JSON payload on the result.
 * PowerShell errors are observed as warnings, and any error or warning downgrades Success to
 * Warning. The temporary folder and the zip are removed in a finally block on every path,
 * including success.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Language;
using System.Management.Automation.Runspaces;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Automation;
using Epic.Release.Data;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Windows;
using Microsoft.Win32;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Run the System Assessment tool for the supplied options
    /// </summary>
    public class RunSystemAssessmentWorker : DistributedActionWorkerBase<RunSystemAssessmentData>
    {
        /// <summary>
        /// Limit for the wait on the script; the same value is put into the timeout error message.
        /// </summary>
        private const int TimeoutInMinutes = 20;
        private readonly IClientContext _clientContext;

        /// <summary>
        /// Creates a new instance of the RunSystemAssessmentWorker
        /// </summary>
        /// <param name="job">The distributed action job used for this worker</param>
        /// <param name="distributedActionWorkerContext">The client and server context info object to get data from</param>
        public RunSystemAssessmentWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext)
            : this(job, distributedActionWorkerContext, ClientContextFactory.GetClientContext())
        {
        }

        /// <summary>
        /// Creates a new instance of the RunSystemAssessmentWorker.
        /// </summary>
        /// <param name="job">The distributed action job used for this worker.</param>
        /// <param name="distributedActionWorkerContext">The client and server context info object to get data from.</param>
        /// <param name="context">The client context being used by the worker.</param>
        /// <exception cref="ArgumentNullException">Thrown if any parameters are null.</exception>
        internal RunSystemAssessmentWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext, IClientContext context) 
            : base(job, distributedActionWorkerContext)
        {
            _clientContext = context ?? throw new ArgumentNullException(nameof(context));
        }

        /// <summary>
        /// The maximum number of messages that will be returned from the agent.
        /// </summary>
        public override int MaxMessages => 200; // Arbitrarily high enough number to allow for plenty of errors/warnings

        /// <summary>
        /// Reports a missing script, a timeout, missing XML output or any exception through OnError
        /// and then returns GetOverallResult; only a run that produces XML returns its own result.
        /// </summary>
        protected override async Task<DistributedResult> RunInternalAsync(CancellationToken cancellationToken)
        {
            // Returns an empty string when the registry value is missing or unreadable, so the
            // File.Exists check below covers both a missing registry entry and a missing script.
            var installPath = GetSystemAssessmentInstallPath();
            var commandFile = FileSystemOperations.CombinePath(installPath, "Invoke-ConfigurationReview.ps1");
            if (!File.Exists(commandFile))
            {
                OnError(Knowledgebase.GetSystemAssessmentNotInstalledError(this));
                return GetOverallResult();
            }

            // One timestamp names both paths, so each run gets its own pair. The zip is kept
            // outside the folder being zipped so it does not end up inside its own archive.
            var timestamp = DateTime.UtcNow.ToFileTimeUtc();
            var tempPathToUse = FileSystemOperations.CombinePath(Path.GetTempPath(), $"SystemAssessment_{timestamp}");
            var outputFile = FileSystemOperations.CombinePath(Path.GetTempPath(), $"SystemAssessmentOutput_{timestamp}.zip");
            // Cleared on timeout so that partial output from a stopped script is never packaged.
            bool createOutputFile = true;
            Directory.CreateDirectory(tempPathToUse);
            try
            {
                // Using blocks dispose in reverse order: the subscription ends first, then the
                // runspace, the observable and the PowerShell instance, all before the output is
                // inspected.
                using (var ps = PowerShell.Create())
                using (var psObservable = new PowerShellObservable(ps))
                using (var rs = RunspaceFactory.CreateOutOfProcessRunspace(null))
                using (SubscribeTo(psObservable.ConfigureObservable(new ConfiguredObservableOptions {ErrorAsWarning = true})))
                {
                    // The runspace is opened and attached before the first Invoke, so every script
                    // runs in the separate host process.
                    rs.Open();
                    ps.Runspace = rs;

                    //get the process running powershell
                    var pid = ps.AddScript("$PID").Invoke<int>().FirstOrDefault();
                    var thisProc = Process.GetProcessById(pid);
                    thisProc.PriorityClass = ProcessPriorityClass.BelowNormal;

                    // build the command to run
                    var context = CodeGeneration.EscapeSingleQuotedStringContent(Convert.ToString(Data.Context) ?? string.Empty);
                    var cmd = $"& \"{commandFile}\" -LocalHost -Context '{context}' -OutputDirectory \"{tempPathToUse}\" -Kuiper";
                    ps.AddScript(cmd);
                    OnVerbose("Running system assessment with command " + cmd);
                    var psTask = PowerShellHelper.InvokeAsync(ps);
                    // The delay uses the cancellation token, so cancellation also ends the wait
                    // early. The script is then still running and takes the same path as a
                    // timeout.
                    var timeout = Task.Delay(TimeSpan.FromMinutes(TimeoutInMinutes), cancellationToken);
                    await Task.WhenAny(psTask, timeout);

                    if (!psTask.IsCompleted)
                    {
                        OnError(Knowledgebase.GetSystemAssessmentTimeoutError(TimeoutInMinutes, this));
                        await PowerShellHelper.StopAsync(ps);
                        createOutputFile = false;
                    }
                }

                if (createOutputFile)
                {
                    // XML output is the test for usable data; HTML output only decides whether
                    // ContainsReport is set.
                    var requiredFilesFound = Directory.EnumerateFiles(tempPathToUse, "*.xml").Any();
                    if (requiredFilesFound)
                    {
                        var htmlFilesFound = Directory.EnumerateFiles(tempPathToUse, "*.html").Any();

                        OnDebug($"Creating zip file {outputFile}");

                        ZipFile.CreateFromDirectory(tempPathToUse, outputFile);
                    
                        // Messages are read after the PowerShell objects are disposed. For
                        // example, a single warning from the script gives Warning instead of
                        // Success.
                        var messages = MessageObserver.GetMessages();
                        var status = DistributedActionStatus.Success;
                        if (ErrorsOrWarningsOccurred(messages))
                        {
                            status = DistributedActionStatus.Warning;
                        }

                        var result = new DistributedResult(Job.Id, status);
                        OnDebug("Converting file for transmission");

                        var sarInfo = new SystemAssessmentResult
                        {
                            ContainsReport = htmlFilesFound,
                            Context = Data.Context,
                            Zip = Convert.ToBase64String(File.ReadAllBytes(outputFile))
                        };

                        // The zip bytes are copied into the payload here because the finally block
                        // deletes the zip file before the caller sees the result.
                        result.DataString = JsonSerializationHelper.ConvertToJson(sarInfo);

                        result.AddObservedMessages(messages);
                        return await Task.FromResult(result);
                    }

                    // The script finished but wrote no XML, so an error is recorded and control
                    // falls through to the overall result.
                    OnError(Knowledgebase.GetSystemAssessmentNoDataError(this));
                }
            }
            catch (Exception e)
            {
                // Any failure in the run, the zip step or the payload step becomes an error
                // message, and the method still returns the overall result.
                OnError(Knowledgebase.GetRunSystemAssessmentError(e, this));
                OnDebug(e);
            }
            finally
            {
                try
                {
                    // Cleanup failures only add a warning, so they never replace the result being
                    // returned.
                    FileSystemOperations.ClearDirectory(tempPathToUse, false);
                    if (File.Exists(outputFile))
                    {
                        File.Delete(outputFile);
                    }
                }
                catch (Exception e)
                {
                    OnWarning("Unable to clean up files: " + e.Message);
                } 
            }

            return GetOverallResult();
        }

        /// <summary>
        /// An empty list returns false, which leaves the status as Success.
        /// </summary>
        private bool ErrorsOrWarningsOccurred(IReadOnlyList<ObservedMessage> messages)
        {
            return messages.Any(m => m.Type == MessageType.Error || m.Type == MessageType.Warning);
        }

        /// <summary>
        /// Reads the 32-bit view of HKLM and appends a fixed subfolder to the stored folder. Any
        /// exception is logged as a warning and an empty string is returned instead.
        /// </summary>
        private string GetSystemAssessmentInstallPath()
        {
            try
            {
                var factory = new RegistryKeyFactory();
                using (var key = factory.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                using (var installKey = key.OpenSubKeyReadOnly("SOFTWARE\\Epic Systems Corporation\\Install"))
                {
                    var value = installKey.GetValue("System Assessment");
                    if (value != null)
                    {
                        return FileSystemOperations.CombinePath((string) value, "System Assessment");
                    }
                }
            }
            catch (Exception e)
            {
                OnWarning("Failed to get System Assessment install location from the registry: " + e.Message);
                OnDebug(e);
            }

            return string.Empty;
        }
    }
}
