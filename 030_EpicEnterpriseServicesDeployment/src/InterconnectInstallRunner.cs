/*
 * Installs or uninstalls a staging Interconnect instance from an MSI package, choosing the action
 * by comparing the package with the staging instances already registered. Install looks for a
 * registered instance with the same major version (above 78). With none, it installs fresh.
 * Otherwise it checks for running processes in that instance's folder, then skips, upgrades, or
 * uninstalls and reinstalls, depending on folder existence, version and product code. Every
 * install runs inside a machine-wide named mutex and then waits up to five minutes on it, and
 * helper calls are made inside SubscribeTo scopes that end when each call returns.
 */
using Epic.EnterpriseServices.Deployment.InstanceHelpers;
using Epic.Release.Deployment.WindowsInstaller;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Versioning;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Deployment.WindowsInstaller.Package;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace Epic.EnterpriseServices.Deployment
{
    internal class InterconnectInstallRunner : AutomationObservableBase
    {
        /// <summary>
        /// Supplies the package path, version and package object, plus the WhatIf, IsRepair and
        /// MsiPackIsMcm switches that the operations below read.
        /// </summary>
        private readonly IInterconnectInstallRunnerInput _input;
        private readonly SharedHelper _sharedHelper;

        internal InterconnectInstallRunner(IInterconnectInstallRunnerInput input) : this(input, new SharedHelper()) { }

        /// <summary>
        /// Both arguments are required; a null throws ArgumentNullException at construction rather
        /// than on first use.
        /// </summary>
        internal InterconnectInstallRunner(IInterconnectInstallRunnerInput input, SharedHelper sharedHelper)
        {
            _input = input ?? throw new ArgumentNullException(nameof(input));
            _sharedHelper = sharedHelper ?? throw new ArgumentNullException(nameof(sharedHelper));
        }

        internal void Install()
        {
            var msiVersion = new PackageVersion(_input.MsiPackVersion);

            KeyValuePair<PackageVersion, StagingInterconnect> targetedInstancePair = GetTargetedVersionInstancePair(msiVersion);
            // A lookup with no match returns the default pair, so comparing with default is how
            // the no-instance case is detected and sent to a plain install.
            if (targetedInstancePair.Equals(default(KeyValuePair<PackageVersion, StagingInterconnect>)))
            {
                OnDebug(string.Format("Installing staging instance to new major version {0}", msiVersion.MajorVersion));
                InstallStaging();
                return;
            }

            PackageVersion stagingInterconnectVersion = targetedInstancePair.Key;
            StagingInterconnect stagingInterconnect = targetedInstancePair.Value;
            OnDebug(string.Format("Found the same major version that is already installed. {0} {1}", Environment.NewLine, stagingInterconnect));

            // Runs before any skip, upgrade or uninstall decision, so even the path that ends up
            // skipping performs this check on the instance folder.
            CheckForRunningProcess(stagingInterconnect.Location);

            if (StagingDirectoryExists(stagingInterconnect))
            {
                // Either code becomes null when it cannot be parsed, and ProductCodeEquals treats
                // null as unequal, so an unreadable code never takes the skip branch.
                Guid? msiProductCode = GetMsiProductCode(_input.MsiPackPath);
                Guid? stagingInterconnectProductCode = GetStagingProductCode(stagingInterconnect.ProductCode);
                OnDebug($"Msi Version:{msiVersion}, Product Code:{msiProductCode}.{Environment.NewLine}" +
                    $"Staging Interconnect Version:{stagingInterconnectVersion}, Product Code: {stagingInterconnectProductCode}");

                // Skipping needs both equal version and equal product code; the same 80.1 version
                // with a different product code falls through to the >= branch and installs over
                // it.
                if (msiVersion == stagingInterconnectVersion &&
                    ProductCodeEquals(msiProductCode, stagingInterconnectProductCode))
                {
                    OnDebug($"Found the same version staging Interconnect. Skip installing staging instance.");
                    return;
                }

                // Example: package 80.2 against staging 80.1 upgrades in place, while package 80.1
                // against staging 80.2 falls through to the downgrade path below, which removes
                // the newer instance first.
                if (msiVersion >= stagingInterconnectVersion)
                {
                    OnDebug($"Upgrading staging instance to higher version {msiVersion.Version}");
                    InstallStaging();
                    return;
                }
                OnDebug($"Uninstalling staging instance as the deployed instance version {msiVersion.Version} is a lower version to staging Interconnect version {stagingInterconnectVersion.Version}.");
                UninstallStaging(stagingInterconnect);
                OnDebug($"Installing lower version staging instance {msiVersion.Version}");
                // The checker is built and run after the uninstall and before the new install,
                // against the same folder and the package's version.
                InstanceIsAtMsiPackVersionChecker checker = GetNewInstanceChecker(stagingInterconnect.Location, msiVersion.Version);
                using (SubscribeTo(checker))
                {
                    checker.Run();
                }
                InstallStaging();
                return;
            }

            // The instance is still registered but its folder is gone, so the registration is
            // removed before a fresh install of the same major version.
            OnDebug("Uninstalling the staging instance as the staging instance directory is not present.");
            UninstallStaging(stagingInterconnect);
            OnDebug($"Reinstalling the same major version staging instance to {msiVersion}");
            InstallStaging();
        }

        internal void Uninstall()
        {
            var msiVersion = new PackageVersion(_input.MsiPackVersion);
            KeyValuePair<PackageVersion, StagingInterconnect> targetedInstancePair = GetTargetedVersionInstancePair(msiVersion);
            OnDebug("Uninstalling staging instance.");
            // Only Value is tested here, unlike Install's comparison with default; with no
            // matching instance, nothing is uninstalled and no error is raised.
            if (targetedInstancePair.Value == null)
            {
                return;
            }
            UninstallStaging(targetedInstancePair.Value);
        }

        internal virtual void CheckForRunningProcess(string location)
        {
            using (SubscribeTo(_sharedHelper))
            {
                _sharedHelper.CheckForRunningProcesses(location, true);
            }
        }

        internal virtual InstanceIsAtMsiPackVersionChecker GetNewInstanceChecker(string location, Version version)
        {
            return new InstanceIsAtMsiPackVersionChecker(_input.MsiPackage, location, version, true);
        }

        internal virtual IEnumerable<StagingInterconnect> GetStagingInstances()
        {
            using (SubscribeTo(_sharedHelper))
            {
                return _sharedHelper.GetStagingInstances();
            }
        }

        /// <summary>
        /// Walks the version-sorted list in ascending order and returns the first entry whose major
        /// version exceeds 78 and equals the package's. For example, with instances 79.3 and 80.1
        /// and package 80.5, the 80.1 pair is returned. Every registered instance is validated by
        /// the sort helper first, so a mismatched install type throws even when no major version
        /// matches.
        /// </summary>
        internal virtual KeyValuePair<PackageVersion, StagingInterconnect> GetTargetedVersionInstancePair(
            PackageVersion msiVersion)
        {
            IEnumerable<StagingInterconnect> instanceInfos = GetStagingInstances();
            SortedList<PackageVersion, StagingInterconnect> versionInstances =
                GetSortedVersionToStagingInstanceDict(instanceInfos, _input.MsiPackIsMcm);
            foreach (KeyValuePair<PackageVersion, StagingInterconnect> versionInfoPair in versionInstances)
            {
                PackageVersion version = versionInfoPair.Key;
                const int minMajorVersion = 78;
                if ((int)version.MajorVersion > minMajorVersion && version.MajorVersion == msiVersion.MajorVersion)
                {
                    return versionInfoPair;
                }
            }

            return default(KeyValuePair<PackageVersion, StagingInterconnect>);
        }

        /// <summary>
        /// Builds the version-keyed list from the registered instances, skipping null entries and
        /// any whose DisplayVersion or ProductCode is blank.
        /// </summary>
        internal virtual SortedList<PackageVersion, StagingInterconnect> GetSortedVersionToStagingInstanceDict(
            IEnumerable<StagingInterconnect> stagingInterconnects, bool msiPackIsMcm)
        {
            var versionInstanceDict = new SortedList<PackageVersion, StagingInterconnect>();
            foreach (StagingInterconnect stagingInterconnect in stagingInterconnects)
            {
                if (string.IsNullOrWhiteSpace(stagingInterconnect?.DisplayVersion) ||
                    string.IsNullOrWhiteSpace(stagingInterconnect.ProductCode))
                {
                    continue;
                }

                // HasRestrictedFeatures is compared only when it has a value; an instance whose
                // flag differs from the package's MsiPackIsMcm aborts the whole operation with
                // InvalidOperationException, after logging which instance to remove.
                if (stagingInterconnect.HasRestrictedFeatures != null &&
                    msiPackIsMcm != stagingInterconnect.HasRestrictedFeatures)
                {
                    OnDebug("Unable to deploy this package since there is currently an installed staging instance that" +
                        " is associated with a different install type. Please uninstall the " +
                        stagingInterconnect.DisplayName + ", if it is currently not being used," +
                        " and retry the action if you wish to complete this installation.");
                    throw new InvalidOperationException($"Unable to deploy this package since there is currently an" +
                        $" installed staging instance that is associated with a different install type.");
                }

                // new Version throws on a DisplayVersion it cannot parse, and SortedList.Add
                // throws ArgumentException if two instances produce keys that compare equal.
                var version = new PackageVersion(new Version(stagingInterconnect.DisplayVersion));
                versionInstanceDict.Add(version, stagingInterconnect);
            }

            return versionInstanceDict;
        }

        internal virtual bool StagingDirectoryExists(StagingInterconnect stagingInterconnect)
        {
            OnDebug("Check existence of staging Interconnect folder '" + stagingInterconnect.Location + "'");
            return Directory.Exists(stagingInterconnect.Location);
        }

        internal virtual bool ProductCodeEquals(Guid? msiProductCode, Guid? stagingProductCode)
        {
            // Two null codes count as unequal here, so a missing product code on either side is
            // treated as a mismatch.
            return msiProductCode.HasValue && stagingProductCode.HasValue &&
                   msiProductCode.Value == stagingProductCode.Value;
        }

        internal virtual void UninstallStaging(StagingInterconnect staging)
        {
            // The uninstall targets the registered instance's product code, using the input
            // package's logging setting and its WhatIf switch; Guid.Parse throws FormatException
            // if the stored code is malformed.
            var package = new EpicMsiPackage();
            using (SubscribeTo(package))
            {
                package.ProductCode = Guid.Parse(staging.ProductCode);
                package.Logging = _input.MsiPackage.Logging;
                string logPath = FileSystemOperations.CombinePath(
                    Path.GetDirectoryName(package.LogPath),
                    "Interconnect-UninstallStaging" +
                        MinimalPackageVersion.FormatPackVersion(new MinimalPackageVersion(new Version(staging.DisplayVersion))) + ".log");

                package.AsInstallable().Uninstall(_input.WhatIf);
            }
        }

        internal virtual void InstallStaging()
        {
            MutexWrappedInstallation(BasicInstall);
        }

        private void MutexWrappedInstallation(Action installAction)
        {
            bool createdNewMutex;
            // createdNew is false when the Global named mutex already exists, meaning another
            // process has it open; that case throws before anything is installed.
            using (var mutex = new Mutex(false, @"Global\mutex-InstallStagingInterconnect", out createdNewMutex))
            {
                if (!createdNewMutex)
                {
                    OnDebug("Mutex already created");
                    throw new InvalidOperationException("Another instance of Install-StagingInterconnect is" +
                                                        " currently running. Please wait and try again later.");
                }

                // Grants full control to the World SID so that processes running under other
                // accounts can open the same named mutex.
                AllowFullAccessToMutex(mutex);
                OnDebug("Created mutex");

                var mutexReleased = false;
                try
                {
                    // The install runs first; the WaitOne that follows succeeds only once the
                    // mutex can be acquired, and gives up after five minutes.
                    installAction.Invoke();
                    OnDebug("Waiting on mutex to indicate complete installation");

                    // Give the installer 5 minutes to signal that it's done
                    mutexReleased = mutex.WaitOne(TimeSpan.FromMinutes(5));
                }
                finally
                {
                    // Only release mutex on successful wait, otherwise you get an exception
                    if (mutexReleased)
                    {
                        mutex.ReleaseMutex();
                    }
                }

                // A timed-out wait throws after the finally block, so the caller sees a failure
                // even when the install call itself returned normally.
                if (!mutexReleased)
                {
                    throw new Exception(
                        "InstallerHelper did not complete successfully, Please check if the process has stalled on the Interconnect server");
                }
            }
        }

        private static void AllowFullAccessToMutex(Mutex mutex)
        {
            var allowEveryone = new MutexAccessRule(
                new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                MutexRights.FullControl, AccessControlType.Allow);

            var securitySettings = new MutexSecurity();
            securitySettings.AddAccessRule(allowEveryone);
            mutex.SetAccessControl(securitySettings);
        }

        /// <summary>
        /// Installs the input package with the WhatIf and IsRepair switches while subscribed to it.
        /// </summary>
        private void BasicInstall()
        {
            using (SubscribeTo(_input.MsiPackage))
            {
                _input.MsiPackage.AsInstallable().Install(_input.WhatIf, _input.IsRepair);
            }
        }

        /// <summary>
        /// Opens the package file read-only and parses its ProductCode property; a value that is
        /// not a GUID returns null instead of throwing.
        /// </summary>
        internal virtual Guid? GetMsiProductCode(string msiPackPath)
        {
            using (var msi = new InstallPackage(msiPackPath, DatabaseOpenMode.ReadOnly))
            {
                Guid productCode;
                if (Guid.TryParse(msi.Property["ProductCode"], out productCode))
                {
                    return productCode;
                }

                return null;
            }
        }

        /// <summary>
        /// Applies the same null-on-failure rule to the code stored with the staging instance, so
        /// ProductCodeEquals can compare both codes the same way.
        /// </summary>
        internal virtual Guid? GetStagingProductCode(string stagingInterconnectProductCode)
        {
            Guid productCode;
            if (Guid.TryParse(stagingInterconnectProductCode, out productCode))
            {
                return productCode;
            }

            return null;
        }
    }
}
