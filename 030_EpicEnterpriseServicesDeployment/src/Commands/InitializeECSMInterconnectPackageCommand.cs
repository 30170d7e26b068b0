/*
 * Builds an InterconnectPackage from cmdlet parameters and writes it to the pipeline. The Install
 * parameter set names an MSI file, and the Uninstall set names a product code instead.
 * ProcessRecord first fills an EpicMsiPackage with the package source, logging options and
 * installer properties. It then copies that package and the instance settings onto the output
 * package. An ErrorObserver watches the output package, and the object is written only when no
 * error was reported during this setup.
 */
using System;
using System.Collections;
using System.Management.Automation;
using Epic.EnterpriseServices.ManagedDeployment;
using Epic.Release.Automation;
using Epic.Release.Deployment;
using Epic.Release.Deployment.Commands;
using Epic.Release.Deployment.WindowsInstaller;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Microsoft.Deployment.WindowsInstaller;

namespace Epic.EnterpriseServices.Deployment.Commands
{
    /// <summary>
    /// This cmdlet returns an object representing an Interconnect deployment configured
    /// </summary>
    [Cmdlet(VerbsData.Initialize, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell,
        DefaultParameterSetName = InstallParameterSet)]
    [OutputType(typeof(InterconnectPackage))]
    public class InitializeECSMInterconnectPackageCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = VerbsData.Initialize;
        private const string CmdletNoun = "ECSMInterconnectPackage";

        private const string InstallParameterSet = "Install";
        private const string UninstallParameterSet = "Uninstall";

