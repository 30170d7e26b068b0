/*
 * Downloads one file with BITS by running an embedded PowerShell script. DownloadFileAsync first
 * opens the BITS policy key in the 32-bit HKLM view. If that key is missing or holds no values, it
 * reports a verbose note or a warning, unless the caller says one was already logged. It then
 * binds source, destination, priority, credential, share flag and headers as script parameters,
 * and relays the script's messages through a subscription to a PowerShellObservable. The first
 * script output is turned into a DistributedActionStatus, and any path that cannot produce a
 * parsed status, including a thrown exception, returns Error.
 */
using System;
using System.Management.Automation;
using System.Threading.Tasks;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Downloads.Models;
using Epic.Release.Distributed.Properties;
using Epic.Release.Windows;
using Microsoft.Win32;

namespace Epic.Release.Distributed.Downloads
{
    class BitsTransferProvider : AutomationObservableBase, ITransferProvider
    {
        private readonly RegistryKeyFactory _registryKeyFactory;
        private readonly ITransferProviderConfiguration _transferProviderConfiguration;
        private readonly BitsTransferConfiguration _bitsTransferConfiguration;

        /// <summary>
        /// This public constructor supplies a new RegistryKeyFactory, while the internal overload
        /// lets a different factory be injected.
        /// </summary>
        public BitsTransferProvider(ITransferProviderConfiguration transferProviderConfiguration,
            BitsTransferConfiguration bitsTransferConfiguration)
            : this(transferProviderConfiguration, bitsTransferConfiguration, new RegistryKeyFactory())
        {
        }

        internal BitsTransferProvider(ITransferProviderConfiguration transferProviderConfiguration,
            BitsTransferConfiguration bitsTransferConfiguration,
            RegistryKeyFactory registryKeyFactory)
        {
            _transferProviderConfiguration = transferProviderConfiguration ?? throw new ArgumentNullException(nameof(transferProviderConfiguration));
            _bitsTransferConfiguration = bitsTransferConfiguration ?? throw new ArgumentNullException(nameof(bitsTransferConfiguration));
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
        }

        public async Task<DownloadFileResult> DownloadFileAsync(IPackageSourceConfiguration configuration, bool hasPreviouslyLoggedErrorOrWarning)
        {
            var registryKeyLocation = new RegistryKeyLocation
            {
                Hive = RegistryHive.LocalMachine,
                View = RegistryView.Registry32,
                Path = @"SOFTWARE\Policies\Microsoft\Windows\BITS"
            };

            using (var bitsKey = _registryKeyFactory.OpenKeyReadOnly(registryKeyLocation))
            {
                // A missing key and a key with zero values are both treated as unconfigured
                // throttling; a key with even one value counts as configured.
                if (bitsKey == null || bitsKey.ValueCount == 0)
                {
                    // The notice is skipped when the caller has already logged an error or
                    // warning, so it is not repeated for the same download.
                    if (!hasPreviouslyLoggedErrorOrWarning)
                    {
                        // A null configuration falls to the warning branch; only a configuration
                        // that opts out of these warnings downgrades the notice to verbose.
                        if (configuration != null && configuration.PreventWarningsOnUnconfiguredThrottlingSettings)
                        {
                            OnVerbose(
                                $"File {_transferProviderConfiguration.DestinationFile.Name} from {_bitsTransferConfiguration.Source} is being downloaded using BITS, but BITS throttling settings have not been configured on this machine. " +
                                "Verify if any BITS throttling settings should be configured in group policy.");
                        }
                        else
                        {
                            OnWarning(Knowledgebase.GetBitsNotConfiguredError(_bitsTransferConfiguration.Source,
                                _transferProviderConfiguration.DestinationFile.Name, this));
                        }
                    }
                }
            }

            var eventLogger = EventLogger.EpicEventLogger("EpicSatellite");
            eventLogger.WriteMessage($"Downloading file to {_transferProviderConfiguration.DestinationFile.FullName} using BITS.");

            OnVerbose("Using BITS to transfer the file");
            // This is null when no configuration was given, and it is carried into every result
            // returned below.
            var packageSourceId = configuration?.Id;

            try
            {
                // The usings dispose in reverse order: the subscription ends first, then the
                // observable, then the PowerShell instance.
                using (var powerShell = PowerShell.Create())
                using (var powerShellObservable = new PowerShellObservable(powerShell))
                using (SubscribeTo(powerShellObservable))
                {
                    // Each preference is added as its own statement so it is in force before the
                    // script runs. 'Continue' keeps verbose and debug output flowing and lets
                    // non-terminating errors pass without halting the script.
                    powerShell.AddScript("$VerbosePreference = 'Continue'").AddStatement();
                    powerShell.AddScript("$DebugPreference = 'Continue'").AddStatement();
                    powerShell.AddScript("$ErrorActionPreference  = 'Continue'").AddStatement();

                    // Priority is passed as the enum's name, so Normal becomes the string
                    // "Normal"; CustomHeaders is an empty array unless it was set.
                    powerShell.AddScript(Resources.BitsTransferProviderScript)
                        .AddParameter("source", _bitsTransferConfiguration.Source)
                        .AddParameter("destination", _transferProviderConfiguration.DestinationFile.FullName)
                        .AddParameter("priority", _bitsTransferConfiguration.Priority.ToString())
                        .AddParameter("credential", _bitsTransferConfiguration.Credential)
                        .AddParameter("isFileShare", _bitsTransferConfiguration.IsFileShare)
                        .AddParameter("customHeaders", _bitsTransferConfiguration.CustomHeaders);
                    var results = await powerShell.InvokeAsync();
                    // Only the first output object is inspected. If its text is a status name such
                    // as "Error", that status is returned; no output or unrecognised text falls
                    // through to the Error result below.
                    if (results.Count > 0 &&
                        Enum.TryParse(results[0].ToString(), out DistributedActionStatus downloadAttemptStatusStr))
                    {
                        return new DownloadFileResult(packageSourceId, downloadAttemptStatusStr, false);
                    }

                    OnVerbose($"Unable to determine BITS transfer status.");
                    return new DownloadFileResult(packageSourceId, DistributedActionStatus.Error, false);
                }
            }
            catch (Exception e)
            {
                // The exception is reported and control falls through. The try block returns on
                // every path that does not throw, so the code below runs only after an exception.
                OnError(Knowledgebase.GetDownloadFileError(e, this));
            }

            // The extra verbose line is suppressed when the caller has already logged, just like
            // the throttling notice above.
            if (!hasPreviouslyLoggedErrorOrWarning)
            {
                OnVerbose("BITS transfer failed due to an unknown error");
            }

            return new DownloadFileResult(packageSourceId, DistributedActionStatus.Error, false);
        }
     }
}
