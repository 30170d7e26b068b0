/*
 * Exposes a fixed group of eleven InstallerType values as a set, so callers can test membership of
 * an installer type.
 */
using System.Collections.Generic;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// Methods for <see cref="InstallerType"/>.
	/// </summary>
	public static class InstallerTypeHelper
	{
		/// <summary>
		/// Values that apply to upgrade console.
		/// </summary>
		public static ISet<InstallerType> UpgradeConsoleTypes
		{
			get
			{
				// A new set is built on each read, so a caller that changes the returned set does
				// not alter what later reads return.
				return new HashSet<InstallerType>
				{
					InstallerType.EnvUpgMajorRelease,
					InstallerType.EnvUpgReleaseUtility,
					InstallerType.EnvUpgSpecialUpdate,
					InstallerType.NoSourceEnvUpgMajorRelease,
					InstallerType.NoSourceEnvUpgSpecialUpdate,
					InstallerType.NoSourceReleaseUtility,
					InstallerType.ServerReleaseContentSubscription,
					InstallerType.NoSourceRELPREOnly,
					InstallerType.NoSourceLicenseOnly,
					InstallerType.ServerReleasePrecompiledContentSubscription,
					InstallerType.ServerReleasePrecompiledPlatformUpgradeSupplemental
				};
			}
		}
	}
}
