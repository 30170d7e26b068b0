using System;
using System.IO;
using Epic.Release.Distributed.ActionData;
using Epic.Release.IO;
using Epic.Release.Versioning;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Helper class that performs all the IO actions for InstallExe
    /// </summary>
    public interface IInstallExeHelper
    {
        /// <summary>
        /// Get the file info handler for the list of  previously installed versions
        /// </summary>
        /// <param name="data">Data that helps calculate the installed version's file info</param> 
        IFileInfo GetInstalledVersionsFileInfo(IInstallExeHelperData data);

        /// <summary>
        /// Trim off anything after the first space from package name
        /// </summary>
        /// <param name="versionString">Version string to remove the revision number from</param>
        string RemoveRevisionNumber(string versionString);

        /// <summary>
        /// Gets the location where the package will be installed to
        /// </summary>
        /// <param name="data">Data that helps calculate the installed version's file info</param>
        string GetInstallLocation(IInstallExeHelperData data);

        /// <summary>
        /// Get the directory where the package will be installed to
        /// </summary>
        /// <param name="data">Data that helps calculate the installed version's file info</param>
        IDirectoryInfo GetInstallDirectory(IInstallExeHelperData data);

        /// <summary>
        /// Loads the contents of the specified file as a version
        /// </summary>
        /// <param name="fileInfo">File to load as a version (throws if it doesn't exist)</param>
        PreviouslyInstalledVersionsList LoadVersionList(IFileInfo fileInfo);

        /// <summary>
        /// Returns a version taking in an input string
        /// </summary>
        /// <param name="version">Version string</param>
        PackageVersion GetPackageVersion(string version);

        /// <summary>
        /// Checks if the version is a valid version based on regular expressions
        /// </summary>
        /// <param name="fileName">File to check</param>
        bool CheckIsVersionName(string fileName);

        /// <summary>
        /// Writes the file with the version information for previously installed versions
        /// </summary>
        /// <param name="installedVersionsList">Version list</param>
        /// <param name="file">The file to write to</param>
        void Write(PreviouslyInstalledVersionsList installedVersionsList, IFileInfo file);
    }
}
