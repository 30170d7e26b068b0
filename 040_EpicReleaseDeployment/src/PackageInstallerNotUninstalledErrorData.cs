using System;
using Epic.Release.Diagnostics;
using System.Globalization;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// Notification that occurs when package status is not absent or incompatible after uninstallation completes.
	/// </summary>
	internal class PackageInstallerNotUninstalledErrorData : KnowledgebaseErrorData
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PackageInstallerNotUninstalledErrorData"/> class.
		/// </summary>
		/// <param name="status">Installation status showing it was not uninstalled</param>
		/// <param name="target">The <see cref="IAutomationObservable"/> where the error was generated.</param>
		public PackageInstallerNotUninstalledErrorData(InstallationStatus status, IAutomationObservable target)
			: base(new ApplicationException(string.Format(
				CultureInfo.CurrentCulture,
				"Uninstallation of package did not return absent or incompatible status. Status returned: {0}",
				status)),
				"23812",
				"PackageInstallerNotUninstalledError",
				ErrorDataType.NonRetryable,
				target)
		{
		}
	}
}
