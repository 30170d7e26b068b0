using System.Linq;
using System;
using System.IO;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.EnterpriseServices.ManagedDeployment;
using Epic.Release.Administration.Web;
using Epic.Release.Deployment;
using Epic.Release.Deployment.WindowsInstaller;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Versioning;
using Microsoft.Web.Administration;

namespace Epic.EnterpriseServices.Deployment
{
    /// <summary>
    /// Installable package for installing/upgrading/removing Interconnect instances.
    /// Supports IsInstalled.
    /// Supports Install.
    /// Supports Upgrade from an Interconnect installer of any version.
    /// Supports Remove.
    /// </summary>
    public class InterconnectPackage : InstallablePackageBase, IEpicInstallable
    {
        /// <summary>
        /// One validator per package. InstallInternal subscribes to it only around the Validate
        /// call.
        /// </summary>
        private readonly PackageFileValidator _packageFileValidator = new PackageFileValidator();

        /// <summary>
        /// Creates a new package for installing/upgrading/removing Interconnect instances.
        /// </summary>
        public InterconnectPackage() { }

        /// <summary>
        /// This MSI Package contains the Interconnect to be installed.
        /// </summary>
        public EpicMsiPackage MsiPack { get; set; }

        /// <summary>
        /// The file info associated with the <see cref="MsiPack" />.
        /// </summary>
        internal IPackageFileInfo MsiPackageFile { get; set; }

        /// <summary>
        /// Environment associations.
        /// </summary>
        internal OdbcEnvironmentUserCoupler[] Environments { get; set; }

        /// <summary>
        /// Name of the instance.
        /// </summary>
        internal string InstanceName { get; set; }

        /// <summary>
        /// This class only writes ApplicationDrive to the debug log; it does not read it anywhere
        /// else.
        /// </summary>
        internal string ApplicationDrive { get; set; }

        /// <summary>
        /// GetStringRepresentation calls ToString on this, so MsiPack must be set before the
        /// package is printed.
        /// </summary>
        private IEpicInstallable EpicWindowsInstallable
        {
            get { return MsiPack; }
        }

        /// <summary>
        /// This is passed unchanged to InstanceInstaller; nothing else in this class reads it.
        /// </summary>
        internal bool IsRegisteredInKuiper { get; set; }

        /// <summary>
        /// Determines the instance name using the versioned convention: "Name.Major.Minor.Revision".
        /// </summary>
        internal string VersionedInstanceName { get { return DeploymentConstants.GetVersionedInstanceName(InstanceName, PackageVersion); } }

        /// <summary>
        /// Determines the instance name using the installer version convention: "Name.Major.Minor.Revision".
        /// </summary>
        internal string InstallerVersionInstanceName { get { return DeploymentConstants.GetVersionedInstanceName(InstanceName, ((MinimalPackageVersion)InstallerVersion)?.Version); } }

        /// <summary>
        /// Defines the messages to show while checking TempTraceFiles access.
        /// </summary>
        internal InstanceHelpers.TraceFileDirectoryPermissionMessages TraceFilePermissionMessages { get; set; }

        /// <summary>
        /// The versioning information of the Interconnect installer, as detected from
        /// the .msipack file.
        /// </summary>
        public PackageVersion InstallerVersion { get { return MsiPack?.InstallerVersion; } }

        /// <summary>
        /// The version application to the package.
        /// </summary>
        public Version PackageVersion { get; set; }

        /// <summary>
        /// Whether MCM is being used. False for MC.
        /// </summary>
        public bool IsMCM { get; set; }

        /// <summary>
        /// When true, GetStatus passes it to CompareNetConfig and skips the EMP registry check.
        /// </summary>
        public bool IsChroniclesConfigured { get; set; }

        /// <summary>
        /// IIS Web site in which to install.
        /// </summary>
        public string Website { get; set; }

        #region IEpicInstallable Members

        /// <summary>
        /// Returns True if all HasInstallData properties are True.
        /// </summary>
        public override bool HasInstallData
        {
            get
            {
                // A whitespace-only path counts as missing. Website and InstanceName are rejected
                // only when null or empty, so "  " passes for them.
                return !string.IsNullOrWhiteSpace(MsiPackageFile?.Path) &&
                    !string.IsNullOrEmpty(Website) && !string.IsNullOrEmpty(InstanceName);
            }
        }

