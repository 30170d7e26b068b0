using Epic.Release.Administration.Shortcuts;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using System;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>
    /// Implements functionality to install or remove a shortcut targeting a specific version.
    /// </summary>
    public class ActiveShortcutHandler : AutomationObservableBase
    {
        /// <summary>
        /// This specific installer always uses this folder for its shortcuts.
        /// </summary>
        private const string ActiveFolder = "Active";
        /// <summary>
        /// Shortcuts go in this root combined with "Active". Each targets this root combined with
        /// the unversioned instance name.
        /// </summary>
        private readonly string _instanceRootFolder;

        /// <summary>
        /// Creates an ActiveShortcutHandler.
        /// </summary>
        /// <param name="instanceRootFolder">The directory in which the Instance versions live, for which this class
        /// will maintain 'Active' shortcuts.</param>
        public ActiveShortcutHandler(string instanceRootFolder)
        {
            // Empty is rejected as well as null, and both throw ArgumentNullException.
            if (string.IsNullOrEmpty(instanceRootFolder))
            {
                throw new ArgumentNullException(nameof(instanceRootFolder));
            }

            _instanceRootFolder = instanceRootFolder;
        }

        /// <summary>
        /// Create 'Active' shortcuts for the specified instance.
        /// </summary>
        /// <remarks>Sets the 'Target Path' piece of creates shortcuts to point to instance directory where scripting
        /// will be executed (where the .config and stuff related to secondary program execution lives)</remarks>
        /// <param name="instanceName">The name of the targeted instance.  Use NO versioning in 'name'.</param>
        public void Create(string instanceName)
        {
            // Create and Remove build identical installers, so Remove addresses exactly the
            // shortcut Create made for the same name.
            var installer = GetInstaller(instanceName);
            using (SubscribeTo(installer))
            {
                installer.AsInstallable().Install(whatIf: false, isRepair: false);
            }
        }

        /// <summary>
        /// Removes 'Active' shortcuts for the specified instance.
        /// </summary>
        /// <param name="instanceName">The name of the targeted instance.  Use NO versioning in 'name'.</param>
        public void Remove(string instanceName)
        {
            var installer = GetInstaller(instanceName);
            using (SubscribeTo(installer))
            {
                installer.AsInstallable().Uninstall(whatIf: false);
            }
        }

        private ShortcutInstaller GetInstaller(string instanceName)
        {
            // With root R and instance N, the folder is R joined with Active and the target is R
            // joined with N. A versioned name would point at a folder that may not exist.
            IShortcutInstallerInput input = new ShortcutInstallerInput(instanceName) {
                ShortcutFolder = FileSystemOperations.CombinePath(_instanceRootFolder, ActiveFolder) };

            var installer = new ShortcutInstaller(input, shortcutOperations: new ShortcutOperations());
            installer.TargetPath = FileSystemOperations.CombinePath(_instanceRootFolder, instanceName);
            return installer;
        }
    }
}
