using System;
using System.Collections.Generic;
using System.IO;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Diagnostics;
using Epic.Release.Versioning;
using Microsoft.Win32;
using TypeRegistryException = Epic.Release.Distributed.Registry.RegistryException;
using Epic.Release.Distributed.Registry;
using Epic.Release.IO;
using Epic.Release.Distributed.ActionHelpers;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Installs the specified application to the machine using the distributed agent for remote execution
    /// </summary>
    public class InstallExeWorker : InstallExeWorkerBase<InstallExeData>
    {
        /// <summary>
        /// Defines the default version list for an install
        /// </summary>
        private PreviouslyInstalledVersionsList _versionsList = PreviouslyInstalledVersionsList.GetDefault();
        private readonly IInstallExeHelper _helper;

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallExeWorker"/> class.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <param name="distributedActionWorkerContext">The distributed action worker context.</param>
        public InstallExeWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext) :
            this(job,
                distributedActionWorkerContext,
                ClientContextFactory.GetClientContext(),
                new InstallExeHelper(
                    ClientContextFactory.GetClientContext(),
                    new SystemFileSystemOperations().Json,
                    new SystemFileSystemInfoFactory(),
                    new ApplicationDriveProvider()))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallExeWorker"/> class.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <param name="distributedActionWorkerContext">The distributed action worker context.</param>
        /// <param name="context">The client context being used by the worker.</param>
        /// <param name="helper">The helper.</param>
        /// <exception cref="ArgumentNullException">Thrown if any parameters are null.</exception>
        internal InstallExeWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext, IClientContext context,
            IInstallExeHelper helper) : base(job, distributedActionWorkerContext, context)
        {
            _helper = helper ?? throw new ArgumentNullException(nameof(helper));
        }

        /// <summary>
        /// Constructs the command line args for the install.
        /// </summary>
        protected internal override string GetCommandLineArgs()
        {
            // The install location comes first, then any downgrade flag, then the job's own
            // arguments. GetDowngradeCmdArg can throw when a downgrade is not allowed, and that
            // fails the whole argument build.
            var installArg = CreateInstallLocationArg();
            var downgradeCommand = GetDowngradeCmdArg();
            //Only trim for white space at the beginning and end as well as any space in between command line args won't be affected.
            return $"{installArg} {downgradeCommand} {Data.CommandArgs}".Trim();
        }

        /// <summary>
        /// Updates the installed versions list, most likely with a new installed version.
        /// </summary>
        protected internal override void UpdateInstalledVersionsList()
        {
            // Runs only when the job asks for the already-installed check. A null
            // AlreadyInstalledData or a false flag leaves the versions file untouched.
            if (Data.AlreadyInstalledData?.CheckIfAlreadyInstalled ?? false)
            {
                // The list is read here and fully replaced below. Afterwards it holds only entries
                // for this AppId that still have a matching top-level version directory, plus the
                // expected version when it was missing.
                _versionsList = _helper.LoadVersionList(_helper.GetInstalledVersionsFileInfo(Data));
                var installVersions = new List<PreviouslyInstalledVersion>();
                var installRootDirectory = _helper.GetInstallDirectory(Data);
                //Check the remaining directories and add them to the file
                var alreadyInstalled = true;
                // Only direct subfolders whose names parse as versions are considered. Deeper
                // folders and other names are ignored.
                foreach (var dir in installRootDirectory.EnumerateDirectories("*", SearchOption.TopDirectoryOnly))
                {
                    if (_helper.CheckIsVersionName(dir.Name))
                    {
                        var installedVersion = _helper.GetPackageVersion(dir.Name);
                        foreach (var installedVer in _versionsList.InstalledVersions)
                        {
                            // Entries belonging to other application ids are skipped and are not
                            // carried into the rewritten list.
                            if ((int)Data.AlreadyInstalledData.AppId == installedVer.ApplicationId)
                            {
                                // An entry is kept only when both the file and a directory on disk
                                // agree on the version, compared case-insensitively.
                                if (installedVer.Version.Equals(installedVersion.ToString(), StringComparison.OrdinalIgnoreCase))
                                {
                                    var versionsFileEntry = new PreviouslyInstalledVersion
                                    {
                                        ApplicationId = (short)Data.AlreadyInstalledData.AppId,
                                        Version = installedVersion.ToString()
                                    };
                                    installVersions.Add(versionsFileEntry);
                                }

                                // Despite its name, the flag becomes false once the expected
                                // version is found in the file for this app. That prevents a
                                // second entry for it below.
                                if (alreadyInstalled &&
                                    installedVer.Version.Equals(Data.AlreadyInstalledData.ExpectedVersion.Version
                                        .ToString()))
                                {
                                    alreadyInstalled = false;
                                }
                            }
                        }

                    }
                }

                // The expected version is appended only when no existing entry for this app
                // matched it during the directory scan.
                if (alreadyInstalled)
                {
                    
                    var versionsFileEntry = new PreviouslyInstalledVersion
                    {
                        ApplicationId = (short)Data.AlreadyInstalledData.AppId,
                        Version = Data.AlreadyInstalledData.ExpectedVersion.ToString()
                    };
                    installVersions.Add(versionsFileEntry);
                }

                // Assigning the new list drops every previous entry that was not re-added above.
                _versionsList.InstalledVersions = installVersions;
                _helper.Write(_versionsList, _helper.GetInstalledVersionsFileInfo(Data));
            }
        }

        /// <summary>
        /// Updates the active version key.
        /// </summary>
        protected internal override void UpdateActiveVersionKey()
        {
            // All four values must be present; otherwise the active version key is left unchanged
            // without any message.
            if (Data.AlreadyInstalledData != null &&
                Data.AlreadyInstalledData.ExpectedVersion != null &&
                Data.AlreadyInstalledData.KeyToUpdate != null &&
                Data.InstallLocationRegKeyPath != null)
            {
                // The 32-bit view is the default. The 64-bit view is used only when the job
                // requests it and the OS is 64-bit.
                var hiveView = RegistryView.Registry32;
                if (Data.Use64BitRegistryIfAvailable && Environment.Is64BitOperatingSystem)
                    hiveView = RegistryView.Registry64;

                using (var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, hiveView))
                using (var subKey = hklm.OpenSubKey(Data.InstallLocationRegKeyPath, true))
                {
                    // OpenSubKey returns null for a missing key, so a missing key surfaces as the
                    // registry exception type callers already handle.
                    if (subKey == null)
                        throw new TypeRegistryException($"Could not read registry key \"{Data.InstallLocationRegKeyPath}\".");

                    //Version should ignore the revision number as it isn't meaningful to us so the value will always be 0
                    var version = Data.AlreadyInstalledData.ExpectedVersion.Version;
                    var installedVersion = new Version(version.Major, version.Minor, version.Build, 0);
                    subKey.SetValue(Data.AlreadyInstalledData.KeyToUpdate, installedVersion);
                    OnVerbose($"Updated the active version registry key to be: {installedVersion}");
                }
            }
        }

        /// <summary>
        /// Creates the install location argument.
        /// </summary>
        /// <returns>A string containing the install location argument.</returns>
        private string CreateInstallLocationArg()
        {
            var installLocation = _helper.GetInstallLocation(Data);
            // Quoting keeps a path with spaces as one argument. Trimming separators keeps a
            // trailing backslash out of the spot before the closing quote, where Windows argument
            // parsing reads \" as a literal quote.
            installLocation = "\"" + FileSystemOperations.TrimSeparators(installLocation) + "\"";
            return PrependInstallArgKey(installLocation);
        }

        /// <summary>
        /// Gets the downgrade command argument.
        /// </summary>
        /// <returns>A string containing the downgrade command argument.</returns>
        private string GetDowngradeCmdArg()
        {
            // No downgrade data, or the check flag turned off, means no downgrade flag is ever
            // added.
            if (Data.DowngradeData != null && Data.DowngradeData.RequiresDowngradeCheck)
            {
                try
                {
                    // A missing key or value throws the registry exception caught below and is
                    // treated as a fresh install. An empty or whitespace value also adds no flag.
                    var versionStr = Utils.ReadRegistryValue<string>(Data.DowngradeData.CurrentVersionPath, Data.DowngradeData.CurrentVersionValueName, Data.Use64BitRegistryIfAvailable);
                    if (!string.IsNullOrWhiteSpace(versionStr))
                    {

                        // A value that is not a valid version string throws out of this method,
                        // since only the registry exception is caught here.
                        var currentVer = new PackageVersion(new Version(_helper.RemoveRevisionNumber(versionStr)));
                        //remove revision number from versions - revision number shouldn't count, 
                        //but it will be present in the machine key because we can't overwrite the
                        //value with an empty revision number
                        if (Data.DowngradeData.NewVersion < currentVer)
                        {
                            // we need to see if the version is ok to downgrade
                            if (Data.DowngradeData.NewVersion < Data.DowngradeData.MinimumDowngradeableVersion)
                            {
                                // not ok to downgrade, fail
                                throw new InvalidOperationException(
                                    $"Cannot downgrade groups of this application below version {Data.DowngradeData.MinimumDowngradeableVersion}.");
                            }
                            else
                            {
                                // ok to downgrade, we'll need to set a flag
                                OnVerbose(
                                    $"Machine is on a higher version, setting the downgrade flag {Data.DowngradeData.DowngradeCommandArg}");
                                // For example, with the machine on 10.3.0, a new version of 10.1.0
                                // and a minimum of 10.0.0 return the flag. A minimum of 10.2.0
                                // throws instead. Equal or higher new versions get no flag.
                                return Data.DowngradeData.DowngradeCommandArg;
                            }
                        }
                    }
                }
                catch (TypeRegistryException)
                {
                    // the key or value was not found => new install
                    return string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Prepend the install argument key to the provided install path and return the formatted string
        /// </summary>
        /// <param name="installPath">Install path</param>
        /// <returns>The install argument key followed by the install path</returns>
        private string PrependInstallArgKey(string installPath)
        {
            // Produces the key, a space, then the already quoted path.
            return $"{Data.InstallLocationArgKey} {installPath}";
        }
    }
}
