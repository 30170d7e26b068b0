using System;
using System.IO;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Threading.Processes;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Deployment.WindowsInstaller.Package;

namespace Epic.EnterpriseServices.Deployment
{
    /// <summary>
    /// The file system, version checker and package steps of the Stargate install, kept apart so the package logic
    /// can be followed without them.
    /// </summary>
    internal class StargateSharedActions : AutomationObservableBase
    {
        /// <summary>
        /// Where the Stargate code lies in the package's extracted contents (the layout it has under an instance root).
        /// </summary>
        internal static readonly string RelativePathFromExtractToStargateCode =
            FileSystemOperations.CombinePath("Web", "App_Data", "Stargate");

        internal virtual bool DoesFileExist(string path)
        {
            return File.Exists(path);
        }

        internal virtual bool DoesDirectoryExist(string path)
        {
            return Directory.Exists(path);
        }

        internal virtual string GetExtractedStargateVersionCheckerPath(string stagingPath)
        {
            return FileSystemOperations.CombinePath(stagingPath, "Extract", RelativePathFromExtractToStargateCode, "StargateVersionChecker.exe");
        }

        /// <summary>
        /// Runs the version checker and takes the version it writes; null (with an error) when it gives none.
        /// </summary>
        internal virtual string GetStargateVersion(string versionCheckerPath)
        {
            OnDebug("Running " + versionCheckerPath);
            IProcessOutput result;
            try
            {
                result = new ProcessRunner().Run(new ProcessRunnerInput(versionCheckerPath)
                {
                    WorkingDirectoryPath = Path.GetDirectoryName(versionCheckerPath),
                    Timeout = System.Threading.Timeout.InfiniteTimeSpan,
                });
            }
            catch (StatusCodeException ex)
            {
                OnError(Knowledgebase.GetStargateSetVersionError(ex.Output.StandardError.Trim(), this));
                return null;
            }

            string output = result.StandardOutput.Trim();
            if (string.IsNullOrEmpty(output))
            {
                OnError(Knowledgebase.GetStargateDetermineVersionError(this));
                return null;
            }

            return output;
        }

        internal virtual bool ValidatePackageFile(IPackageFileInfo packageFile, bool whatIf)
        {
            var validator = new PackageFileValidator();
            using (SubscribeTo(validator))
            {
                return validator.Validate(packageFile, whatIf);
            }
        }

        /// <summary>
        /// Copies the MSI into the staging folder and extracts its files under Extract.
        /// </summary>
        internal virtual bool CreateStagingStargate(string stagingPath, string msiPath)
        {
            Directory.CreateDirectory(stagingPath);
            string stagingMsiPath = FileSystemOperations.CombinePath(stagingPath, Path.GetFileName(msiPath));
            File.Copy(msiPath, stagingMsiPath, true);
            OnDebug($"Copied '{msiPath}' to '{stagingMsiPath}'");

            string extractPath = FileSystemOperations.CombinePath(stagingPath, "Extract");
            Directory.CreateDirectory(extractPath);
            using (var package = new InstallPackage(stagingMsiPath, DatabaseOpenMode.ReadOnly))
            {
                package.WorkingDirectory = extractPath;
                package.ExtractFiles();
            }

            OnDebug($"Extracted the package into '{extractPath}'");
            return true;
        }
    }
}
