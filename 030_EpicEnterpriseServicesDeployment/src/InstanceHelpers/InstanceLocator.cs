/*
 * Finds the installation folder for one named instance and records it in the registry.
 * TryGetInstance first reads the "Path" value under the instance's own key in the 32-bit view of
 * HKLM\Software. If that fails, it tries fallbacks: the older key name, which is checked only for
 * the default instance, then the root folder of the Windows service with that name, then an older
 * install whose service name has no version suffix. A folder found by a fallback is written back
 * to the instance's own key through Update, so later lookups take the first path.
 */
using System;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release.Diagnostics;
using Epic.Release.Windows;
using Microsoft.Win32;
using System.IO;
using System.Text.RegularExpressions;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    //Responsible for determining the location of a given instance name 
    public class InstanceLocator : AutomationObservableBase
    {
        /// <summary>
        /// Root key under HKLM\Software in the 32-bit view; each instance key name is this prefix
        /// followed by a short name from InterconnectDeploymentHelper.
        /// </summary>
        private const string RootInstanceKey =  @"Epic Systems Corporation\Interconnect\";

        private readonly string _fullInstanceName;
        private readonly RegistryKeyFactory _registryKeyFactory;

        /// <summary>
        /// Both arguments are required; an empty name is rejected like a null one, and either case
        /// throws ArgumentNullException.
        /// </summary>
        public InstanceLocator(string fullInstanceName, RegistryKeyFactory registryKeyFactory)
        {
            if (string.IsNullOrEmpty(fullInstanceName))
            {
                throw new ArgumentNullException(nameof(fullInstanceName));
            }
            _fullInstanceName = fullInstanceName;
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
        }

        /// <summary>
        /// On success, the out value holds the full instance name and a folder that existed when it
        /// was checked; on failure it is null and the method returns false.
        /// </summary>
        internal virtual bool TryGetInstance(out InterconnectInstances.Instance instance)
        {
            // Short-circuit order matters, because fallbacks run only when the primary key misses,
            // and a fallback hit rewrites the primary key.
            if (TryRead(out var instanceLocation) || TryGetInstanceUsingBackupMethodsAndUpdateRegistry(out instanceLocation))
            {
                OnDebug("Found instance at " + instanceLocation);
                instance = new InterconnectInstances.Instance(_fullInstanceName, instanceLocation);
                return true;
            }

            instance = null;
            return false;
        }

        private bool TryRead(out string instanceLocation)
        {
            var instanceKeyName = GetInstanceKeyName();
            return TryReadLocationFromRegistry(instanceKeyName, out instanceLocation);
        }

        private bool TryGetInstanceUsingBackupMethodsAndUpdateRegistry(out string instanceLocation)
        {
            // The older key name is consulted only for the default instance; every instance gets
            // the service lookup if the registry reads fail.
            if ((InterconnectDeploymentHelper.IsDefaultInstance(_fullInstanceName) && TryReadBackupFromRegistry(out instanceLocation)) || TryGetFromService(out instanceLocation))
            {
                Update(instanceLocation);
                return true;
            }

            instanceLocation = null;
            return false;
        }

        private bool TryReadBackupFromRegistry(out string instanceLocation)
        {
            var instanceKeyName = GetOldInstanceKeyName();
            return TryReadLocationFromRegistry(instanceKeyName, out instanceLocation);
        }

        /// <summary>
        /// Fails when the key is absent, when "Path" is missing or empty, or when that folder does
        /// not exist on disk; each failure leaves the out value null.
        /// </summary>
        private bool TryReadLocationFromRegistry(string instanceKeyName, out string instanceLocation)
        {
            OnDebug("Looking in registry for key " + instanceKeyName);
            using (var key = GetKey(instanceKeyName))
            {
                if (key == null)
                {
                    OnVerbose("Instance not found in registry under " + _fullInstanceName);
                    instanceLocation = null;
                    return false;
                }

                OnDebug("Reading value for Path");
                instanceLocation = (string)key.GetValue("Path");
                if (!DoesFolderExist(instanceLocation))
                {
                    OnVerbose("Valid path not found under instance in registry");
                    instanceLocation = null;
                    return false;
                }

                return true;
            }

        }

        private bool TryGetFromService(out string instanceLocation)
        {
            OnDebug("Looking for service");

            // The service's registered root folder is preferred; only when it is missing or absent
            // on disk is the older unversioned service checked.
            var instanceRoot = WindowsServiceHelper.GetRootFolderPath(_fullInstanceName, RegistryView.Default, true);
            if (!DoesFolderExist(instanceRoot))
            {
                instanceRoot = CheckOldInstanceType();

                if (!DoesFolderExist(instanceRoot))
                {
                    instanceLocation = null;
                    return false;
                }
            }

            instanceLocation = instanceRoot;
            return true;
        }

        /// <summary>
        /// Null or empty input returns false without touching the file system.
        /// </summary>
        private bool DoesFolderExist(string folder)
        {
            return !string.IsNullOrEmpty(folder) && Directory.Exists(folder);   
        }

        /// <summary>
        /// Returns the older service's folder only when that install reports the same version as
        /// the suffix of the instance name; otherwise it returns null.
        /// </summary>
        private string CheckOldInstanceType()
        {
            OnDebug("Checking old method of install");
            var instanceKeyName = InterconnectDeploymentHelper.GetInstancePathKeyShortName(_fullInstanceName);
            var parts = instanceKeyName.Split('-');
            if (parts.Length < 2)
            {
                return null;
            }
            
            var possibleVersion = parts[parts.Length - 1];
            // IsMatch is not anchored, so any last segment containing a digit passes here; the
            // exact version comparison below is the real filter.
            var regex = new Regex("[0-9]+(\\.[0-9]+\\.[0-9]+)?");
            if (!regex.IsMatch(possibleVersion))
            {
                return null;
            }

            OnDebug($"Checking that instance has version of {possibleVersion}");
            // Strips the "-version" suffix, e.g. "Name-90.1.2" (length 11) minus 6 characters for
            // "90.1.2" and 1 for the dash gives Substring(0, 4) = "Name".
            var servicePrefix = _fullInstanceName.Substring(0, _fullInstanceName.Length - possibleVersion.Length - 1);
            var directory = WindowsServiceHelper.GetRootFolderPath(servicePrefix, RegistryView.Default, true);
            if (string.IsNullOrEmpty(directory))
            {
                return null;
            }

            var fileSystemInfo = new InstanceVersionRetriever(directory);
            var version = fileSystemInfo.Run();
            // The folder is accepted only when the version read from it, formatted by
            // GetVersionedString, equals the suffix text exactly.
            if (version != null && DeploymentConstants.GetVersionedString(version) == possibleVersion)
            {
                OnVerbose("Found previous Interconnect setup with same version");
                return directory;
            }

            return null;
        }

        /// <summary>
        /// Creates the instance key if needed and stores the folder under "Path", the value
        /// TryReadLocationFromRegistry reads; if the key cannot be created, it logs and returns
        /// without writing.
        /// </summary>
        public void Update(string instanceRootDirectory)
        {
            var instanceKeyName = GetInstanceKeyName();
            OnDebug("Creating instance key in registry at " + instanceKeyName);
            using (var key = CreateKey(instanceKeyName))
            {
                if (key == null)
                {
                    OnVerbose("Instance not found in registry " + _fullInstanceName);
                    return;
                }
                
                OnDebug("Updating registry");
                key.SetValue(GetRootDirectoryPath(), instanceRootDirectory);
            }
        }

        /// <summary>
        /// Opens HKLM\Software in the 32-bit view with write access and returns the named subkey,
        /// or null when it is absent; the parent keys are disposed once the subkey is returned.
        /// </summary>
        private IRegistryKey GetKey(string fullKeyName)
        {
            using (var localMachine = GetLocalMachineHive())
            using (var software = GetSoftwareSubKey(localMachine))
                return software.OpenSubKeyWritable(fullKeyName);
        }

        private IRegistryKey CreateKey(string fullKeyName)
        {
            using (var localMachine = GetLocalMachineHive())
            using (var software = GetSoftwareSubKey(localMachine))
                return software.CreateSubKey(fullKeyName);
        }

        private IRegistryKey GetLocalMachineHive()
        {
            return _registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
        }

        private static IRegistryKey GetSoftwareSubKey(IRegistryKey localMachine)
        {
            return localMachine.OpenSubKeyWritable("Software");
        }

        /// <summary>
        /// Primary key name, built from the path-key short name; Update always writes here.
        /// </summary>
        private string GetInstanceKeyName()
        {
            return RootInstanceKey + InterconnectDeploymentHelper.GetInstancePathKeyShortName(_fullInstanceName);
        }

        /// <summary>
        /// Older key name, built from the instance short name; it is read only as a fallback for
        /// the default instance.
        /// </summary>
        private string GetOldInstanceKeyName()
        {
            return RootInstanceKey + InterconnectDeploymentHelper.GetInstanceShortName(_fullInstanceName);
        }

        private string GetRootDirectoryPath()
        {
            return @"Path";
        }
    }
}
