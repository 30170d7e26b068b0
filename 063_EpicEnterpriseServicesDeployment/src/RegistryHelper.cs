using System;

using Microsoft.Win32;

namespace Epic.EnterpriseServices.DeploymentUtilities
{
	/// <summary>
	/// Used to interact with the registry.
	/// </summary>
	public static class RegistryHelper
	{
		/// <summary>
		/// Gets the value at the specified key location.
		/// </summary>
		/// <param name="locator">Identifies the key that needs to be located.</param>
		/// <param name="valueName">The name of the value to retrieve.</param>
		/// <returns>The value.</returns>
		public static object GetValue(RegistryKeyLocator locator, string valueName)
		{
			object value = null;
			// A missing subkey gives null, and this method then returns null rather than throwing.
			using (RegistryKey key = GetKey(locator, false))
			{
				if (key != null)
				{
					value = key.GetValue(valueName);
				}
			}

			return value;
		}

		/// <summary>
		/// Gets the registry key for editing at the provided location.
		/// </summary>
		/// <param name="locator">Identifies the key that needs to be located.</param>
		/// <param name="writable">True if the key should be opened with the intent to write, false otherwise.</param>
		/// <returns>The key - this key needs to be disposed.</returns>
		public static RegistryKey GetKey(RegistryKeyLocator locator, bool writable)
		{
			// A blank machine name opens the local hive; any other value opens it on that remote
			// machine, which needs remote registry access.
			RegistryKey baseKey = string.IsNullOrWhiteSpace(locator.MachineName)
				? RegistryKey.OpenBaseKey(locator.Hive, locator.View)
				: RegistryKey.OpenRemoteBaseKey(locator.Hive, locator.MachineName, locator.View);

			// The caller owns the returned key and must dispose it. The base key is disposed here.
			using (baseKey)
			{
				return baseKey.OpenSubKey(locator.KeyPath, writable);
			}
		}

		/// <summary>
		/// Gets the locator.
		/// </summary>
		/// <param name="instanceName">Name of the instance.</param>
		/// <returns>The locator.</returns>
		public static RegistryKeyLocator GetInstanceRegistryKeyLocator(string instanceName)
		{
			string instanceShortName = InterconnectDeploymentHelper.GetInstanceShortName(instanceName);
			// The short name maps the default service to an empty segment, so the default instance
			// resolves to the "Interconnect\" key itself. Other instances get a subkey named after
			// their short name.
			string keyPath = Constants.Registry.Software + @"\Epic Systems Corporation\Interconnect\" + instanceShortName;

			// The 32-bit view is fixed here, so on a 64-bit machine this reads the WOW6432Node
			// branch.
			var locator = new RegistryKeyLocator(RegistryHive.LocalMachine, RegistryView.Registry32, keyPath);

			return locator;
		}

		/// <summary>
		/// Gets the registry key from the specified RegistrySetting.
		/// </summary>
		/// <param name="regSetting">The register setting.</param>
		/// <returns>A reference to the RegistryKey representing the found registry key.</returns>
		public static RegistryKey GetRegistryKey(RegistrySetting regSetting)
		{
			// CreateSubKey opens the key or creates it if it is missing, so this can write to the
			// registry even when used only to look a key up. It needs write access, and it works on
			// the machine named by the locator, or on the local machine when no name is given.
			RegistryKey baseKey = string.IsNullOrWhiteSpace(regSetting.MachineName)
				? RegistryKey.OpenBaseKey(regSetting.Hive, regSetting.View)
				: RegistryKey.OpenRemoteBaseKey(regSetting.Hive, regSetting.MachineName, regSetting.View);

			// The caller owns the returned key and must dispose it. The base key is disposed here.
			using (baseKey)
			{
				return baseKey.CreateSubKey(regSetting.KeyPath);
			}
		}
	}

	/// <summary>
	/// Defines enough details about a registry key to allow both remote / external systems to retrieve the key.
	/// </summary>
	[Serializable]
	public class RegistryKeyLocator
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RegistryKeyLocator"/> class.
		/// </summary>
		/// <param name="hive">The hive.</param>
		/// <param name="view">The view.</param>
		/// <param name="keyPath">The key path.</param>
		public RegistryKeyLocator(RegistryHive hive, RegistryView view, string keyPath)
		{
			// Rejects null, empty and whitespace paths, so every locator names a real subkey.
			if (string.IsNullOrWhiteSpace(keyPath))
			{
				throw new ArgumentException("keyPath");
			}

			this.Hive = hive;
			this.View = view;
			this.KeyPath = keyPath;
		}

		/// <summary>
		/// Gets the hive for the registry.
		/// </summary>
		public RegistryHive Hive { get; private set; }

		/// <summary>
		/// Gets the registry view to use when locating the key.
		/// </summary>
		public RegistryView View { get; private set; }

		/// <summary>
		/// Gets the key path.
		/// </summary>
		public string KeyPath { get; private set; }

		/// <summary>
		/// Gets or sets the name of the machine where the key is.
		/// Null means local machine.
		/// </summary>
		public string MachineName { get; set; }
	}

	/// <summary>
	/// Defines a registry setting based upon the standard RegistryKey interop structures. 
	/// </summary>
	[Serializable]
	public class RegistrySetting
	{
		/// <summary>
		/// Initializes a new instance of the RegistryEntry class.
		/// </summary>
		/// <param name="locator">The fields that identify the registry key that needs to be found.</param>
		/// <param name="name">The name of the setting.</param>
		public RegistrySetting(RegistryKeyLocator locator, string name)
			: this(locator, name, null)
		{ }

		/// <summary>
		/// Initializes a new instance of the RegistryEntry class.
		/// </summary>
		/// <param name="locator">Identifies the registry key that needs to be located.</param>
		/// <param name="name">The name of the setting.</param>
		/// <param name="data">The data for the setting.</param>
		public RegistrySetting(RegistryKeyLocator locator, string name, object data)
		{
			// The name is checked before the locator, so when both are invalid the error reports
			// "name".
			if (string.IsNullOrWhiteSpace(name))
			{
				throw new ArgumentException("name");
			}

			if (locator == null)
			{
				throw new ArgumentException("locator");
			}

			this.Locator = locator;
			this.Name = name;
			this.Data = data;
		}

		/// <summary>
		/// Gets an object that identifies the fields necessary to locate the key at which this setting lives.
		/// </summary>
		public RegistryKeyLocator Locator { get; private set; }

		/// <summary>
		/// Gets the name of the setting.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Gets the data for the setting.
		/// </summary>
		public object Data { get; private set; }

		/// <summary>
		/// Gets the name of the machine where the key is.
		/// Null means local machine.
		/// </summary>
		public string MachineName
		{
			get { return this.Locator.MachineName; }
		}

		/// <summary>
		/// Gets the hive for the registry.
		/// </summary>
		public RegistryHive Hive
		{
			get { return this.Locator.Hive; }
		}

		/// <summary>
		/// Gets the registry view to use when locating the key.
		/// </summary>
		public RegistryView View
		{
			get { return this.Locator.View; }
		}

		/// <summary>
		/// Gets the key path.
		/// </summary>
		public string KeyPath
		{
			get { return this.Locator.KeyPath; }
		}
	}
}
