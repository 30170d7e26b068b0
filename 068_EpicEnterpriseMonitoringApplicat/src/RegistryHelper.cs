/*
 * Reads registry keys and values for a chosen hive and 32- or 64-bit view, on the local machine
 * or, when a computer name is given, on a remote one. GetValue and GetSubkeyNames go through
 * GetKey, which opens the base key, opens the subkey and disposes the base key. GetKey returns
 * null for a missing subkey, and these callers then dispose the subkey they received.
 */
using Microsoft.Win32;
using System.Collections.Generic;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public static class RegistryHelper
    {
        /// <summary>
        /// Returns null when the key is missing. The opened key is disposed here, and the base key
        /// is disposed in GetKey.
        /// </summary>
        public static object GetValue(string computerName, RegistryHive hive, RegistryView regView, string keyPath, string valueName)
        {
            object result = null;
            using (RegistryKey key = GetKey(computerName, hive, regView, keyPath))
            {
                if(key != null)
                {
                    result = key.GetValue(valueName);
                }
            }
            return result;
        }

        public static RegistryKey GetKey(string computerName, RegistryHive hive, RegistryView regView, string keyPath)
        {
            return GetKey(computerName, hive, regView, keyPath, false);
        }

        /// <summary>
        /// A blank or whitespace computer name means the local machine. The returned subkey stays
        /// usable after the base key is disposed and belongs to the caller; writable true opens it
        /// for changes.
        /// </summary>
        public static RegistryKey GetKey(string computerName, RegistryHive hive, RegistryView regView, string keyPath, bool writable)
        {
            RegistryKey result = null;
            RegistryKey baseKey = null;

            if (string.IsNullOrWhiteSpace(computerName))
            {
                baseKey = RegistryKey.OpenBaseKey(hive, regView);
            }
            else
            {
                // Opening a remote hive throws when the target machine's registry cannot be
                // reached.
                baseKey = RegistryKey.OpenRemoteBaseKey(hive, computerName, regView);
            }

            if (baseKey != null)
            {
                using (baseKey)
                {
                    result = baseKey.OpenSubKey(keyPath, writable);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null, not an empty array, when the key is missing.
        /// </summary>
        public static string[] GetSubkeyNames(string computerName, RegistryHive hive, RegistryView regView, string keyPath)
        {
            using (RegistryKey key = GetKey(computerName, hive, regView, keyPath))
            {
                if (key != null)
                {
                    return key.GetSubKeyNames();
                }
            }
            return null;
        }

        /// <summary>
        /// Local machine only. Returns an empty list when the key is missing, and it skips values
        /// that throw on read, so the list can hold fewer entries than the key has values and
        /// carries no value names.
        /// </summary>
        public static List<object> GetAllValues(RegistryHive hive, RegistryView regView, string keyPath)
        {
            RegistryKey baseKey = null;
            baseKey = RegistryKey.OpenBaseKey(hive, regView);

            List<object> values = new List<object>();

            if (baseKey != null)
            {
                using (RegistryKey key = baseKey.OpenSubKey(keyPath))
                {
                    if (key != null)
                    {
                        foreach (var value in key.GetValueNames())
                        {
                            try
                            {
                                values.Add(key.GetValue(value));
                            }
                            catch
                            {
                                // skip this registry value
                            }
                        }
                    }
                }
            }
            
            return values;
        }
    }
}
