/*
 * Detects whether an ASP.NET Core module for IIS is installed by reading the local machine
 * registry. IsInstalled opens the IIS extensions key read-only and scans its sub-keys for names
 * that contain the module fragment. It returns true at the first such sub-key whose Install value
 * is the integer 1. A missing base key, sub-keys that cannot be opened, or non-matching values all
 * lead to false with a verbose message.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Extensions;
using Epic.Release.Windows;
using Microsoft.Win32;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Implementation of <see cref="IAspNetCoreModuleFinder"/> to find AspNetCore module
    /// </summary>
    public class AspNetCoreModuleFinder : AutomationObservableBase, IAspNetCoreModuleFinder
    {
        private const string BaseRegistryPath = @"SOFTWARE\Microsoft\IIS Extensions";
        private const string ModuleNameFragment = "AspNetCore Module";
        private const string InstallValueName = "Install";
        /// <summary>
        /// Compared only against an int value, so a string "1" or any other registry type does not
        /// count as installed.
        /// </summary>
        private const int InstallValueExpected = 1;

        private readonly RegistryKeyFactory _registryKeyFactory;

        /// <summary>
        /// Constructor that is needed for dependency injection
        /// </summary>
        /// <param name="registryKeyFactory">The factory to generate the registry key</param>
        public AspNetCoreModuleFinder(RegistryKeyFactory registryKeyFactory)
        {
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
        }

        /// <summary>
        /// Checks to see if the AspNetCore module is installed
        /// </summary>
        /// <returns>bool - If it is installed</returns>
        public bool IsInstalled()
        {
            IRegistryKeyLocation location = GetIisExtensionsLocation();

            using (IReadOnlyRegistryKey key = _registryKeyFactory.OpenKeyReadOnly(location))
            {
                if (key == null)
                {
                    OnVerbose($"Unable to find registry location {location}");
                    return false;
                }

                foreach (string subKeyName in key.GetSubKeyNames())
                {
                    // The match is a case-insensitive substring test, so a sub-key named "IIS
                    // AspNetCore Module V2" matches, as does "aspnetcore module".
                    if (subKeyName.IndexOf(ModuleNameFragment, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        using (IReadOnlyRegistryKey subKey = key.OpenSubKeyReadOnly(subKeyName))
                        {
                            // A listed sub-key that cannot be opened is skipped, and the search
                            // continues with the next name.
                            if (subKey == null)
                                continue;

                            object installObj = subKey.GetValue(InstallValueName);

                            if (installObj is int && (int)installObj == InstallValueExpected)
                            {
                                OnVerbose($"Found '{InstallValueName}' value of {InstallValueExpected} for sub-key {subKeyName} under {location}");
                                return true;
                            }
                        }
                    }
                }

                OnVerbose($"Unable to find installed {ModuleNameFragment} under {location}");
                return false;
            }
        }

        private IRegistryKeyLocation GetIisExtensionsLocation()
        {
            return new RegistryKeyLocation
            {
                Hive = RegistryHive.LocalMachine,
                View = RegistryView.Default,
                Path = BaseRegistryPath
            };
        }
    }
}
