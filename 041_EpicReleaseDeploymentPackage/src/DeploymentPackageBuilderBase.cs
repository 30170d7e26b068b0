/*
 * Turns a deployment package configuration into an installable package. Build asks the subclass
 * for an empty package object, then fills it inside a RethrowErrorsObserver. Deployment info is
 * corrected for the 32-bit Program Files placeholder, package file paths are resolved through the
 * download helper, and IIS, Windows service and shortcut installers are added before the subclass
 * extension hook runs. The placeholder's root comes from the configured drive when that is a fixed
 * local drive. Otherwise it is the download helper's default directory when defaulting is allowed,
 * and in any other case an exception is thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Epic.Release.Administration;
using Epic.Release.Administration.Service;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using IFileInfo = Epic.Release.IO.IFileInfo;

namespace Epic.Release.Deployment.Package {
    public abstract class DeploymentPackageBuilderBase<TConfiguration, TPackage>
        : InstallablePackageBuilderBase<TConfiguration>
        where TConfiguration : class, IDeploymentPackageConfiguration
        where TPackage : DeploymentPackage {
        /// <summary>
        /// Name of the naming variable that holds the application drive; GetCorrectedDeploymentInfo
        /// overwrites its value with the full 32-bit Program Files root.
        /// </summary>
        private static readonly string s_32BitProgramFilesRoot = "ProgramFiles";
        private static readonly string s_DefaultToDistributedDrive = "DefaultToDistributedDrive";
        /// <summary>
        /// Bracketed form of the root variable name, used as the path token that
        /// GetCorrectedDeploymentInfo replaces in each payload destination.
        /// </summary>
        public static string Bit32ProgramFiles = $"[{s_32BitProgramFilesRoot}]";

        private readonly IDownloadHelper _downloadHelper;

        public DeploymentPackageBuilderBase(IDownloadHelper downloadHelper) {
            _downloadHelper = downloadHelper ?? throw new ArgumentNullException(nameof(downloadHelper));
        }

        public override IInstallable Build(TConfiguration configuration) {
            if (configuration == null) {
                throw new ArgumentNullException(nameof(configuration));
            }

            // The subclass creates the package before any property is set, so CreatePackageObject
            // sees only the raw configuration.
            var package = CreatePackageObject(configuration);
            using (new RethrowErrorsObserver(package)) {
                SetPackageProperties(configuration, package);
            }
            return package;
        }

        protected abstract TPackage CreatePackageObject(TConfiguration configuration);

        public static string GetPathIn32BitProgramFiles(string subPath) {
            return FileSystemOperations.CombinePath(Bit32ProgramFiles, subPath);
        }

        /// <summary>
        /// Mutates the given info in place and returns the same instance. Worked case: variables
        /// ProgramFiles 'D' and DefaultToDistributedDrive 'False', with D a fixed drive on a 64-bit
        /// OS, set ProgramFiles to D's formatted drive root combined with 'Program Files (x86)'. A
        /// payload destination '[ProgramFiles]\App' then becomes that root followed by 'App'.
        /// </summary>
        private PackageDeploymentInfo GetCorrectedDeploymentInfo(PackageDeploymentInfo info) {
            var containsRootVariable = info.DeploymentNamingVariables.ContainsKey(s_32BitProgramFilesRoot);
            // Without the root variable nothing is rewritten, so any bracketed tokens in the
            // payload map are left as they are.
            if (!containsRootVariable) {
                return info;
            }

            var applicationDrive = info.DeploymentNamingVariables[s_32BitProgramFilesRoot];

            // An available drive wins even when DefaultToDistributedDrive is true; the download
            // helper's default is used only for an empty or non-fixed drive.
            if (IsDriveAvailable(applicationDrive)) {
                info.DeploymentNamingVariables[s_32BitProgramFilesRoot] =
                    Build32BitProgramFilesRootPath(info.DeploymentNamingVariables[s_32BitProgramFilesRoot]);
            } else if (ShouldDefaultToDistributedDrive(applicationDrive, info)) {
                info.DeploymentNamingVariables[s_32BitProgramFilesRoot] =
                    _downloadHelper.GetDefault32BitProgramFilesDirectory();
            } else {
                throw new InvalidOperationException($"The specified application drive '{applicationDrive}' is not available.");
            }

            // The map is rebuilt into a new dictionary with the same keys, and only the values
            // have the token replaced, case-sensitively, by string.Replace.
            var newPayload = new Dictionary<string, string>();
            var newPayloadDestinationMap = info.PayloadDestinationMap;
            foreach (var kvp in newPayloadDestinationMap) {
                newPayload[kvp.Key] = kvp.Value.Replace(Bit32ProgramFiles, info.DeploymentNamingVariables[s_32BitProgramFilesRoot]);
            }
            info.PayloadDestinationMap = newPayload;

            return info;
        }

        private static string Build32BitProgramFilesRootPath(string applicationDrive) {
            var driveRoot = FileSystemOperations.FormatAsDrivePath(applicationDrive);
            // On a 64-bit OS the x86 folder is where 32-bit programs go; on a 32-bit OS the plain
            // folder already is the 32-bit one.
            var programFilesDirectory = Environment.Is64BitOperatingSystem ? $"Program Files (x86)" : $"Program Files";

            return FileSystemOperations.CombinePath(driveRoot, programFilesDirectory);
        }

        /// <summary>
        /// True when the DefaultToDistributedDrive key is absent, when no drive was given, or when
        /// the key parses as true; a value that fails to parse, such as 'yes', counts as false.
        /// </summary>
        private static bool ShouldDefaultToDistributedDrive(string applicationDrive, PackageDeploymentInfo info) {
            var defaultToDistributed = false;
            return !info.DeploymentNamingVariables.ContainsKey(s_DefaultToDistributedDrive) ||
                string.IsNullOrEmpty(applicationDrive) ||
                info.DeploymentNamingVariables.ContainsKey(s_DefaultToDistributedDrive) &&
                bool.TryParse(info.DeploymentNamingVariables[s_DefaultToDistributedDrive],
                out defaultToDistributed) && defaultToDistributed;
        }

        /// <summary>
        /// Each access builds a new dictionary with an empty drive and defaulting on.
        /// GetCorrectedDeploymentInfo resolves it to the download helper's default directory,
        /// because an empty drive is never available.
        /// </summary>
        public static Dictionary<string, string> ProgramFiles32BitDeploymentVariables
            => GetProgramFiles32BitDeploymentVariables(true, null);

        /// <summary>
        /// Writes the flag with bool.ToString, giving 'True' or 'False', which bool.TryParse in
        /// ShouldDefaultToDistributedDrive reads back; a null drive is stored as an empty string.
        /// </summary>
        public static Dictionary<string, string> GetProgramFiles32BitDeploymentVariables(bool defaultToDistributedDrive, string applicationDrive) {
            return new Dictionary<string, string> {
                { s_32BitProgramFilesRoot, string.IsNullOrEmpty(applicationDrive) ? string.Empty : applicationDrive },
                { s_DefaultToDistributedDrive, defaultToDistributedDrive.ToString() }
            };
        }

        /// <summary>
        /// Deployment info is corrected first, so a drive error throws before any installer is
        /// added; SetExtendedPackageProperties runs last and sees every other property already set.
        /// </summary>
        private void SetPackageProperties(TConfiguration configuration, TPackage package) {
            package.DeploymentInfo = GetCorrectedDeploymentInfo(configuration.DeploymentInfo);
            package.Force = configuration.Force;

            package.BasePackage = GetPackageFileInfo(configuration.BasePackage);
            package.PackPackage = GetPackageFileInfo(configuration.PackPackage);
            package.CustomPackPackage = GetPackageFileInfo(configuration.CustomPackPackage);

            // Null collections are skipped. Each web application gets any extra web configuration
            // settings the subclass supplies, and its installer uses ErrorOnFailure for
            // network-directory permission problems.
            if (configuration.WebApplications != null) {
                foreach (var webApplication in configuration.WebApplications) {
                    var additionalWebConfigurationSettings =
                        GetAdditionalWebConfigurationSettings(configuration, webApplication.WebApplicationId);

                    WebApplicationHelper.AddIisInstaller(package, webApplication, additionalWebConfigurationSettings, NetworkDirectorySetPermissionBehavior.ErrorOnFailure);
                }
            }

            if (configuration.WindowsServices != null) {
                foreach (var windowsService in configuration.WindowsServices) {
                    WindowsServiceHelper.AddServiceInstaller(package, windowsService);
                }
            }

            ShortcutHelper.AddShortcutInstallers(package);

            SetExtendedPackageProperties(configuration, package);
        }

        /// <summary>
        /// Only the Fixed drive type counts as available; other drive types, an empty name and any
        /// exception from DriveInfo all give false.
        /// </summary>
        private bool IsDriveAvailable(string drive) {
            if (string.IsNullOrEmpty(drive)) {
                return false;
            }

            try {
                var driveInfo = new DriveInfo(FileSystemOperations.FormatAsDrivePath(drive));
                return driveInfo.DriveType == DriveType.Fixed;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// A null entry yields a null package file, so an absent pack stays absent. Otherwise the
        /// path comes from the download helper's destination file, and the hash is copied from the
        /// configuration.
        /// </summary>
        private IPackageFileInfo GetPackageFileInfo(IDestinationFileInfo destinationFileInfo) {
            if (destinationFileInfo == null) {
                return null;
            }

            IFileInfo destinationFile = _downloadHelper.GetDestinationProvider(
                new DestinationFileInfo(destinationFileInfo.FileName, destinationFileInfo.FileHash))
                .GetDestinationFile();

            return new PackageFileInfo {
                Hash = destinationFileInfo.FileHash,
                Path = destinationFile.FullName
            };
        }

        /// <summary>
        /// Hook for subclasses; the default yields no extra settings.
        /// </summary>
        protected virtual IEnumerable<Epic.Release.Administration.Web.IWebConfigurationSetting<Epic.Release.Administration.Web.IWebConfigurationDocument>> GetAdditionalWebConfigurationSettings(TConfiguration configuration, string webApplicationId) {
            yield break;
        }

        protected virtual void SetExtendedPackageProperties(TConfiguration configuration, TPackage package) {
        }
    }
}
