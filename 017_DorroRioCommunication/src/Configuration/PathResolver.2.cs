using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Microsoft.Win32;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Provides a means to resolve paths (directory and file)
    /// </summary>
    internal static class PathResolver
    {
        /// <summary>
        /// Passes an empty default directory, so a relative path resolves against the process's
        /// current directory through Path.GetFullPath.
        /// </summary>
        public static string ResolveDirectoryPath(string path)
        {
            return ResolveDirectoryPath(path, string.Empty);
        }

        /// <summary>
        /// Expands %VAR% tokens in both arguments, roots a relative path under defaultDirectory and
        /// returns a full path. Returns an empty string when both inputs are null or empty.
        /// </summary>
        public static string ResolveDirectoryPath(string path, string defaultDirectory)
        {
            if ((string.IsNullOrEmpty(path)) && (string.IsNullOrEmpty(defaultDirectory)))
            {
                return string.Empty;
            }

            path = path ?? string.Empty;
            defaultDirectory = defaultDirectory ?? string.Empty;

            if(defaultDirectory.IndexOf("%") != -1) {
                defaultDirectory = Environment.ExpandEnvironmentVariables(defaultDirectory);
            }

            if (path.IndexOf("%") != -1) {
                path = Environment.ExpandEnvironmentVariables(path);
            }

            // If path is not rooted, create a full path from the combination 
            // of the default and specified paths.
            if (!Path.IsPathRooted(path))
            {
                // If path is already rooted it is kept as it is and defaultDirectory is ignored.
                // For example "logs" with "C:\App" gives "C:\App\logs".
                path = Path.Combine(defaultDirectory, path);
            }

            // If path is empty then return an empty string
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }

            // GetFullPath collapses "." and ".." segments, so "C:\App\.\env" becomes "C:\App\env".
            path = Path.GetFullPath(path);
            
            return path;
        } // end ResolveDirectoryPath()

        public static string ResolveFileLocation(string location)
        {
            return ResolveFileLocation(location, string.Empty);
        }

        /// <summary>
        /// Splits location into directory and file name, resolves only the directory part, then
        /// joins them again. For example "..\cfg\a.config" with default "C:\App\bin" gives
        /// "C:\App\cfg\a.config".
        /// </summary>
        public static string ResolveFileLocation(string location, string defaultDirectory) {
            if (string.IsNullOrEmpty(location))
            {
                return string.Empty;
            }

            // Need to take a single file name here that is being sent from the GetLogFileLocation methods,
            // extract the file name and the combined directory and file the GetDirectoryName.
            string file = Path.GetFileName(location);
            // Returns null for a root path. A bare file name gives an empty directory, so that
            // name resolves straight into defaultDirectory.
            string directory = Path.GetDirectoryName(location);

            directory = ResolveDirectoryPath(directory, defaultDirectory);
            location = Path.Combine(directory, file);

            return location;
        } // end ResolveFileLocation()

        /// <summary>
        /// Resolves an environment variable to it's value from a registry value or location in the registry.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ResolveRegistryValue(string value)
        {
            // Keeps the original text so the code below can tell whether the registry lookup found
            // anything.
            string result = value;
            if (string.IsNullOrWhiteSpace(result))
            {
                return "";
            }

            // True only when the string holds at least two '%' characters. A lone '%' falls
            // through and is returned unchanged.
            if (result.IndexOf("%", result.IndexOf("%") + 1) > -1)
            {
                //remove the %'s
                result = result.Replace("%", "");
                // A value made only of '%' signs, such as "%%", has no variable name left to look
                // up.
                if (string.IsNullOrWhiteSpace(result))
                {
                    return "";
                }

                //generic registry key value
                RegistryKey volatileKey = Registry.CurrentUser.OpenSubKey("Volatile Environment");
                result = volatileKey != null ? volatileKey.GetValue(result, value).ToString() : value;

                //if the value was not found locally in the registry, expand locally as last ditched effort.
                if (result.Equals(value))
                {
                    // The registry default is the original text with its '%' signs still in it, so
                    // an equal result means "not found", and the %NAME% form can then be expanded
                    // from the process environment.
                    result = Environment.ExpandEnvironmentVariables(result);
                }

                // An unexpanded '%' means the variable could not be resolved from either source,
                // and that is reported as an empty string.
                if (result.Contains("%"))
                {
                    return "";
                }


            }
            //value
            else if (result.StartsWith("#") && result.EndsWith("#"))
            {
                //remove #'s
                result = result.Replace("#", "");

                // "#HIVE\sub\key\valueName#" names a registry value. Every '#' in the text is
                // removed, not only the two at the ends.
                result = GetValueFromRegistryLocation(result);
            }

            return result;
        }

        /// <summary>
        /// Resolves a registry location to a value stored in the registry.
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        private static string GetValueFromRegistryLocation(string location)
        {
            // Expects "ROOT\sub\path\valueName". The directory part selects the key and the last
            // segment is the value name.
            if (string.IsNullOrWhiteSpace(location))
            {
                return "";
            }

            string directory = Path.GetDirectoryName(location);
            string rootHive;
            string sectionHive;
            // Throws if location has no directory part, because GetDirectoryName then returns an
            // empty string or null.
            int firstSlash = directory.IndexOf('\\');
            if (firstSlash > 0)
            {
                // Splits "HKEY_LOCAL_MACHINE\Software\X" into the hive name "HKEY_LOCAL_MACHINE"
                // and the subkey "Software\X".
                rootHive = directory.Remove(firstSlash);
                sectionHive = directory.Remove(0, firstSlash + 1);
            }
            else
            {
                rootHive = directory;
                sectionHive = "";
            }

            RegistryHive rootReg;
            // Only the full HKEY_* names are matched, and the match is case-sensitive. Short forms
            // such as "HKLM" return an empty string.
            switch (rootHive)
            {
                case "HKEY_LOCAL_MACHINE":
                    rootReg = RegistryHive.LocalMachine;
                    break;
                case "HKEY_CURRENT_USER":
                    rootReg = RegistryHive.CurrentUser;
                    break;
                case "HKEY_CLASSES_ROOT":
                    rootReg = RegistryHive.ClassesRoot;
                    break;
                case "HKEY_USERS":
                    rootReg = RegistryHive.Users;
                    break;
                case "HKEY_CURRENT_CONFIG":
                    rootReg = RegistryHive.CurrentConfig;
                    break;
                default:
                    return "";
            }

            RegistryKey reg;
            if (Environment.Is64BitOperatingSystem)
            {
                // Reads the 64-bit view on a 64-bit OS, so a 32-bit process does not get
                // redirected to WOW6432Node.
                reg = RegistryKey.OpenBaseKey(rootReg, RegistryView.Registry64);
            }
            else
            {
                reg = RegistryKey.OpenBaseKey(rootReg, RegistryView.Default);
            }

            if (!string.IsNullOrEmpty(sectionHive))
            {
                reg = reg.OpenSubKey(sectionHive);
                if (reg == null)
                {
                    return "";
                }
            }

            // A missing value gives an empty string rather than null.
            return reg.GetValue(Path.GetFileName(location), "").ToString();
        }

        /// <summary>
        /// Cached as a string so callers can concatenate it, for example "." + DirectorySeparator.
        /// </summary>
        private static string _directorySeparator = Convert.ToString(Path.DirectorySeparatorChar);
        public static string DirectorySeparator
        {
            get
            {
                return _directorySeparator;
            }
        }
    } // end PathResolver
} // End Namespace DorroRio.Communication.Configuration