        /// <summary>
        /// Returns True if all HasUninstallData properties are True.
        /// </summary>
        public override bool HasUninstallData { get { return !string.IsNullOrEmpty(InstanceName); } }

        /// <summary>
        /// The checks run in order and the first one that fails decides the result. Installed is
        /// returned only when every check passes, or when there is no InstanceName. Any exception
        /// is reported as error 25201 and gives Failed.
        /// </summary>
        protected override InstallationStatus GetStatus()
        {
            try
            {
                using (var activity = GenerateProgressActivity("Checking Interconnect status", "Determining next steps"))
                {
                    // Unset values are logged as empty text rather than skipped.
                    OnDebug($"MsiPackPath = {MsiPackageFile?.Path}");
                    OnDebug($"MsiPackVersion = {InstallerVersion}");
                    OnDebug($"ApplicationDrive = {ApplicationDrive}");
                    OnDebug($"Website = {Website}");
                    if (!string.IsNullOrEmpty(InstanceName))
                    {
                        OnDebug($"InstanceName = {InstanceName}");
                    }

                    // Environments may be null. It is then only left out of the log here and
                    // passed on as is to the proxy checks below.
                    if (Environments != null)
                    {
                        foreach (OdbcEnvironmentUserCoupler env in Environments)
                        {
                            OnDebug(string.Format("Environment = {0}:{1}", env.HostName, env.Port));
                            if (env.User != null)
                            {
                                OnDebug($"EMP User = {env.User.UserName}");
                            }
                        }
                    }

                    // With no instance name there is nothing to check, so the package reports
                    // Installed. InstallInternal skips on the same condition.
                    if (string.IsNullOrEmpty(InstanceName))
                    {
                        OnVerbose("Skipping install as no instances were defined");
                        return InstallationStatus.Installed;
                    }

                    activity.SendProgressRecord($"Checking the current staging instance was installed to version {PackageVersion}");
                    var installer = new InterconnectCommandProxy(MsiPack);

                    using (SubscribeTo(installer))
                    {
                        activity.SendProgressRecord("Checking the instance installation state");
                        // The lookup uses PackageVersion, not InstallerVersion, so it finds the
                        // instance for the requested version.
                        string versionedInstanceNameFullPath =
                            InterconnectDeploymentHelper.GetInstanceFullName(
                                DeploymentConstants.GetVersionedInstanceName(InstanceName, PackageVersion));

                        // Check to see if instance exists:
                        InterconnectInstances.Instance instance;
                        // An instance with no root folder is treated as absent, because every
                        // later check needs RootFolderPath.
                        if (!installer.TryGetInstance(versionedInstanceNameFullPath, out instance)
                            || string.IsNullOrEmpty(instance.RootFolderPath))
                        {
                            OnVerbose($"Could not find the instance {versionedInstanceNameFullPath}.");
                            OnDebug("No requested instances present, so returning absent");
                            return InstallationStatus.Absent;
                        }

                        // A version mismatch gives PartiallyInstalled rather than NotInstalled, so
                        // the existing instance is upgraded in place.
                        if (!installer.CheckInstanceIsAtMsiPackVersion(instance.RootFolderPath, PackageVersion, false))
                        {
                            OnVerbose(
                                $"Found the instance {versionedInstanceNameFullPath}, which is " +
                                "not the same version and will be upgraded.");

                            OnDebug("One or more instance will be upgraded so returning partial");
                            return InstallationStatus.InstalledInDifferentConfiguration;
                        }

                        // Check for the configuration to ensure it matches...
                        if (installer.CompareNetConfig(
                                instance.RootFolderPath,
                                Environments,
                                PackageVersion,
                                updateFile: false,
                                IsChroniclesConfigured))
                        {
                            // A true result from CompareNetConfig is taken to mean out of sync.
                            // updateFile is false here because this is only a status check.
                            OnDebug("The environment configuration is not in sync so returning partial");
                            return InstallationStatus.InstalledInDifferentConfiguration;
                        }

                        // A true result is taken to mean out of sync, as with CompareNetConfig.
                        if (!IsChroniclesConfigured && installer.SetOrCheckEmpRegKey(InstanceName, Website, Environments, false))
                        {
                            OnDebug("The EMP configuration is not in sync so returning partial");
                            return InstallationStatus.InstalledInDifferentConfiguration;
                        }

                        // When doing both Install and Configuration, if nothing available in Install, the config 
                        // will never run. Return Partial and let config data do whatever it needs to do
                        if (!HasInstallData)
                        {
                            return InstallationStatus.InstalledInDifferentConfiguration;
                        }

                        // Verify that the URI-Stem is in the IIS web logs for the site.
                        LogExtFileFlags logFields = IisFunctions.GetDefaultIisLogFields();
                        // This is checked last, so it is reached only when the instance, version
                        // and configuration already match.
                        if (!logFields.HasFlag(LogExtFileFlags.UriStem))
                        {
                            OnDebug("The IIS logging doesn't include Uri Stem");
                            return InstallationStatus.InstalledInDifferentConfiguration;
                        }

                        OnDebug("The IIS logging includes Uri Stem");
                        return InstallationStatus.Installed;
                    }
                }
            }
            catch (Exception x)
            {
                // The exception goes to the debug log before the classified error is raised.
                OnDebug(x);
                OnError(Knowledgebase.GetUnexpectedStatusError(x, this));
                return InstallationStatus.Broken;
            }
        }

