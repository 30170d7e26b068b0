/*
 * Removes the shortcuts described by an installer input from each location in a location set,
 * running one ShortcutInstaller uninstall per location.
 */
using System;
using Epic.Release.Administration.Shortcuts;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Actions.IO
{
    class ShortcutUninstaller : ObservableOperationBase
    {
        private readonly IShortcutInstallerInput _shortcutInstallerInput;
        /// <summary>
        /// Defaults to the all-users desktop; ShortcutUninstallerFactory overwrites it with the
        /// model's locations.
        /// </summary>
        public ShortcutLocation Locations { get; set; } = ShortcutLocation.AllUsersDesktop;

        public ShortcutUninstaller(IShortcutInstallerInput shortcutInstallerInput)
        {
            _shortcutInstallerInput = shortcutInstallerInput ?? throw new ArgumentNullException(nameof(shortcutInstallerInput));
        }

        public override void Execute()
        {
            // Each location gets its own installer, subscribed only while its Uninstall call runs;
            // the subscription is disposed before the next location starts.
            foreach (ShortcutLocation location in Locations.GetLocationsSet())
            {
                ShortcutInstaller shortcutInstaller = new ShortcutInstaller(_shortcutInstallerInput, new ShortcutOperations())
                {
                    Location = location
                };

                using (SubscribeTo(shortcutInstaller))
                {
                    ((Epic.Release.Deployment.IInstallable)shortcutInstaller).Uninstall(false);
                }
            }
        }
    }
}
