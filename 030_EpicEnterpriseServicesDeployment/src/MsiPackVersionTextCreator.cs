using System;
using System.IO;
using System.Linq;
using Epic.Release.Diagnostics;

namespace Epic.EnterpriseServices.Deployment
{
    /// <summary>
    /// Marks the staging Interconnect installed at a version with its MSIPackVersion-&lt;version&gt;.txt file. The
    /// marker is left empty: the version checker fills in the package code when it cleans the folder up.
    /// </summary>
    internal class MsiPackVersionTextCreator : AutomationObservableBase
    {
        private readonly Version _version;
        private readonly SharedHelper _sharedHelper;

        internal MsiPackVersionTextCreator(Version version) : this(version, new SharedHelper()) { }

        internal MsiPackVersionTextCreator(Version version, SharedHelper sharedHelper)
        {
            _version = version ?? throw new ArgumentNullException(nameof(version));
            _sharedHelper = sharedHelper ?? throw new ArgumentNullException(nameof(sharedHelper));
        }

        internal void Run()
        {
            StagingInterconnect staging;
            using (SubscribeTo(_sharedHelper))
            {
                staging = _sharedHelper.GetStagingInstances().FirstOrDefault(s =>
                    Version.TryParse(s.DisplayVersion, out Version installed) && installed.Major == _version.Major &&
                    installed.Minor == _version.Minor && installed.Build == _version.Build);
            }

            if (staging == null || string.IsNullOrEmpty(staging.Location))
            {
                OnWarning($"No staging Interconnect is installed at version {_version}.");
                return;
            }

            string file = Path.Combine(staging.Location, "MSIPackVersion-" + DeploymentConstants.GetVersionedString(_version) + ".txt");
            File.WriteAllText(file, string.Empty);
            OnDebug("Stored MSI pack version in " + file);
        }
    }
}
