/*
 * Writes two fixed values into the 32-bit view of HKEY_LOCAL_MACHINE and reports each write to
 * observers as a debug message. SetCitrixSettings opens the base key once, opens each subkey in
 * turn, and sends every write through SetValueWithDebug. The message is raised only after SetValue
 * returns, so a failed write produces no debug line.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Windows;
using Microsoft.Win32;

namespace DorroRio.PoolManager.Shared.Distributed.Actions
{
	public class CitrixRegistryHelper : AutomationObservableBase
	{
		internal const string CitrixLockdownKey = @"SOFTWARE\Citrix\ICA Client\Engine\Lockdown Profiles\All Regions";
		internal const string CitrixLockdownValueName = "EnableLockdown";
		internal const string CitrixAuthManagerKey = @"SOFTWARE\Citrix\AuthManager\protocols\httpbasic";
		internal const string CitrixAuthManagerEnable = "Enabled";

		private readonly RegistryKeyFactory _registryKeyFactory;

		public CitrixRegistryHelper(RegistryKeyFactory registryKeyFactory)
		{
			_registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
		}

		public virtual void SetCitrixSettings()
		{
			// Registry32 picks the 32-bit registry view, so on 64-bit Windows these paths resolve
			// under the WOW6432Node redirection.
			using (var key = _registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
			{
				using (var subkey = key.CreateSubKey(CitrixLockdownKey))
				{
					// Passes a boxed int 0.
					SetValueWithDebug(CitrixLockdownKey, subkey, CitrixLockdownValueName, 0);
				}

				using (var subkey = key.CreateSubKey(CitrixAuthManagerKey))
				{
					// Passes a boxed bool rather than an int, so the stored data type depends on
					// how SetValue handles a boolean object.
					SetValueWithDebug(CitrixAuthManagerKey, subkey, CitrixAuthManagerEnable, true);
				}
			}
		}

		private void SetValueWithDebug(string location, IRegistryKey subkey, string valueName, object value)
		{
			SetValue(subkey, valueName, value);
			OnDebug(RegistrySetDebugMessage(location, valueName, value));
		}

		private void SetValue(IRegistryKey subkey, string valueName, object value)
		{
			subkey.SetValue(valueName, value);
		}

		private string RegistrySetDebugMessage(string location, string valueName, object value)
		{
			// Example: location CitrixAuthManagerKey, name "Enabled" and value true give "Set
			// SOFTWARE\Citrix\AuthManager\protocols\httpbasic\Enabled to True."
			return $"Set {location}\\{valueName} to {value}.";
		}
	}
}
