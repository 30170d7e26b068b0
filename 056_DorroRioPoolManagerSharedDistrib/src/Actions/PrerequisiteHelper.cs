/*
 * Static registry probes used by the prerequisite checks. Each probe takes an already opened base
 * key, reads one value from a fixed subkey, and treats a missing subkey or value as not installed.
 * A null base key also yields false or null through the null-conditional calls instead of
 * throwing.
 */
using System;
using Epic.Release.Windows;

namespace DorroRio.PoolManager.Shared.Distributed.Actions
{
	public static class PrerequisiteHelper
	{
		/// <summary>
		/// Compared with System.Version rules: "18.08" parses as major 18, minor 8.
		/// </summary>
		public static readonly Version WorkspaceAppMinimumVersion = new Version("18.08");

		public static bool IsCitrixInstalled(IReadOnlyRegistryKey localKey)
		{
			using (var key = localKey?.OpenSubKeyReadOnly(@"SOFTWARE\Citrix\Install\ICA Client"))
			{
				return (key?.GetValue("InstallFolder")) != null;
			}
		}

		public static string GetWorkspaceAppInstalledVersion(IReadOnlyRegistryKey localKey)
		{
			using (var key = localKey?.OpenSubKeyReadOnly(@"SOFTWARE\Citrix\AuthManager\Install"))
			{
				// Returns null when the subkey or value is missing. A stored value that is not a
				// string makes the cast throw InvalidCastException.
				return (string) key?.GetValue("Version");
			}
		}

		public static bool IsWorkspaceVersionAboveMinimumVersion(string regVersion)
		{
			// The Version constructor throws on null, on empty text, or on text that is not two to
			// four numeric parts. Example: "19.3.0" passes, because major 19 beats 18. "18.8"
			// equals the minimum and passes. "18.7" fails.
			Version version = new Version(regVersion);
			return version >= WorkspaceAppMinimumVersion;
		}

		[Obsolete("Relies on checking registry paths made obsolete with newer versions of Horizon Client. Consider using TestHorizonView or creating a new operation.")]
		public static bool IsVmWareInstalled(IReadOnlyRegistryKey localKey)
		{
			using (var key = localKey?.OpenSubKeyReadOnly(@"SOFTWARE\VMware, Inc.\VMware VDM") )
			{
				return (key?.GetValue("ClientInstallPath")) != null;;
			}
		}
	}
}
