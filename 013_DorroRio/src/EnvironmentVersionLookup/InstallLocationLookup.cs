using Microsoft.Win32;

namespace DorroRio.EnvironmentVersionLookup
{
    /// <summary>
    /// Where the client is installed, from the install key: one value a version, named by the version ("103"),
    /// holding that version's install folder; and EPICINSTALLDIR, the install root for every version.
    /// </summary>
    public class InstallLocationLookup
    {
        private const string InstallKey = @"SOFTWARE\WOW6432Node\Epic Systems Corporation\Install";
        private const string NativeInstallKey = @"SOFTWARE\Epic Systems Corporation\Install";
        private const string VersionlessValue = "EPICINSTALLDIR";

        /// <summary>The install folder of the version ("103"); "" when it isn't installed.</summary>
        public string GetInstallLocationForVersionFromRegistry(string version)
        {
            return ReadInstallValue(version);
        }

        /// <summary>The install root shared by every version; "" when there is none.</summary>
        public string GetInstallLocationForVersionlessFromRegistry()
        {
            return ReadInstallValue(VersionlessValue);
        }

        /// <summary>The install key, read-only: the 32-bit view first, then the native path; null when neither is there.</summary>
        internal static RegistryKey OpenInstallKey()
        {
            return Registry.LocalMachine.OpenSubKey(InstallKey) ?? Registry.LocalMachine.OpenSubKey(NativeInstallKey);
        }

        private static string ReadInstallValue(string name)
        {
            using (RegistryKey key = OpenInstallKey())
            {
                return key?.GetValue(name) as string ?? "";
            }
        }
    }
}
