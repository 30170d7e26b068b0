/*
 * Finds the highest install version recorded in the 32-bit registry view under the install subkey.
 * Value names that start with EPS in any case have EPS removed and are parsed as integers, and
 * only values of 81 or more are kept. The largest kept value wins, and the result is null when the
 * subkey is missing or no value qualifies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace DorroRio.Printing.Deployment
{
    internal static class PrintInstallLocator
    {
        internal static int? GetMaxEpsInstallVersionOnServer()
        {
            var versions = new List<int>();
            var subkey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(InstallSubKey);
            if (subkey == null)
            {
                return null;
            }

            var epsKeys = subkey.GetValueNames().Where(IsEpsKey);
            foreach (var keyName in epsKeys)
            {
                // Replace is case-sensitive, so a name such as eps95 keeps its prefix, fails to
                // parse and is skipped.
                var versionNumberString = keyName.Replace(EpsInstallRegistryValueNameBase, "");

                if (!int.TryParse(versionNumberString, out var version))
                {
                    continue;
                }

                if (version >= MinEpsVersionNumber)
                {
                    versions.Add(version);
                }
            }

            if (versions.Count == 0)
            {
                return null;
            }

            // Example: EPS80, EPS81 and EPS90 give 90, while EPS80 alone gives null.
            return versions.Max();
        }

        private static bool IsEpsKey(string keyName)
        {
            return keyName.StartsWith(EpsInstallRegistryValueNameBase, StringComparison.InvariantCultureIgnoreCase);
        }


        private const string InstallSubKey = @"SOFTWARE\Wow6432Node\Epic Systems Corporation\Install";
        private const string EpsInstallRegistryValueNameBase = "EPS";
        private const int MinEpsVersionNumber = 81;
    }
}
