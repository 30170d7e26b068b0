using System;
using System.IO;
using DorroRio.Communication.Properties;
using Microsoft.Win32;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// This class encapsulates the logic to resolve an environment variable, a registry key, or to make a relative path absolute.
    /// </summary>
    internal static class PathResolver
    {
        /// <summary>
        /// Built once from the platform separator, so it is "\" on Windows; the getter always
        /// returns this same string.
        /// </summary>
        private static string _directorySeparator = Convert.ToString(Path.DirectorySeparatorChar);

        /// <summary>
        /// The DirectorySeparator String.
        /// </summary>
        public static string DirectorySeparator
        {
            get
            {
                return _directorySeparator;
            }
        }

        /// <summary>
        /// This method takes in a string representation of a path and applies logic to:
        /// 1. If path is rooted, return the GetFullPath(Path)
        /// 2. If path is not rooted, return the GetFullPath(Combine(defaultDirectory, path))
        /// 3. If path contains %, resolve environment variable
        /// If path is null or String.Empty, return String.Empty
        /// </summary>
        /// <param name="path">The path to resolve</param>
        /// <returns>A string with the resolved path or String.Empty</returns>
        public static string ResolveDirectoryPath(string path)
        {
            // An empty default directory leaves a relative path relative to the process's current
            // directory once GetFullPath runs.
            return ResolveDirectoryPath(path, string.Empty);
        }

        /// <summary>
        /// This method takes in a string representation of a path and applies logic to:
        /// 1. If path is rooted, return the GetFullPath(Path)
        /// 2. If path is not rooted, return the GetFullPath(Combine(defaultDirectory, path))
        /// 3. If path contains %, resolve environment variable
        /// If path is null or String.Empty, return GetFullPath(defaultDirectory)
        /// </summary>
        /// <param name="path">The path to resolve</param>
        /// <param name="defaultDirectory">The default directory to use when the original path is rooted</param>
        /// <returns>A string with the resolved path or String.Empty</returns>
        public static string ResolveDirectoryPath(string path, string defaultDirectory)
        {
            // Only the case where both are empty returns early; a null path or a null default
            // is treated as an empty string below.
            if (String.IsNullOrEmpty(path) && String.IsNullOrEmpty(defaultDirectory))
            {
                return String.Empty;
            }

            path = path ?? String.Empty;
            defaultDirectory = defaultDirectory ?? String.Empty;

            // Variables are expanded before the rooted check, so "%TEMP%\x" counts as rooted once
            // it expands to an absolute path.
            if (defaultDirectory.IndexOf("%") != -1)
            {
                defaultDirectory = Environment.ExpandEnvironmentVariables(defaultDirectory);
            }

            if (path.IndexOf("%") != -1)
            {
                path = Environment.ExpandEnvironmentVariables(path);
            }

            // Combine ignores defaultDirectory when path is rooted, so the default only applies to
            // relative input; for example "certs" with "C:\App" becomes "C:\App\certs".
            if (!System.IO.Path.IsPathRooted(path))
            {
                path = System.IO.Path.Combine(defaultDirectory, path);
            }

            // Reached when an empty path was combined with an empty default, or when expansion
            // produced an empty string; GetFullPath would throw on an empty argument.
            if (String.IsNullOrEmpty(path))
            {
                return String.Empty;
            }

            return System.IO.Path.GetFullPath(path);
        }

        /// <summary>
        /// This method takes in a string representation of a file location and applies logic to:
        /// 1. If the directory of file location is rooted, return the location
        /// 2. If the directory of the file location is not rooted, return the the location with the directory replaced with the GetFullPath(Combine(defaultDirectory, location))
        /// 3. If the directory of the file location contains %, resolve environment variable
        /// If location is null or String.Empty, return String.Empty
        /// </summary>
        /// <param name="location">The location of the file to resolve</param>
        /// <returns>A string with the resolved location or String.Empty</returns>
        public static string ResolveFileLocation(string location)
        {
            // With no default directory, a relative location resolves against the current
            // directory.
            return ResolveFileLocation(location, String.Empty);
        }

        /// <summary>
        /// This method takes in a string representation of a file location and applies logic to:
        /// 1. If the directory of file location is rooted, return the location
        /// 2. If the directory of the file location is not rooted, return the the location with the directory replaced with the GetFullPath(Combine(defaultDirectory, location))
        /// 3. If the directory of the file location contains %, resolve environment variable
        /// If location is null or String.Empty, return String.Empty
        /// </summary>
        /// <param name="location">The location to resolve</param>
        /// <param name="defaultDirectory">The default directory to use when the original location is not rooted</param>
        /// <returns>A string with the resolved location or String.Empty</returns>
        public static string ResolveFileLocation(string location, string defaultDirectory)
        {
            if (String.IsNullOrEmpty(location))
            {
                return String.Empty;
            }

            // Only the directory part is expanded and made absolute; the file name is reattached
            // unchanged, so a "%" in the file name is never expanded.
            string filename = System.IO.Path.GetFileName(location);
            string dirpath = System.IO.Path.GetDirectoryName(location);

            // A location with no directory part gives an empty dirpath here, so the file lands in
            // defaultDirectory, or in the current directory when that is empty too.
            dirpath = ResolveDirectoryPath(dirpath, defaultDirectory);

            location = System.IO.Path.Combine(dirpath, filename);

            return location;
        }

        /// <summary>
        /// This method takes in a string representation of an environment variable that is potentially the path to a protected value in the registry.
        /// That environment variable would be stored in the registry as the absolute path from a root registry entry.  This method will resolve the
        /// environment variable provided, then perform more logic to:
        /// 1. If the environment variable used "%" to denote an environment variable, try to get it from Environment.ExpandEnvironmentVariables.  If it doesn't
        ///    exist, keep the original value.
        /// 2. If the environment value starts and ends with #, try to get it from the given registry location
        /// </summary>
        /// <param name="value">The value to resolve</param>
        /// <returns>A string with the resolved environment variable</returns>
        public static string ResolveRegistryValue(string value)
        {
            // The original value is kept in value because it is passed as the lookup default and
            // compared against the result to detect a miss.
            string registryValue = value;

            if (String.IsNullOrWhiteSpace(registryValue))
            {
                return "";
            }

            // try pulling this value from the registy/machine policy
            if (registryValue.IndexOf("%", registryValue.IndexOf("%") + 1) > -1)
            {
                // Every "%" is removed, not just the outer pair, so "%A%B%" looks up the name
                // "AB".
                registryValue = registryValue.Replace("%", "");
                if (String.IsNullOrWhiteSpace(registryValue))
                {
                    return "";
                }

                // The per-user volatile environment key is tried first; on a miss, or with no such
                // key, value is returned, which the Equals check below detects.
                registryValue = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Volatile Environment")?.GetValue(registryValue, value).ToString() ?? value;
                if (registryValue.Equals(value))
                {
                    // Fallback for names not under the volatile key; ExpandEnvironmentVariables
                    // leaves an unknown name in place with its "%" signs.
                    registryValue = Environment.ExpandEnvironmentVariables(registryValue);
                }
                // A "%" left after both lookups means the variable was not found, so an empty
                // string is returned rather than the raw pattern.
                if (registryValue.Contains("%"))
                {
                    return "";
                }
            }
            else if (registryValue.StartsWith("#") && registryValue.EndsWith("#"))
            {
                // Every "#" is removed, including any inside the registry path.
                registryValue = registryValue.Replace("#", "");

                registryValue = GetValueFromRegistryLocation(registryValue);
             }
            return registryValue;
        }
        /// <summary>
        /// This method translates the registry location to its value and then resolves the value by looking it up in the correct registry
        /// MachinePolicy, UserPolicy, Machine, or User.
        /// </summary>
        /// <param name="location">The location to resolve</param>
        /// <returns>A string with the resolved environment variable</returns>
        private static string GetValueFromRegistryLocation(string location)
        {
            // Input is a full registry path such as "HKEY_LOCAL_MACHINE\Software\Cache\Name"; the
            // last segment is the value name and the rest is the key.
            if (String.IsNullOrWhiteSpace(location)) return "";

            // Path.GetDirectoryName is used as a string splitter here; for
            // "HKEY_CURRENT_USER\A\B\Val" it gives "HKEY_CURRENT_USER\A\B".
            string fullPath = Path.GetDirectoryName(location);

            string roothive;
            string rest;
            int index = fullPath.IndexOf('\\');
            // A path with no backslash below the hive, such as "HKEY_USERS\Val", leaves rest empty
            // so the value is read from the hive root.
            if (index > 0)
            {
                roothive = fullPath.Remove(index);
                rest = fullPath.Remove(0, index + 1);
            }
            else
            {
                roothive = fullPath;
                rest = "";
            }
            RegistryHive rootregistry;
            // Only full hive names match, case-sensitively; abbreviations such as "HKLM" return an
            // empty string.
            switch (roothive)
            {
                case "HKEY_LOCAL_MACHINE":
                    rootregistry = RegistryHive.LocalMachine;
                    break;
                case "HKEY_CURRENT_USER":
                    rootregistry = RegistryHive.CurrentUser;
                    break;
                case "HKEY_CLASSES_ROOT":
                    rootregistry = RegistryHive.ClassesRoot;
                    break;
                case "HKEY_USERS":
                    rootregistry = RegistryHive.Users;
                    break;
                case "HKEY_CURRENT_CONFIG":
                    rootregistry = RegistryHive.CurrentConfig;
                    break;
                default:
                    return "";
            }

            RegistryKey registryLocation;
            // On a 64-bit OS the 64-bit view is forced, so a 32-bit process reads the same keys as
            // a 64-bit one instead of the redirected node.
            if (Environment.Is64BitOperatingSystem)
            {
                registryLocation = RegistryKey.OpenBaseKey(rootregistry, RegistryView.Registry64);
            }
            else
            {
                registryLocation = RegistryKey.OpenBaseKey(rootregistry, RegistryView.Default);
            }

            if (!String.IsNullOrEmpty(rest))
            {
                registryLocation = registryLocation.OpenSubKey(rest);
                // A missing subkey yields an empty string rather than an exception.
                if (registryLocation == null) return "";
            }
            // A missing value gives the "" default; REG_MULTI_SZ values pass through ToString and
            // so return the array type name rather than their entries.
            return registryLocation.GetValue(Path.GetFileName(location), "").ToString();
        }
    }
}
