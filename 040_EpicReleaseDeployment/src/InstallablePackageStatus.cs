namespace Epic.Release.Deployment
{
	/// <summary>
	/// Pairs <see cref="InstallationStatus"/> with <see cref="IInstallable"/>.
	/// </summary>
	public class InstallablePackageStatus
	{
		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="InstallablePackageStatus"/>
		/// class.
		/// </summary>
		/// <param name="package">Package to install.</param>
		/// <param name="status">Status of the package.</param>
		internal InstallablePackageStatus(IInstallable package, InstallationStatus status)
		{
			// Neither value is checked, so Package may be null. Nothing in the class changes
			// either value after construction.
			Package = package;
			Status = status;
		}

		/// <summary>
		/// Gets the installable package.
		/// </summary>
		public IInstallable Package { get; private set; }

		/// <summary>
		/// Gets the status of the package.
		/// </summary>
		public InstallationStatus Status { get; private set; }
	}
}
