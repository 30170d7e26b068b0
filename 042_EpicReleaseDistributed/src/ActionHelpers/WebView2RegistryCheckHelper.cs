using System;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Windows;
using Microsoft.Win32;

namespace Epic.Release.Distributed.ActionHelpers
{
    /// <summary>
    /// Provides functionality for reading the Hyperdrive and Epic install registry keys.
    /// </summary>
    public class WebView2RegistryCheckHelper : AutomationObservableBase, IWebView2RegistryCheckHelper
    {
        private readonly RegistryKeyFactory _registryKeyFactory;
        private readonly IFileSystemPathOperations _fileSystemPathOperations;

        /// <summary>
        /// Read through the 32-bit registry view. HyperdriveRegistryPath is read through the 64-bit
        /// view.
        /// </summary>
        private const string InstallRegistryPath = @"SOFTWARE\Wow6432Node\Epic Systems Corporation\Install";
        private const string HyperdriveRegistryPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Hyperdrive";
        private const string HyperdriveInstallLocationSubNode = "InstallLocation";

        /// <summary>
        /// These three prefixes are matched against value names, ignoring case. WillowAmbulatory
        /// applies only to WV2ECLIPSE.
        /// </summary>
        private const string WillowAmbulatoryInstallLocationSubNode = "WillowAmbulatory"; 
        private const string WelcomeInstallLocationSubNode = "Welcome";
        private const string EpicInstallLocationSubNode = "EPICINSTALLDIR"; 

        /// <summary>
        /// Initializes a new instance of the <see cref="WebView2RegistryCheckHelper"/> class.
        /// </summary>
        public WebView2RegistryCheckHelper(RegistryKeyFactory registryKeyFactory, IFileSystemPathOperations fileSystemPathOperations)
        {
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
            _fileSystemPathOperations = fileSystemPathOperations ?? throw new ArgumentNullException(nameof(fileSystemPathOperations));
        }

        /// <summary>
        /// Gets the install location for hyperdrive from the registry. Returns an empty string
        /// if the Hyperdrive install location cannot be determined.
        /// </summary>
        public string GetHyperdriveInstallApplicationDrive()
        {
            // Every failure path returns an empty string, so callers treat blank as "not
            // installed" and never see an exception.
            try
            {
                var hyperdriveInstallKeyLocation = new RegistryKeyLocation
                {
                    Hive = RegistryHive.LocalMachine,
                    Path = HyperdriveRegistryPath,
                    View = RegistryView.Registry64
                };

                // A null key means the path does not exist. The key is disposed on every return
                // path.
                using (var hyperdriveInstallKey = _registryKeyFactory.OpenKeyReadOnly(hyperdriveInstallKeyLocation))
                {
                    if (hyperdriveInstallKey == null)
                    {
                        OnVerbose("The Hyperdrive registry key was not found.");
                        return "";
                    }

                    // GetValue returns null for a missing value, and ?. carries that null into the
                    // blank check.
                    var installLocation = hyperdriveInstallKey.GetValue(HyperdriveInstallLocationSubNode)?.ToString();
                    if (string.IsNullOrWhiteSpace(installLocation))
                    {
                        OnVerbose("The Hyperdrive install location registry value was not found.");
                        return "";
                    }

                    // Exceptions from parsing the path are caught below and turn into an empty
                    // string.
                    return GetApplicationDriveLetter(installLocation);
                }
            }
            catch (Exception e)
            {
                OnVerbose($"Failed to access the Hyperdrive application registry key and must assume Hyperdrive is not installed: {e.Message}");
                return "";
            }
        }

        /// <summary>
        /// Gets the install location for the specified WebView2 application from the registry. Returns an empty string
        /// if the Epic install location cannot be determined.
        /// </summary>
        /// <param name="applicationId">The WebView2 application id to find the install drive for</param>
        public string GetEpicInstallApplicationDrive(ClientApi.Application applicationId)
        {
            try
            {
                // This ArgumentException is caught by the outer catch. A caller passing any other
                // application id gets an empty string and a verbose message, not an exception.
                if (applicationId != ClientApi.Application.WV2ECLIPSE && applicationId != ClientApi.Application.HYPERSPACE)
                {
                    throw new ArgumentException($"The application id {applicationId} must be a WebView2 application.", nameof(applicationId));
                }
               
                var epicInstallKeyLocation = new RegistryKeyLocation
                {
                    Hive = RegistryHive.LocalMachine,
                    Path = InstallRegistryPath,
                    View = RegistryView.Registry32
                };

                using (var epicInstallKey = _registryKeyFactory.OpenKeyReadOnly(epicInstallKeyLocation))
                {
                    if (epicInstallKey == null)
                    {
                        OnVerbose("The Epic Install registry key was not found.");
                        return "";
                    }

                    //Loop through the subkeys since the install location names vary by each individual application.
                    //Some will just have InstallLocation included in the name while others will have the application name as the prefix
                    foreach (var installLocationSubKeyName in epicInstallKey.GetValueNames())
                    {
                        // The inner catch means one unparseable location does not stop the search.
                        // The loop moves on to the next value name.
                        try
                        {
                            if (!IsWV2ApplicationInstallLocationSubKey(installLocationSubKeyName, applicationId))
                            {
                                continue;
                            }

                            var installLocation = epicInstallKey.GetValue(installLocationSubKeyName)?.ToString();
                            if (string.IsNullOrWhiteSpace(installLocation))
                            {
                                OnVerbose("The Epic install location registry value was not found.");
                                continue;
                            }

                            return GetApplicationDriveLetter(installLocation);
                        }
                        catch //this must be an unrelated failure, just continue on
                        {
                        }
                    }

                    // Reached when no value name matched or every matching value was blank or
                    // failed to parse.
                    return "";
                }
            }
            catch (Exception e)
            {
                OnVerbose($"Failed to access the Epic Install application registry key and must assume a WebView2 application is not installed: {e.Message}");
                return "";
            }
        }

        /// <summary>
        /// Gets the application install drive from the specified path
        /// </summary>
        public string GetApplicationDriveLetter(string path)
        {
            // Unlike the two lookup methods, this method does not catch. Exceptions from
            // GetApplicationDrive reach the caller.
            OnDebug("Getting application drive from path: " + path);

            //GetApplicationDrive will throw exceptions if the looks like an invalid
            //application install location, it should only return a drive for what looks like a valid path.
            var installDrive = _fileSystemPathOperations.GetApplicationDrive(path);
            OnDebug("Using application drive: " + installDrive);

            return installDrive;
        }

        private bool IsWV2ApplicationInstallLocationSubKey(string subKeyName, ClientApi.Application application)
        {
            // The key's unnamed default value is listed as an empty name, so it never matches.
            if (string.IsNullOrWhiteSpace(subKeyName))
            {
                return false;
            }

            // A value named WillowAmbulatoryPath matches only for WV2ECLIPSE. Names starting with
            // Welcome or EPICINSTALLDIR match for both applications.
            if (application == ClientApi.Application.WV2ECLIPSE
                && subKeyName.StartsWith(WillowAmbulatoryInstallLocationSubNode, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            if (subKeyName.StartsWith(WelcomeInstallLocationSubNode, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            if (subKeyName.StartsWith(EpicInstallLocationSubNode, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }
    }
}
