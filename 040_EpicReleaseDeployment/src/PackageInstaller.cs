using System;
using System.Globalization;

using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// Installs an installable package.
	/// </summary>
	public class PackageInstaller : ObservableOperationBase
	{
		/// <summary>
		/// The installer.
		/// </summary>
		private readonly IInstallable _installer;

		/// <summary>
		/// Initializes a new instance of the <see cref="PackageInstaller"/> class.
		/// </summary>
		/// <param name="installer">The installer.</param>
		public PackageInstaller(IInstallable installer)
		{
			_installer = installer ?? throw new ArgumentNullException(nameof(installer));
		}

		/// <summary>
		/// Performs the operation.
		/// </summary>
		public override void Execute()
		{
			// The cast throws InvalidCastException if the installable is not also an
			// IAutomationObservable. The installer's events are relayed only inside this block.
			using (SubscribeTo((IAutomationObservable)_installer))
			{
				InstallationStatus status = _installer.Install(whatIf: false, isRepair: false);

				// Verbose event with expected status.
				OnVerbose(string.Format(
					CultureInfo.CurrentCulture, 
					"Expected status: Installed. Actual status: {0}", 
					status));

				// Any status other than Installed is reported as a non-retryable error, including
				// InstalledInDifferentConfiguration. Execute itself does not throw.
				if (!DeploymentHelper.IsInstalled(status))
				{
					OnError(new PackageInstallerNotInstalledErrorData(status, this));
				}
			}
		}
	}
}
