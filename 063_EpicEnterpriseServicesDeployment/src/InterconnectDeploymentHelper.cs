using System;

using Epic.Release.Data;
using Epic.Release.IO;
using System.Text.RegularExpressions;

namespace Epic.EnterpriseServices.DeploymentUtilities
{
	/// <summary>
	/// Provides helpful methods for Interconnect / WLP deployment capabilities.
	/// </summary>
	public static class InterconnectDeploymentHelper
	{
		/// <summary>
		/// The prefix that WLP instances are given in full name.
		/// </summary>
		public const string InstanceFullNamePrefix = "Interconnect-";

		/// <summary>
		/// The service name that default instances run under.
		/// </summary>
		public const string DefaultServiceName = "Interconnect";

		/// <summary>
		/// The relative path under the drive root for the folder where Interconnect instances are installed.
		/// </summary>
		public const string InstanceRootFolder = @"Epic\Instances";

		/// <summary>
		/// The relative path from the install directory to the executable.
		/// </summary>
		public const string ServiceExecutableRelativePath = "EpicSvcMaster-x86.exe";

		/// <summary>
		/// Gets the windows service name for the specified instance, returns DefaultServiceName if no instance name is specified.
		/// </summary>
		/// <param name="instanceName">The instance name.</param>
		/// <returns>The windows service name.</returns>
		public static string GetInstanceServiceName(string instanceName)
		{
			// Null, empty or whitespace maps to the default service "Interconnect"; anything else
			// goes through GetInstanceFullName, so "Foo" becomes "Interconnect-Foo".
			return string.IsNullOrWhiteSpace(instanceName) ? DefaultServiceName : InterconnectDeploymentHelper.GetInstanceFullName(instanceName);
		}

		/// <summary>
		/// Gets the full instance name of an instance, which is prefixed with 'Interconnect-'.
		/// </summary>
		/// <param name="instanceName">The instance name.</param>
		/// <returns>The full instance name.</returns>
		public static string GetInstanceFullName(this string instanceName)
		{
			// Adds the prefix only once: "Interconnect" and names already starting with
			// "Interconnect-" (any case) come back unchanged, so calling this twice is harmless. A
			// null name throws here.
			return instanceName.Equals(DefaultServiceName, StringComparison.OrdinalIgnoreCase) || instanceName.StartsWith(InstanceFullNamePrefix, StringComparison.OrdinalIgnoreCase)
				? instanceName
				: InstanceFullNamePrefix + instanceName;
		}

		/// <summary>
		/// Gets the key to use to interact with installation / version specific registry values.
		/// Does not contain the prefix of 'Interconnect-' for full instance names.
		/// </summary>
		/// <param name="instanceName">The instance name.</param>
		/// <returns>The path key short name.</returns>
		public static string GetInstancePathKeyShortName(string instanceName)
		{
			// A versioned default such as "Interconnect-1.2.3" keeps its prefix, because the
			// version alone would not identify the instance's registry key.
			if (IsDefaultInstanceWithVersion(instanceName))
			{
				return instanceName;
			}

			// Other full names lose the prefix, so "Interconnect-Foo" and "Foo" both give "Foo".
			return instanceName.StartsWith(InstanceFullNamePrefix, StringComparison.OrdinalIgnoreCase)
				? instanceName.Substring(InstanceFullNamePrefix.Length)
				: instanceName;
		}

		/// <summary>
		/// Returns true if the value provided is the default instance, or is empty.
		/// </summary>
		/// <param name="instanceName">The instance name.</param>
		/// <returns>True if it is the default instance, false otherwise.</returns>
		public static bool IsDefaultInstance(string instanceName)
		{
			// Covers the plain default name, blank input and versioned defaults like
			// "Interconnect-1.2.3".
			return IsDefaultVersionIndependentInstance(instanceName) || IsDefaultInstanceWithVersion(instanceName);
		}
		/// <summary>
		/// Returns true if the value provided is the default instance, or is empty.
		/// </summary>
		/// <param name="instanceName">The instance name.</param>
		/// <returns>True if it is the default instance, false otherwise.</returns>
		public static bool IsDefaultVersionIndependentInstance(string instanceName)
		{
			// A blank name is the default instance, as GetInstanceServiceName maps it.
			return string.IsNullOrWhiteSpace(instanceName) || EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, DefaultServiceName, instanceName, true);
		}
		
		/// <summary>
		/// Returns true if the value provided is a default instance name followed by a version number.
		/// </summary>
		/// <param name="instanceName">The instance name.</param>
		/// <returns>True if it is a versioned default instance, false otherwise.</returns>
		private static bool IsDefaultInstanceWithVersion(string instanceName)
		{
			// Called without a null check, so a null name throws from StartsWith, even from
			// IsDefaultInstance when the first test is false.
			if (instanceName.StartsWith(InstanceFullNamePrefix, StringComparison.OrdinalIgnoreCase))
			{
				// The dots are unescaped and match any character, so "Interconnect-1x2y3" also
				// counts as versioned. "Interconnect-1.2" does not, since three numeric groups are
				// required.
				Regex regVersionNumber = new Regex(@"^[0-9]+.[0-9]+.[0-9]+$");
				string instanceVersion = instanceName.Substring(InstanceFullNamePrefix.Length);
				return regVersionNumber.Match(instanceVersion).Success;
			}
			return false;
		}

		/// <summary>
		/// Gets the short name of an instance, the opposite of GetInstanceFullName.
		/// </summary>
		/// <param name="instanceName">The instance name.</param>
		/// <returns>The short instance name.</returns>
		public static string GetInstanceShortName(string instanceName)
		{
			// The default service name gives an empty string, which reverses
			// GetInstanceServiceName's blank-to-default mapping. Versioned defaults are not
			// special-cased here, so "Interconnect-1.2.3" gives "1.2.3".
			return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, DefaultServiceName, instanceName, true)
				? string.Empty
				: instanceName.StartsWith(InstanceFullNamePrefix, StringComparison.OrdinalIgnoreCase)
					? instanceName.Substring(InstanceFullNamePrefix.Length)
					: instanceName;
		}

		/// <summary>
		/// Gets the path to the install folder.
		/// </summary>
		/// <param name="drive">The drive.</param>
		/// <param name="instanceName">The instance name.</param>
		/// <returns>The install folder.</returns>
		public static string GetInstallFolder(string drive, string instanceName)
		{
			return FileSystemOperations.CombinePath(drive, InstanceRootFolder, instanceName);
		}

		/// <summary>
		/// Gets the full binary path to the service when installed at the specified folder.
		/// </summary>
		/// <param name="installFolder">The folder that Interconnect is installed within.</param>
		/// <param name="instanceName">The instance name.</param>
		/// <returns>The full service binary path.</returns>
		public static string GetServiceBinaryPath(string installFolder, string instanceName)
		{
			// The executable path is quoted so a folder with spaces stays one token, and the
			// instance name follows as a command-line argument, e.g.
			// "C:\Epic\Instances\Foo\EpicSvcMaster-x86.exe" Foo.
			return "\"" + FileSystemOperations.CombinePath(installFolder, ServiceExecutableRelativePath) + "\" " + instanceName;
		}
		/// <summary>
		/// Gets the full binary path to the service when installed at the specified folder.
		/// </summary>
		/// <param name="installFolder">The folder that Interconnect is installed within.</param>
		/// <returns>The full service binary path.</returns>
		public static string GetServiceBinaryPath(string installFolder)
		{
			return FileSystemOperations.CombinePath(installFolder, ServiceExecutableRelativePath) + "";
		}
	}
}
