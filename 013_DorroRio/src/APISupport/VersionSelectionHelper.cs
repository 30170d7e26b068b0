using System;
using System.Diagnostics;
using System.Linq;
using Microsoft.Win32;

namespace DorroRio.APISupport
{
    /// <summary>
    /// Finds which version of a client application an integration binds to: the version of an open session
    /// (a running client process), or the newest version installed. Versions are the digits the versioned
    /// ProgIDs carry (major and minor run together, "103" for 10.3).
    /// </summary>
    public static class VersionSelectionHelper
    {
        /// <summary>
        /// The version of the first open session of the application's client, from the file version of its
        /// running process; "" when none runs.
        /// </summary>
        public static string ObtainVersionFromOpenSessions(AppType appType)
        {
            foreach (Process process in Process.GetProcessesByName(ProductName(appType)))
            {
                try
                {
                    FileVersionInfo info = process.MainModule.FileVersionInfo;
                    if (info.FileMajorPart > 0)
                        return info.FileMajorPart.ToString() + info.FileMinorPart.ToString();
                }
                catch (Exception)
                {
                    // a session of another user or one that is just ending can't be read
                }
            }
            return "";
        }

        /// <summary>
        /// The newest version of the application installed on this machine; "" when none is.
        /// </summary>
        public static string ObtainVersionFromRegistry(AppType appType)
        {
            return InstalledVersions(appType).OrderByDescending(v => v).Select(v => v.ToString()).FirstOrDefault() ?? "";
        }

        /// <summary>
        /// The version asked for when that version is installed, else the newest version installed ("" when
        /// none is).
        /// </summary>
        public static string VerifyWithMostRecentVersionInstalledCheck(AppType appType, string version)
        {
            if (int.TryParse(version, out int asked) && InstalledVersions(appType).Contains(asked))
                return version;
            return ObtainVersionFromRegistry(appType);
        }

        /// <summary>
        /// The versions in the install key: one value a product version, named product + version ("Hyperspace103"),
        /// its data the install folder.
        /// </summary>
        private static int[] InstalledVersions(AppType appType)
        {
            string product = ProductName(appType);
            using (RegistryKey key = DorroRio.EnvironmentVersionLookup.InstallLocationLookup.OpenInstallKey())
            {
                if (key == null)
                    return new int[0];
                return key.GetValueNames()
                    .Where(n => n.Length > product.Length && n.StartsWith(product, StringComparison.OrdinalIgnoreCase))
                    .Select(n => int.TryParse(n.Substring(product.Length), out int v) ? v : -1)
                    .Where(v => v >= 0)
                    .ToArray();
            }
        }

        /// <summary>
        /// EDManager and the patient agent are wrappers inside the Hyperspace client: they take its version.
        /// </summary>
        private static string ProductName(AppType appType)
        {
            switch (appType)
            {
                case AppType.EDManager:
                case AppType.PatientAgent:
                    return AppType.Hyperspace.ToString();
                default:
                    return appType.ToString();
            }
        }
    }
}
