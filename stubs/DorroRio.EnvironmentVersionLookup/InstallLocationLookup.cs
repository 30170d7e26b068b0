// Stand-in for the maker's install-location lookup (DorroRio.EnvironmentVersionLookup): reads where the installed
// launcher lives from the registry (HKLM\SOFTWARE\DorroRio\Install, value InstallLocation; per version under a subkey
// of that name). Written from its callers.
using Microsoft.Win32;

namespace DorroRio.EnvironmentVersionLookup
{
    public class InstallLocationLookup
    {
        private const string InstallKey = @"SOFTWARE\DorroRio\Install";
        private const string InstallValue = "InstallLocation";

        /// <summary>
        /// The install folder of the version-independent launcher, or null.
        /// </summary>
        public string GetInstallLocationForVersionlessFromRegistry()
        {
            return Read(InstallKey);
        }

        /// <summary>
        /// The install folder of one version, or null.
        /// </summary>
        public string GetInstallLocationForVersionFromRegistry(string version)
        {
            return string.IsNullOrEmpty(version) ? null : Read(InstallKey + @"\" + version);
        }

        private static string Read(string keyName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName))
            {
                return key == null ? null : key.GetValue(InstallValue) as string;
            }
        }
    }
}
