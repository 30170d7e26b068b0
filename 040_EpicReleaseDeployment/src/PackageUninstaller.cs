using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// A package uninstaller class
	/// </summary>
	public class PackageUninstaller : ObservableOperationBase
	{
		private readonly IInstallable _installer;

		/// <summary>
		/// Creates a new instance of the <see cref="PackageUninstaller"/> type
		/// </summary>
		/// <param name="installer"></param>
		public PackageUninstaller(IInstallable installer)
		{
			// Null is rejected at construction so that Execute never has to check for it.
			_installer = installer ?? throw new System.ArgumentNullException(nameof(installer));
		}

		/// <inheritdoc />
		public override void Execute()
		{
			// The subscription forwards the installer's own messages through this operation, and
			// it is disposed once uninstalling finishes.
			using (SubscribeTo(_installer))
			{
				InstallationStatus status = _installer.Uninstall(whatIf: false);
				OnVerbose($"Expected status: Absent or Incompatible. Actual status: {status}");

				// The operation raises an error without throwing when the package is still present
				// after uninstalling.
				if (!DeploymentHelper.IsNotInstalled(status))
				{
					OnError(new PackageInstallerNotUninstalledErrorData(status, this));
				}
			}
		}
	}
}
