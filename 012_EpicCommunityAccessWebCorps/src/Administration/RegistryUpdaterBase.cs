/*
 * Writes machine-wide settings under HKLM in the 64-bit registry view: it disables each listed
 * SCHANNEL protocol and sets SchUseStrongCrypto on the 64-bit and 32-bit .NET Framework keys.
 * Every step logs through the observable base, and a true whatIf logs without writing. Derived
 * classes supply the per-instance key writes and deletions.
 */
namespace Epic.CommunityAccess.WebCorps.Administration
{
	using Epic.Release.Diagnostics;
	using Microsoft.Win32;

	public abstract class RegistryUpdaterBase<TInstance> : AutomationObservableBase where TInstance : IIisInstance
	{
		public abstract void SetInstanceRegistryKeys(TInstance instance, TInstance previousInstance, bool whatIf);

		public abstract void DeleteInstanceRegistryKeys(TInstance instance, bool whatIf);

		public void DisableSecureChannelProtocols(string[] obsoleteProtocols, bool whatIf)
		{
			OnVerbose("Disabling secure channel protocols");
			using (RegistryKey registryHKLM = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
			{
				using (RegistryKey protocolKey = registryHKLM.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols", true))
				{
					foreach (string protocol in obsoleteProtocols)
					{
						OnDebug($"Disabling secure channel protocol {protocol}");
						if (!whatIf)
						{
							// CreateSubKey opens the protocol key or creates it when absent, so
							// Enabled is set to 0 even for protocols not yet listed.
							using (RegistryKey protocolEnabledKey = protocolKey.CreateSubKey(protocol))
							{
								protocolEnabledKey.SetValue("Enabled", 0);
								OnDebug($"Disabled {protocol}");
							}
						}
					}
				}
			}
		}

		public void EnableSchUseStrongCrypto(bool whatIf)
		{
			OnVerbose($"Enabling SchUseStrongCrypto");
			using (RegistryKey registryHKLM = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
			{
				// OpenSubKey returns null for a missing key, and the helper then skips it;
				// Wow6432Node reaches the 32-bit values.
				RegistryKey framework64 = registryHKLM.OpenSubKey(@"SOFTWARE\Microsoft\.NETFramework\v4.0.30319", true);
				RegistryKey framework32OnWin64 = registryHKLM.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\.NETFramework\v4.0.30319", true);

				EnableSchUseStrongCrypto(framework64, whatIf);
				EnableSchUseStrongCrypto(framework32OnWin64, whatIf);
			}
		}

		private void EnableSchUseStrongCrypto(RegistryKey key, bool whatIf)
		{
			if (key != null)
			{
				// The helper disposes each key it gets, since the caller's using covers only the
				// base key.
				using (key)
				{
					OnDebug($"Enabling the SchUseStrongCrypto registry value at {key.Name}");
					if (!whatIf)
					{
						key.SetValue("SchUseStrongCrypto", 1);
						OnDebug($"Enabled SchUseStrongCrypto");
					}
				}
			}
		}
	}
}
