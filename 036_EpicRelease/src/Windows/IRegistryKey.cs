/*
 * Extends the read-only key with creation, deletion, value writes and access-control updates. Each
 * of the three delete operations, for a subkey, a subkey tree and a value, is paired with an
 * IfExists variant for names that may be missing.
 */
using System;
using System.Security.AccessControl;
using Microsoft.Win32;

namespace Epic.Release.Windows {
    public interface IRegistryKey : IReadOnlyRegistryKey {

        IRegistryKey CreateSubKey(String subkey);
        void DeleteSubKey(String subkey);
        void DeleteSubKeyIfExists(string subkey);
        void DeleteSubKeyTree(String subkey);
        void DeleteSubKeyTreeIfExists(String subkey);
        void DeleteValue(String name);
        void DeleteValueIfExists(String name);
        void SetValue(string name, object value);
        /// <summary>
        /// The overload with RegistryValueKind states the stored type explicitly; the two-argument
        /// form leaves the kind unstated.
        /// </summary>
        void SetValue(string name, object value, RegistryValueKind valueKind);
        void SetAccessControl(RegistrySecurity registrySecurity);
    }
}
