/*
 * Exposes read access to a Windows registry key through members named after
 * Microsoft.Win32.RegistryKey, but returns read-only collections for names and wrapper interfaces
 * for opened subkeys. Subkeys can be opened through this read-only interface or as the writable
 * IRegistryKey. This lets callers pick the access they need on each call instead of passing a
 * boolean flag. Two older OpenSubKey overloads remain, both marked obsolete and both typed to
 * return IRegistryKey.
 */
using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using Microsoft.Win32;

namespace Epic.Release.Windows {
    public interface IReadOnlyRegistryKey : IDisposable {

        string Name { get; }
        int SubKeyCount { get; }
        int ValueCount { get; }
        /// <summary>
        /// RegistryView selects the default, 32-bit or 64-bit view of the registry.
        /// </summary>
        RegistryView View { get; }

        IReadOnlyCollection<string> GetSubKeyNames();
        Object GetValue(string name);
        Object GetValue(string name, RegistryValueOptions options);
        RegistryValueKind GetValueKind(string name);
        IReadOnlyCollection<string> GetValueNames();
        [Obsolete("Calls to this method should be changed to OpenSubKeyReadOnly when convenient.")]
        IRegistryKey OpenSubKey(string name);
        IReadOnlyRegistryKey OpenSubKeyReadOnly(string name);
        /// <summary>
        /// Returns the writable interface even though it is called on a read-only key.
        /// </summary>
        IRegistryKey OpenSubKeyWritable(string name);
        [Obsolete("Calls to this method should be changed to OpenSubKeyReadOnly or OpenSubKeyWritable when convenient.")]
        IRegistryKey OpenSubKey(string name, Boolean writable);
        RegistrySecurity GetAccessControl();
        RegistrySecurity GetAccessControl(AccessControlSections includeSections);
    }
}