        private const string Alias = "inicpkg";

        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }

        public static string CommandName => $"{CmdletVerb}-{CmdletNoun}";

        /// <summary>
        /// LoggingMode gets its default here because PSDefaultValue only documents a default in
        /// help and does not assign it.
        /// </summary>
        public InitializeECSMInterconnectPackageCommand()
        {
            LoggingMode = InstallLogModes.None;
        }

        [Parameter(Mandatory = true, ParameterSetName = InstallParameterSet)]
        [ValidateNotNull]
        [PackageFileInfo]
        public IPackageFileInfo? MsiPackageFile { get; set; }

        [Parameter(Mandatory = true, ParameterSetName = UninstallParameterSet)]
        public Guid ProductCode { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = InstallParameterSet, ValueFromPipelineByPropertyName = true)]
        [AllowNull]
        [AllowEmptyCollection]
        [PSDefaultValue(Value = null)]
        public OdbcEnvironmentUserCoupler[]? Environments { get; set; }

        [Parameter(Mandatory = true, ParameterSetName = InstallParameterSet)]
        [Parameter(Mandatory = true, ParameterSetName = UninstallParameterSet)]
        [ValidateNotNull]
        public string? InstanceName { get; set; }

        [Parameter(Mandatory = true, ParameterSetName = InstallParameterSet)]
        [Parameter(Mandatory = true, ParameterSetName = UninstallParameterSet)]
        [ValidateNotNull]
        public string? Website { get; set; }

        [Parameter(Mandatory = true, ParameterSetName = InstallParameterSet)]
        [Parameter(Mandatory = true, ParameterSetName = UninstallParameterSet)]
        [ValidateNotNullOrEmpty]
        public string? ApplicationDrive { get; set; }

        /// <summary>
        /// This is a plain bool rather than a switch, so Install callers must pass $true or $false
        /// explicitly.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = InstallParameterSet)]
        public bool IsRegisteredInKuiper { get; set; }

        [Parameter(ParameterSetName = InstallParameterSet)]
        public SwitchParameter WarnIfErrorSettingTraceFileDirectory { get; set; }

        [Parameter(Mandatory = true, ParameterSetName = InstallParameterSet)]
        [Parameter(Mandatory = true, ParameterSetName = UninstallParameterSet)]
        public Version? PackageVersion { get; set; }

        [Parameter(ParameterSetName = InstallParameterSet)]
        [Parameter(ParameterSetName = UninstallParameterSet)]
        public SwitchParameter IsMCM { get; set; }

        [Parameter(ParameterSetName = InstallParameterSet)]
        [Parameter(ParameterSetName = UninstallParameterSet)]
        public SwitchParameter IsChroniclesConfigured { get; set; }

        [Parameter]
        [PSDefaultValue(Value = InstallLogModes.None)]
        [WindowsInstallerLogModes]
        public InstallLogModes LoggingMode { get; set; }

        [Parameter]
        [ValidateNotNullOrEmpty]
        public string? WindowsInstallerLogPath { get; set; }

        /// <summary>
        /// Each entry becomes an installer property, with its key and value converted by ToString.
        /// </summary>
        [Parameter]
        [ValidateNotNull]
        public IDictionary? Property { get; set; }
        
        protected sealed override void ProcessRecord()
        {
            var outputPackage = new InterconnectPackage();

            // The observers are nested so that both CmdletObserver scopes close before HasError is
            // checked.
            using (var outputCheckingObserver = new ErrorObserver(outputPackage))
            {
                using (new CmdletObserver(this, outputPackage))
                {
                    var packageToPromote = new EpicMsiPackage();

                    // This observer covers only the MSI package setters.
                    // SetPropertiesOnInterconnectPackage runs outside it but still inside the
                    // output package observer.
                    using (new CmdletObserver(this, packageToPromote))
                    {
                        SetPropertiesOnMsiPackage(packageToPromote);
                    }

                    SetPropertiesOnInterconnectPackage(outputPackage, packageToPromote);
                }

                // When an error was seen, nothing is written and no error record is added here, so
                // the caller gets no package.
                if (outputCheckingObserver.HasError == false)
                {
                    WriteObject(outputPackage);
                }
            }
        }

        /// <summary>
        /// Copies the instance settings onto the output package and attaches the configured MSI
        /// package. The null-forgiving operators rely on the mandatory parameters. The trace-file
        /// switch maps to ErrorsAsWarnings when present and AllowErrors otherwise.
        /// </summary>
        private void SetPropertiesOnInterconnectPackage(InterconnectPackage outputPackage, EpicMsiPackage msiPackage)
        {
            // Null environments works fine, but an empty list breaks configeditor/edconf.
            if (Environments?.Length > 0)
            {
                outputPackage.Environments = Environments;
            }
            // FormatAsDrivePath normalizes ApplicationDrive for the package, while INSTALLDIR
            // below combines the value as passed.
            outputPackage.ApplicationDrive = FileSystemOperations.FormatAsDrivePath(this.ApplicationDrive!);
            outputPackage.InstanceName = this.InstanceName!;
            outputPackage.MsiPackageFile = this.MsiPackageFile;
            outputPackage.MsiPack = msiPackage;
            outputPackage.PackageVersion = this.PackageVersion!;
            outputPackage.IsMCM = IsMCM;
            outputPackage.IsChroniclesConfigured = IsChroniclesConfigured;
            outputPackage.IsRegisteredInKuiper = this.IsRegisteredInKuiper;
            outputPackage.Website = this.Website!;
            outputPackage.TraceFilePermissionMessages =
                WarnIfErrorSettingTraceFileDirectory
                    ? InstanceHelpers.TraceFileDirectoryPermissionMessages.ErrorsAsWarnings
                    : InstanceHelpers.TraceFileDirectoryPermissionMessages.AllowErrors;
        }

        /// <summary>
        /// Chooses the package source. With no MSI path, as in the Uninstall set where
        /// MsiPackageFile is null, ProductCode is used. Otherwise the file is used and ProductCode
        /// is left unset.
        /// </summary>
        private void SetPropertiesOnMsiPackage(EpicMsiPackage outputPackage)
        {
            if (string.IsNullOrEmpty(MsiPackageFile?.Path))
            {
                // ProductCode is never bound in the Install set, so a file object with an empty
                // Path there would assign Guid.Empty.
                outputPackage.ProductCode = ProductCode;
            }
            else
            {
                outputPackage.PackageFile = MsiPackageFile;
            }

            SetPropertiesOnWindowsInstaller(outputPackage);
        }

        private void SetPropertiesOnWindowsInstaller(WindowsInstallerPackageBase outputPackage)
        {
            outputPackage.Logging = LoggingMode;
            outputPackage.LogPath = WindowsInstallerLogPath;

            outputPackage.AllowAnyRemovedUpdates = true;

            if (Property != null)
            {
                foreach (DictionaryEntry entry in Property)
                {
                    var entryKey = entry.Key?.ToString();
                    var entryValue = entry.Value?.ToString();

                    outputPackage.Properties.Add(entryKey, entryValue);
                }
            }

            // This is assigned after the caller's Property entries, so any INSTALLDIR passed
            // through Property is replaced by the fixed program folder under ApplicationDrive.
            outputPackage.Properties["INSTALLDIR"] =
                FileSystemOperations.CombinePath(this.ApplicationDrive, "Program Files (x86)\\Epic");
        }
    }
}
