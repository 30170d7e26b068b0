using Epic.Release.Automation;
using Epic.Release.Deployment.Commands;
using Epic.Release.Diagnostics;
using Microsoft.Deployment.WindowsInstaller;
using System;
using System.Management.Automation;
using System.Threading.Tasks;

namespace Epic.Release.Deployment.WindowsInstaller.Commands
{
    /// <summary>
    /// Prepares for installing an Epic 2017 package by removing the currently installed 2016 package if installed, or
    /// reports an error when a 2016 package would be installed over an installed 2017 package.
    /// </summary>
    [Cmdlet(
        VerbsData.ConvertTo,
        CommandNoun,
        RemotingCapability = RemotingCapability.PowerShell)]
    public class ConvertToECSM2017PackageCommand : Cmdlet
    {
        private const string CommandNoun = "ECSM2017Package";
        /// <summary>
        /// The command's name, formatted like a PowerShell cmdlet (Verb-Noun).
        /// </summary>
        public const string CommandName = VerbsData.ConvertTo + "-" + CommandNoun;

        /// <summary>
        /// Gets/sets the product code for the target 2016 package.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        public Guid ProductCode { get; set; }

        /// <summary>
        /// Gets/sets the package code for the 2016 package.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        public Guid PackageCode2016 { get; set; }

        /// <summary>
        /// If set, uninstalls the 2016 package prior to installing the 2017 package; otherwise checks that no 2017 package is installed.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter Installing2017 { get; set; }

        /// <summary>
        /// The switches to use when installing and logging.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        [WindowsInstallerLogModes]
        public InstallLogModes LoggingMode { get; set; }

        /// <summary>
        /// Gets/sets the file name of the log.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public String LogPath { get; set; }

        /// <summary>
        /// Runs in one of two modes. With Installing2017, it removes an installed 2016 package
        /// before the 2017 install. Without it, it refuses a 2016 install when a 2017 package is
        /// already present.
        /// </summary>
        protected override void ProcessRecord()
        {
            if (Installing2017)
            {
                if (Is2016PackageInstalled())
                {
                    WriteVerbose("Uninstalling Epic 2016 package prior to installation of Epic 2017");
                    // A separate package object, built only to uninstall the product using the
                    // 2016 package code and the caller's logging settings.
                    EpicMsiPackage package = new EpicMsiPackage();

                    // The uninstall runs on a worker task, while messages are pumped back on the
                    // cmdlet thread so that CmdletObserver can write output. Cmdlet writes are
                    // only allowed from the pipeline thread.
                    using (ISynchronizedAutomationObservable synchronized = AutomationObservable.Synchronized(package))
                    {
                        using (new CmdletObserver(this, synchronized))
                        {
                            package.ProductCode = ProductCode;
                            package.PackageCode = PackageCode2016;
                            package.Logging = LoggingMode;
                            package.LogPath = LogPath;
                            var uninstallTask = Task.Run(() => package.AsInstallable().Uninstall(false));
                            // Blocks until the task finishes, relaying its messages as they
                            // arrive. Result is read only after this, so it does not block first.
                            synchronized.WaitMessages(uninstallTask);
                            InstallationStatus status = uninstallTask.Result;

                            // Both NotInstalled and PresentNotRemoved count as acceptable
                            // outcomes. Any other status is reported as a non-terminating error,
                            // and processing continues.
                            if (status != InstallationStatus.Absent && status != InstallationStatus.PresentNotRemoved)
                            {
                                WriteError(PowerShellHelper.Translate(KnowledgebaseProviderBase.MakeError(new InvalidOperationException(
                                    "Failed to uninstall the Epic 2016 package. An Epic 2017 package cannot be installed over an existing Epic 2016 package."), "24058",
                                    "E17ConvFailedToUninstall16", ErrorDataType.DatabaseRecord, this).Message));
                            }
                        }
                    }
                }
                else
                {
                    WriteVerbose("Epic 2016 is not installed, skipping uninstallation");
                }
            }
            else
            {
                if(Is2017PackageInstalled())
                {
                    WriteError(PowerShellHelper.Translate(KnowledgebaseProviderBase.MakeError(new InvalidOperationException(
                        "An installed Epic 2017 package was found. An Epic 2016 package may not be installed."), "24059",
                        "E17ConvCannotInstall16Over17", ErrorDataType.DatabaseRecord, this).Message));
                }
                else
                {
                    WriteVerbose("No Epic 2017 installation found, Epic 2016 may be installed or updated");
                }
            }
        }

        /// <summary>
        /// Whether or not a 2016 ECSM product is installed.
        /// </summary>
        private bool Is2016PackageInstalled()
        {
            // The product counts as 2016 only if it is installed and its advertised package code
            // equals PackageCode2016.
            ProductInstallation installation = GetInstallation();

            // Guid.Parse throws if AdvertisedPackageCode is not a valid GUID string. That call
            // only runs when IsInstalled is true.
            return installation.IsInstalled
                && PackageCode2016 == Guid.Parse(installation.AdvertisedPackageCode);
        }

        private bool Is2017PackageInstalled()
        {
            ProductInstallation installation = GetInstallation();

            // Any installed package of this product whose package code differs from the 2016 code
            // is treated as 2017. The two checks are exact complements whenever the product is
            // installed.
            return installation.IsInstalled
                && PackageCode2016 != Guid.Parse(installation.AdvertisedPackageCode);
        }

        /// <summary>
        /// A new ProductInstallation is built on every call, so the two checks each query the
        /// installer afresh.
        /// </summary>
        private ProductInstallation GetInstallation() => new ProductInstallation(WindowsInstallerHelper.ToBracketedString(ProductCode));
    }
}
