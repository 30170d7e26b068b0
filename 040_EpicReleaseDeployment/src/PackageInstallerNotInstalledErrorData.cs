using System;
using Epic.Release.Diagnostics;
using System.Globalization;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// Error indicating the target operations finished without returning installed installation status
	/// </summary>
	internal class PackageInstallerNotInstalledErrorData : KnowledgebaseErrorData
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PackageInstallerNotInstalledErrorData"/> class.
		/// </summary>
		/// <param name="status">Installation status showing it was not installed</param>
		/// <param name="target">The <see cref="IAutomationObservable"/> where the error was generated.</param>
		public PackageInstallerNotInstalledErrorData(InstallationStatus status, IAutomationObservable target)
			: base(new ApplicationException(string.Format(
				CultureInfo.CurrentCulture,
				"Installation of package did not return installed status. Status returned: {0}",
				status)),
				"23811",
				"PackageInstallerNotInstalledError",
				ErrorDataType.NonRetryable,
				target)
		{
		}
	}
}
