using System;
using System.IO;

using Microsoft.Win32;

namespace Epic.EnterpriseServices.DeploymentUtilities
{
	/// <summary>
	/// Provides helpful methods to administer windows services.
	/// </summary>
	public static class WindowsServiceHelper
	{
		/// <summary>
		/// Gets the identity for the service.
		/// </summary>
		/// <param name="instanceName">The name of the instance.</param>
		/// <param name="registryView">The registry view to use.</param>
		/// <returns>The service identity.</returns>
		public static string GetIdentity(string instanceName, RegistryView registryView)
		{
			string serviceName = InterconnectDeploymentHelper.GetInstanceServiceName(instanceName);
			// Service entries live under SYSTEM\CurrentControlSet\Services\<service name>. The
			// caller picks the view because the services key can look different in the 32-bit and
			// 64-bit views.
			var svcLocator = new RegistryKeyLocator(
				RegistryHive.LocalMachine,
				registryView,
				Constants.Registry.Path_MSServices + serviceName);
			var identityValueObj = RegistryHelper.GetValue(svcLocator, Constants.Registry.Key_MSServiceObjectName);
			// Returns an empty string, never null, when the service or its ObjectName value is
			// missing.
			return identityValueObj == null ? string.Empty : identityValueObj.ToString();
		}

		/// <summary>
		/// Gets the service executable path for the service given.
		/// If isEpicService is set and the executable referenced is not the Interconnect service master, returns empty string.
		/// </summary>
		/// <param name="instanceName">The name of the instance.</param>
		/// <param name="registryView">The registry view to use.</param>
		/// <param name="isEpicService">Whether or not the service must be the Interconnect service master.</param>
		/// <returns>The root folder for the service.</returns>
		public static string GetRootFolderPath(string instanceName, RegistryView registryView, bool isEpicService)
		{
			string exeFullPath = string.Empty;

			string serviceName = InterconnectDeploymentHelper.GetInstanceServiceName(instanceName);
			var svcLocator = new RegistryKeyLocator(
				RegistryHive.LocalMachine,
				registryView,
				Constants.Registry.Path_MSServices + serviceName);

			var instancePathValueObj = RegistryHelper.GetValue(svcLocator, Constants.Registry.Key_MSServiceImagePath);
			if (instancePathValueObj != null)
			{
				exeFullPath = instancePathValueObj.ToString();
				if (!string.IsNullOrWhiteSpace(exeFullPath))
				{
					// ImagePath can hold quotes and arguments, so this cuts everything after the
					// first ".exe". The search is case-sensitive, so ".EXE" paths fall through and
					// are returned whole.
					int strPos = exeFullPath.IndexOf(".exe");
					if (strPos > -1)
					{
						int startPos = 0;
						if (exeFullPath.StartsWith("\""))
						{
							startPos = 1;
						}

						// strPos + 4 covers the length of ".exe". Removing the leading quote
						// gives, for example, C:\Dir\EpicSvcMaster.exe.
						exeFullPath = exeFullPath.Substring(startPos, strPos + 4 - startPos);

						if (isEpicService)
						{
							string exeName = Path.GetFileName(exeFullPath).ToLower();
							// Checks both the plain service master and the x86 variant, ignoring
							// case.
							if (exeName != "epicsvcmaster.exe" && exeName != "epicsvcmaster-x86.exe")
							{
								return string.Empty;
							}
						}

						// Only the folder is returned; the executable name is dropped.
						exeFullPath = Path.GetDirectoryName(exeFullPath);
					}
				}
			}

			return exeFullPath;
		}
	}
}
