/*
 * Uninstalls an instance's versioned install and, when that install is the active one, also its
 * version-independent service, registry settings, shortcuts and IIS applications. Run locates both
 * the versioned and the version-independent instance and stops with an exception if the versioned
 * one is missing. Uninstall then compares their root folders to decide whether the active-instance
 * steps run before the versioned folder, registry keys and active shortcut are removed. Events
 * from the command proxy are relayed for all of Run, and a final staging-folder cleanup can fail
 * with only a warning.
 */
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.Administration.Web;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Microsoft.Web.Administration;
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceProcess;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>
    ///Responsible for uninstalling Interconnect.
    /// </summary>
    internal class InstanceUninstaller : AutomationObservableBase
    {
        private readonly InterconnectPackage _package;
        private readonly InterconnectCommandProxy _commandProxy;
        private readonly InstanceLocatorFactory _locatorFactory;
        private readonly SharedHelper _sharedHelper;

        /// <summary>
        /// Supplies a new SharedHelper; the internal constructor lets a caller pass its own.
        /// </summary>
        public InstanceUninstaller(
            InterconnectPackage package,
            InterconnectCommandProxy commandProxy,
            InstanceLocatorFactory locatorFactory)
            : this(package, commandProxy, locatorFactory, new SharedHelper()) { }

        internal InstanceUninstaller(
            InterconnectPackage package,
            InterconnectCommandProxy commandProxy,
            InstanceLocatorFactory locatorFactory,
            SharedHelper sharedHelper)
        {
            // All four dependencies are required; each null throws ArgumentNullException with that
            // parameter's name.
            if (package == null)
            {
                throw new ArgumentNullException("package");
            }
            if (commandProxy == null)
            {
                throw new ArgumentNullException("commandProxy");
            }
            if (locatorFactory == null)
            {
                throw new ArgumentNullException("locatorFactory");
            }
            if (sharedHelper == null)
            {
                throw new ArgumentNullException("sharedHelper");
            }
            _package = package;
            _commandProxy = commandProxy;
            _locatorFactory = locatorFactory;
            _sharedHelper = sharedHelper;
        }

        public void Run()
        {
            // This subscription spans every step below, so proxy messages from service, registry
            // and shortcut removal are all relayed.
            using (SubscribeTo(_commandProxy))
            {
                var versionedInstanceName = _package.VersionedInstanceName;
                // The full names are used for service and registry work; the plain
                // version-independent name is used for shortcut removal.
                var fullVersionedInstanceName = InterconnectDeploymentHelper.GetInstanceFullName(versionedInstanceName);
                var versionIndependentInstanceName = _package.InstanceName;
                var fullVersionIndependentInstanceName = InterconnectDeploymentHelper.GetInstanceFullName(versionIndependentInstanceName);
                InstanceLocator versionedLocator = _locatorFactory.Create(versionedInstanceName);
                InterconnectInstances.Instance instance;
                using (SubscribeTo(versionedLocator))
                {
                    // A missing versioned instance is fatal and is raised before anything is
                    // removed.
                    if (!versionedLocator.TryGetInstance(out instance))
                    {
                        throw new DirectoryNotFoundException("Instance " + versionedInstanceName + " does not exist.");
                    }
                }
                InstanceLocator versionIndependentLocator = _locatorFactory.Create(fullVersionIndependentInstanceName);
                InterconnectInstances.Instance versionIndependentInstance;
                using (SubscribeTo(versionIndependentLocator))
                {
                    // The result is ignored on purpose: if nothing is found the out value is null,
                    // which Uninstall treats as not active.
                    versionIndependentLocator.TryGetInstance(out versionIndependentInstance);
                }

                Uninstall(versionIndependentInstance, instance, fullVersionIndependentInstanceName,
                    versionIndependentInstanceName, fullVersionedInstanceName);
                // Reached only if Uninstall returns without throwing.
                CleanupStagingDirectory();
            }
        }

        private void Uninstall(InterconnectInstances.Instance versionIndependentInstance, InterconnectInstances.Instance instance,
            string fullVersionIndependentInstanceName, string versionIndependentInstanceName, string fullVersionedInstanceName)
        {
            // Active means both root folders match after trailing separators are trimmed, compared
            // ordinally with case: "C:\X\" and "C:\X" match, "c:\x" and "C:\X" do not.
            bool isActiveInstance = versionIndependentInstance != null &&
                versionIndependentInstance.RootFolderPath.TrimEnd(Path.DirectorySeparatorChar).Equals(
                instance.RootFolderPath.TrimEnd(Path.DirectorySeparatorChar));

            if (isActiveInstance)
            {
                RemoveVersionIndependent(instance, fullVersionIndependentInstanceName, versionIndependentInstance,
                    versionIndependentInstanceName);
            }

            // Runs whether or not the instance was active, after any active-instance cleanup.
            RemoveVersionedInstance(instance, fullVersionedInstanceName);
        }

        private void RemoveVersionIndependent(InterconnectInstances.Instance instance, string fullVersionIndependentInstanceName,
            InterconnectInstances.Instance versionIndependentInstance, string versionIndependentInstanceName)
        {
            OnDebug("Stopping IIS app pool and service");
            // Processes and the service are stopped before the service is uninstalled and its
            // registry settings are cleared.
            StopServices(instance.RootFolderPath, fullVersionIndependentInstanceName);
            OnDebug("Removing service");
            _commandProxy.UninstallInterconnectService(fullVersionIndependentInstanceName, versionIndependentInstance.RootFolderPath);
            OnDebug("Removing registry for active instance");
            ClearRegistry(fullVersionIndependentInstanceName);
            OnDebug("Removing shortcuts");
            _commandProxy.UninstallInterconnectShortcuts(versionIndependentInstanceName);

            var webDir = FileSystemOperations.CombinePath(instance.RootFolderPath, "Web");
            OnDebug("Removing IIS application at " + webDir);
            // Every site and IIS application found for the Web folder under the instance root is
            // handled in turn.
            var siteAndApplications = IisFunctions.GetSiteAndIisApplication(webDir);
            foreach (var siteAndApplication in siteAndApplications)
            {
                IisApplicationInstaller iisApplicationInstaller = new IisApplicationInstaller()
                {
                    ApplicationPath = siteAndApplication.Item2.Path,
                    ApplicationPoolName = siteAndApplication.Item2.ApplicationPoolName,
                    WebsiteName = siteAndApplication.Item1,
                    VirtualPaths = new VirtualPathMap(new VirtualPath("", webDir))
                };

                using (SubscribeTo(iisApplicationInstaller))
                {
                    // Applications without uninstall data are skipped; the others are truly
                    // removed, since false is passed as the what-if flag.
                    if (iisApplicationInstaller.HasUninstallData)
                    {
                        iisApplicationInstaller.AsInstallable().Uninstall(false);
                    }
                }
            }
        }

        private void RemoveVersionedInstance(InterconnectInstances.Instance instance, string fullVersionedInstanceName)
        {
            OnDebug("Removing instance folder");
            // The folder is removed first, then the registry keys, then the active shortcut.
            FileSystemOperations.ClearDirectory(instance.RootFolderPath, false);
            OnDebug("Removing registry keys");
            ClearRegistry(fullVersionedInstanceName);
            OnDebug("Remove active shortcut");
            // The handler works on the folder that contains the instance root and removes the
            // entry for this instance's name.
            var handler = new ActiveShortcutHandler(Directory.GetParent(instance.RootFolderPath).FullName);
            using (SubscribeTo(handler))
            {
                handler.Remove(instance.Name);
            }
        }

        private void RemoveStaging()
        {
            // Runs a StagingUninstaller with the same proxy and package and relays its events.
            StagingUninstaller stagingUninstaller = new StagingUninstaller(_commandProxy, _package);
            using (SubscribeTo(stagingUninstaller))
            {
                stagingUninstaller.Run();
            }
        }

        private void StopServices(string installFolder, string versionIndependentInstanceName)
        {
            OnDebug("Checking for running non-service interconnect processes in " + installFolder + ".");
            using (SubscribeTo(_sharedHelper))
            {
                // Subscribing relays SharedHelper's messages about any running processes found
                // under the install folder.
                _sharedHelper.CheckForRunningProcesses(installFolder, false);
            }

            //We technically don't care if this fails or succeeds since we no longer need to track if the service
            //was running or not.
            if (!String.IsNullOrEmpty(versionIndependentInstanceName))
            {
                ServiceControllerStatus serviceStatus;
                // The returned status is not used, and a failed stop does not change what follows.
                _commandProxy.TryGetServiceStatusAndStopService(versionIndependentInstanceName, out serviceStatus);
            }
        }

        /// <summary>
        /// Both the active and the versioned removal route through here, each with its own full
        /// instance name.
        /// </summary>
        private void ClearRegistry(string fullInstanceName)
        {
            //Clear registry settings
            _commandProxy.RemoveInterconnectRegistrySettings(fullInstanceName);
        }

        /// <summary>
        /// Cleans up the empty directories in the staging folder that were created with the uninstall. Non-fatal.
        /// </summary>
        private void CleanupStagingDirectory()
        {
            // Any exception from creating or running the cleaner is caught: its message becomes a
            // warning and the full exception is logged at debug level.
            try
            {
                StagingDirectoryCleaner cleaner = new StagingDirectoryCleaner();
                using (SubscribeTo(cleaner))
                {
                    cleaner.Clean();
                }
            }
            catch (Exception ex)
            {
                OnWarning("A non-fatal issue occurred when attempting to clean up the staging directories: " + ex.Message);
                OnDebug(ex);
            }
        }
    }
}
