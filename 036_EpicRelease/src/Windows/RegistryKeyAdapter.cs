using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using Microsoft.Win32;

namespace Epic.Release.Windows
{
	/// <summary>
	/// IRegistryKey over a Microsoft.Win32.RegistryKey; subkeys it opens are wrapped the same way (null when absent).
	/// </summary>
	public class RegistryKeyAdapter : IRegistryKey
	{
		private readonly RegistryKey _key;

		public RegistryKeyAdapter(RegistryKey key)
		{
			_key = key ?? throw new ArgumentNullException(nameof(key));
		}

		private static RegistryKeyAdapter Wrap(RegistryKey key) => key == null ? null : new RegistryKeyAdapter(key);

		public string Name => _key.Name;
		public int SubKeyCount => _key.SubKeyCount;
		public int ValueCount => _key.ValueCount;
		public RegistryView View => _key.View;

		public IReadOnlyCollection<string> GetSubKeyNames() => _key.GetSubKeyNames();
		public object GetValue(string name) => _key.GetValue(name);
		public object GetValue(string name, RegistryValueOptions options) => _key.GetValue(name, null, options);
		public RegistryValueKind GetValueKind(string name) => _key.GetValueKind(name);
		public IReadOnlyCollection<string> GetValueNames() => _key.GetValueNames();

		[Obsolete("Calls to this method should be changed to OpenSubKeyReadOnly when convenient.")]
		public IRegistryKey OpenSubKey(string name) => Wrap(_key.OpenSubKey(name));

		public IReadOnlyRegistryKey OpenSubKeyReadOnly(string name) => Wrap(_key.OpenSubKey(name, false));
		public IRegistryKey OpenSubKeyWritable(string name) => Wrap(_key.OpenSubKey(name, true));

		[Obsolete("Calls to this method should be changed to OpenSubKeyReadOnly or OpenSubKeyWritable when convenient.")]
		public IRegistryKey OpenSubKey(string name, bool writable) => Wrap(_key.OpenSubKey(name, writable));

		public RegistrySecurity GetAccessControl() => _key.GetAccessControl();
		public RegistrySecurity GetAccessControl(AccessControlSections includeSections) => _key.GetAccessControl(includeSections);

		public IRegistryKey CreateSubKey(string subkey) => Wrap(_key.CreateSubKey(subkey));
		public void DeleteSubKey(string subkey) => _key.DeleteSubKey(subkey);
		public void DeleteSubKeyIfExists(string subkey) => _key.DeleteSubKey(subkey, false);
		public void DeleteSubKeyTree(string subkey) => _key.DeleteSubKeyTree(subkey);
		public void DeleteSubKeyTreeIfExists(string subkey) => _key.DeleteSubKeyTree(subkey, false);
		public void DeleteValue(string name) => _key.DeleteValue(name);
		public void DeleteValueIfExists(string name) => _key.DeleteValue(name, false);
		public void SetValue(string name, object value) => _key.SetValue(name, value);
		public void SetValue(string name, object value, RegistryValueKind valueKind) => _key.SetValue(name, value, valueKind);
		public void SetAccessControl(RegistrySecurity registrySecurity) => _key.SetAccessControl(registrySecurity);

		public void Dispose() => _key.Dispose();
	}
}
