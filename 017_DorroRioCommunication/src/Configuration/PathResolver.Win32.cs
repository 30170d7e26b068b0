using System;
using System.IO;
using System.Runtime.InteropServices;

namespace DorroRio.Communication.Configuration
{
    internal static partial class PathResolver
    {
        /// <summary>
        /// A string, not a char, so it can be concatenated directly into paths.
        /// </summary>
        private static readonly string DirSeparator = Convert.ToString(Path.DirectorySeparatorChar);

        /// <summary>
        /// If on windows, takes the value from the specified registry location. That value should specify whether or not it should be resolved as
        /// a location instead by specifying #LOCATION# notation (i.e. #HKEY_LOCAL_MACHINE\SOFTWARE#EPIC#InstallLocation) and we will go get that actual value.
        /// Or we will explicitly ignore it as a value if it is described as %VARIABLE%.
        /// Otherwise, we will simply call the Environment.ExpandEnvironmentVariables command to do so for all operating systems.
        /// </summary>
        /// <param name="value">The registry value to expand.</param>
        /// <returns></returns>
        public static string ResolveRegistryValue(string value)
        {
            string resolvedValue = value;

            // Null, empty and whitespace-only values all resolve to "".
            if (string.IsNullOrWhiteSpace(resolvedValue))
                return "";

            //If the registry value for value (say EPICDATADIRECTORY) is wrapped in % (%EPICDATADIRECTORY%) we know that it could be wrapping any number
            //of environment variables, so we will explicitly ignore such a value. Other references to yet other environment variables will also be resolved.
            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                // True only when at least two "%" exist: the second search starts just after the
                // first. Example: "%EPICDATADIRECTORY%" matches; "50%" does not.
                if (resolvedValue.IndexOf("%", resolvedValue.IndexOf("%", StringComparison.Ordinal) + 1, StringComparison.Ordinal) > -1)
                {
                    // Every "%" is removed. "%A%" becomes the name "A", and "%A%\%B%" becomes
                    // "A\B".
                    resolvedValue = resolvedValue.Replace("%", "");

                    if (string.IsNullOrWhiteSpace(resolvedValue))
                        return "";

                    // ReSharper disable once PossibleNullReferenceException
                    resolvedValue = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Volatile Environment")?.GetValue(resolvedValue, value)?.ToString() ?? value;

                    // Falling back to the unchanged text means the registry had no such value, so
                    // the process environment is used instead.
                    if (resolvedValue.Equals(value))
                        resolvedValue = Environment.ExpandEnvironmentVariables(resolvedValue);

                    // Any remaining "%" means some variable stayed unresolved, and the whole value
                    // is discarded.
                    if (resolvedValue.Contains("%"))
                        return "";
                }
                else if (resolvedValue.StartsWith("#", StringComparison.Ordinal) && resolvedValue.EndsWith("#", StringComparison.Ordinal))
                {
                    // Every "#" is removed, including inner ones. Example:
                    // "#HKEY_LOCAL_MACHINE\SOFTWARE\X\Y#" reads value Y from key SOFTWARE\X in
                    // HKEY_LOCAL_MACHINE.
                    resolvedValue = resolvedValue.Replace("#", "");
                    resolvedValue = GetValueFromRegistryLocation(resolvedValue);
                }
            }
            else
            {
                resolvedValue = Environment.ExpandEnvironmentVariables(resolvedValue);
            }

            return resolvedValue;
        }


        /// <summary>
        /// location has the form "HIVE\sub\keys\ValueName", where the last segment is the value
        /// name. A missing value gives "", and non-string data is converted with ToString, so a
        /// DWORD 5 gives "5".
        /// </summary>
        private static string GetValueFromRegistryLocation(string location)
        {
            if (string.IsNullOrWhiteSpace(location))
                return "";

            Microsoft.Win32.RegistryKey regKey;

            // With no backslash at all, key is "", no hive matches, and "" is returned.
            string key = Path.GetDirectoryName(location);

            string registryHive;
            string subKeyValue;

            int slashLoc = key.IndexOf('\\');
            // A leading backslash (slashLoc 0) keeps the whole text as the hive name, which then
            // fails to match.
            if (slashLoc > 0)
            {
                registryHive = key.Remove(slashLoc, (key.Length - slashLoc));
                subKeyValue = key.Remove(0, slashLoc + 1);
            }
            else
            {
                // A location like "HKEY_CURRENT_USER\Name" reads the value from the hive root.
                registryHive = key;
                subKeyValue = "";
            }

            Microsoft.Win32.RegistryHive hive;
            // Only full, upper-case hive names match. Abbreviations such as HKLM return "".
            switch (registryHive)
            {
                case "HKEY_LOCAL_MACHINE":
                    hive = Microsoft.Win32.RegistryHive.LocalMachine;
                    break;
                case "HKEY_CURRENT_USER":
                    hive = Microsoft.Win32.RegistryHive.CurrentUser;
                    break;
                case "HKEY_CLASSES_ROOT":
                    hive = Microsoft.Win32.RegistryHive.ClassesRoot;
                    break;
                case "HKEY_USERS":
                    hive = Microsoft.Win32.RegistryHive.Users;
                    break;
                case "HKEY_CURRENT_CONFIG":
                    hive = Microsoft.Win32.RegistryHive.CurrentConfig;
                    break;
                default:
                    return "";
            }

            // The 64-bit view makes a 32-bit process read the native keys instead of the
            // redirected WOW6432Node ones.
            if (Environment.Is64BitOperatingSystem)
            {
                regKey = Microsoft.Win32.RegistryKey.OpenBaseKey(hive, Microsoft.Win32.RegistryView.Registry64);
            }
            else
            {
                regKey = Microsoft.Win32.RegistryKey.OpenBaseKey(hive, Microsoft.Win32.RegistryView.Default);
            }

            //Return a key's value
            if (!string.IsNullOrEmpty(subKeyValue))
            {
                // A missing subkey returns "".
                regKey = regKey.OpenSubKey(subKeyValue);
                if (regKey == null)
                    return "";
            }

            // ReSharper disable once PossibleNullReferenceException
            return regKey.GetValue(Path.GetFileName(location), "").ToString();
        }
    }
}
