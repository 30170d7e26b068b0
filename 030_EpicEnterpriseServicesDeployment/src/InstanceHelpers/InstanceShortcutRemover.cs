/*
 * Uninstalls the "Configuration Editor" and "Trace Viewer" shortcuts from an instance's shortcut
 * folder, optionally as a what-if run. Run builds the folder path from the instance name and calls
 * RemoveShortcut once per name, and each call relays its installer's events to this object's
 * subscribers.
 */
using Epic.Release.Administration.Shortcuts;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using System;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>
    /// Removes shortcuts that we have the ability to remove.
    /// </summary>
    internal class InstanceShortcutRemover : AutomationObservableBase
    {
        private readonly string _instanceName;
        private readonly bool _whatIf;

        public InstanceShortcutRemover(string instanceName, bool whatIf)
        {
            // Only null or empty names are rejected; a whitespace name is accepted and goes into
            // the folder path.
            if (String.IsNullOrEmpty(instanceName))
            {
                throw new ArgumentNullException("instanceName");
            }

            _instanceName = instanceName;
            // Passed unchanged to every Uninstall call, so one flag governs both shortcuts.
            _whatIf = whatIf;
        }

        internal void Run()
        {
            // A relative folder, with the instance name as its last segment.
            string instanceShortcutFolder = "Interconnect\\Instances\\" + _instanceName;
            RemoveShortcut(instanceShortcutFolder, "Configuration Editor");
            RemoveShortcut(instanceShortcutFolder, "Trace Viewer");
        }

        /// <summary>
        /// Virtual, so a subclass can replace how a single shortcut is removed.
        /// </summary>
        internal virtual void RemoveShortcut(string shortcutRelativeFolder, string shortcutName)
        {
            var shortcutInstallerInput = new ShortcutInstallerInput(shortcutName)
            {
                ShortcutFolder = shortcutRelativeFolder
            };
            var installer = new ShortcutInstaller(shortcutInstallerInput, new Release.IO.ShortcutOperations());

            // Events are relayed only while Uninstall runs; disposing the subscription ends the
            // relay even if Uninstall throws.
            using (SubscribeTo(installer))
            {
                installer.AsInstallable().Uninstall(_whatIf);
            }
        }
    }
}