        protected override string GetStringRepresentation()
        {
            return EpicWindowsInstallable.ToString();
        }

        protected override void InstallInternal(bool whatIf, bool isRepair)
        {
            // A what-if run only logs. No validation runs and no proxy is created.
            if (whatIf)
            {
                OnVerbose("Installing Interconnect");
                return;
            }

            try
            {
                if (string.IsNullOrEmpty(InstanceName))
                {
                    OnVerbose("Skipping install as no instances were defined");
                    return;
                }

                using (SubscribeTo(_packageFileValidator))
                {
                    // A failed validation ends the install with a verbose message only; no error
                    // is raised here.
                    if (!_packageFileValidator.Validate(MsiPackageFile, whatIf))
                    {
                        OnVerbose("Package validation failed. Skipping install.");
                        return;
                    }
                }

                using (GenerateProgressActivity("Installing Interconnect", "Determining next steps"))
                {
                    // isRepair is passed through to the proxy; this class does not act on it.
                    var installer = new InterconnectCommandProxy(MsiPack, whatIf, isRepair);
                    var instanceInstaller = new InstanceInstaller(
                        this,
                        installer,
                        new InstanceLocatorFactory(),
                        new SystemFileSystemInfoFactory(),
                        IsRegisteredInKuiper,
                        TraceFilePermissionMessages);

                    using (SubscribeTo(instanceInstaller))
                    {
                        instanceInstaller.Run();
                    }

                    OnDebug("Finished installs");
                }
            }
            catch (Exception x)
            {
                // Exceptions are reported as error 25202 and not rethrown, so the caller only sees
                // the error event.
                OnError(Knowledgebase.GetUnexpectedInterconnectInstallError(x, this));
                OnDebug(x);
            }
        }

        /// <summary>
        /// Unlike install, this neither checks InstanceName nor validates the package file.
        /// </summary>
        protected override void UninstallInternal(bool whatIf)
        {
            if (whatIf)
            {
                OnVerbose("Uninstalling Interconnect");
                return;
            }

            try
            {
                using (GenerateProgressActivity("Uninstalling Interconnect", "Determining next steps"))
                {
                    // Repair never applies to an uninstall, so false is passed.
                    var interconnectUninstaller = new InterconnectCommandProxy(MsiPack, whatIf, false);
                    var instanceUninstaller = new InstanceUninstaller(
                        this,
                        interconnectUninstaller,
                        new InstanceLocatorFactory());

                    using (SubscribeTo(instanceUninstaller))
                    {
                        instanceUninstaller.Run();
                    }

                    OnDebug("Finished uninstall");
                }
            }
            catch (Exception x)
            {
                OnDebug(x);
                OnError(Knowledgebase.GetUnexpectedInterconnectUninstallError(x, this));
            }
        }
        #endregion IEpicInstallable Members
    }
}
