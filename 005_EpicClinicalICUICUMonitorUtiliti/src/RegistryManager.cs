/*
 * Reads and writes string values under a fixed current-user registry root, by full path or by
 * subpath relative to that root; read and write errors are swallowed, and listing value names is
 * not guarded.
 */
using System;
using System.Windows;
using Microsoft.Win32;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    public static class RegistryManager
    {
        /// <summary>
        /// The trailing backslash lets a subpath be appended directly.
        /// </summary>
        private const string DefaultRegistryPath = @"HKEY_CURRENT_USER\Software\Epic Systems Corporation\";
        private const string DefaultRegistrySubKey = @"Software\Epic Systems Corporation\";
        public static string LoadRegistry(string path, string key)
        {
            string ret = "";
            try
            {
                // Gives null when the key or value is absent; a non-string value makes the cast
                // throw, leaving the empty string.
                ret = (string)Registry.GetValue(path, key, null);
            }
            catch
            {
            }
            return ret;
        }

        public static string LoadSubRegistry(string subpath, string key)
        {
            return LoadRegistry(DefaultRegistryPath + subpath, key);
        }

        public static void SaveRegistry(string key, string value)
        {
            SaveRegistry(DefaultRegistryPath, key, value);

        }

        public static void SaveRegistry(string path, string key, string value)
        {
            try
            {
                // SetValue creates missing keys; failures are dropped silently.
                Registry.SetValue(path, key, value, RegistryValueKind.String);
            }
            catch
            {
            }
        }

        public static void SaveSubRegistry(string subpath, string key, string value)
        {
            try
            {
                Registry.SetValue(DefaultRegistryPath + subpath, key, value, RegistryValueKind.String);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the key's value names, not subkey names; an absent key gives an empty array.
        /// </summary>
        public static string[] LoadSubKeys(string subpath)
        {
            // Uses the 64-bit view explicitly, unlike the other methods, which use the default
            // view.
            using (RegistryKey regk = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64))
            {
                using (RegistryKey sk1 = regk.OpenSubKey(DefaultRegistrySubKey + subpath))
                {
                    string[] ret = new string[0];
                    if (sk1 != null)
                    {
                        ret = sk1.GetValueNames();
                    }

                    return ret;
                }
            }
        }
    }
}
