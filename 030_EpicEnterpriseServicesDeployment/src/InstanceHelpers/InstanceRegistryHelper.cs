using System;
using System.Collections.Generic;
using Epic.Release.Diagnostics;
using Epic.Release.Windows;
using Microsoft.Win32;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>
    /// A small helper class to provide standard registry operations that are required for
    /// adding or removing a new SERVER (i.e. Service,IIS verison) Interconnect registration
    /// tasks.
    /// </summary>
    /// <remarks>
    /// Notes on 64-bit OS and  Wow6432Node:
    /// We use a RegistryKey.OpenBaseKey call and specify 32-bit view to allow us to 
    /// write to a registry location that otherwise would be on the a 64-bit only version
    /// </remarks>
    internal class InstanceRegistryHelper : AutomationObservableBase
    {
        private readonly RegistryKeyFactory _registryKeyFactory;

        /// <summary>Initializes a new instance of the InstanceRegistryHelper class.</summary>
        /// <param name="registryKeyFactory">Registry key factory instance</param>
        public InstanceRegistryHelper(RegistryKeyFactory registryKeyFactory)
        {
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
        }

        /// <summary>Removes sub keys from the interconnect instance subkey with the simple name of the instance</summary>
        /// <param name="sourceRegPath">The registry path to the interconnect setting to remove</param>
        /// <remarks>
        /// Removes the software key at:
        /// <c>HKLM\SOFTWARE\Epic Systems Corporation\Interconnect\[name]</c>.
        /// </remarks>
        /// <exception cref="ArgumentException">The sourceRegPath is at the root of the interconnect setting.</exception>
        public void RemoveInterconnectRegistrySettingKey(string sourceRegPath)
        {
            // Refuses to delete the base Interconnect key itself. The match ignores case and
            // trailing backslashes, so "...\Interconnect\" is also rejected. A null path throws
            // before the registry is opened.
            const string baseRegistryPath = @"Software\Epic Systems Corporation\Interconnect";
            if (string.Equals(sourceRegPath.TrimEnd('\\'), baseRegistryPath, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Cannot delete the base registry key", nameof(sourceRegPath));

            // The 32-bit registry view is used, matching the read in
            // GetInterconnectInstanceRegistryKeyNames.
            using (var registryKey = _registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                registryKey.DeleteSubKeyTreeIfExists(sourceRegPath);
            }

            OnDebug("Deleted key in " + sourceRegPath);
        }

        /// <summary>Gets the names of sub keys of the Software\Epic Systems Corporation\Interconnect instance key.</summary>
        /// <returns>The names of sub keys of the instance key</returns>
        public virtual IEnumerable<string> GetInterconnectInstanceRegistryKeyNames()
        {
            // An iterator: the keys are opened only when enumeration starts and disposed when it
            // ends. A missing Interconnect key yields an empty sequence.
            using (var key =
                _registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            using (var interconnectKey = key?.OpenSubKeyReadOnly(@"Software\Epic Systems Corporation\Interconnect"))
            {
                var subKeyNames = interconnectKey?.GetSubKeyNames() ?? new string[0];

                foreach (var subKeyName in subKeyNames)
                    yield return subKeyName;
            }
        }
    }
}
