using Epic.Release.Diagnostics;
using Epic.Release.Data;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// The package installer factory.
	/// </summary>
	public class PackageInstallerFactory : ObservableOperationFactoryBase<PackageInstallerConfiguration>
	{
		/// <summary>
		/// Creates the operation from the deserialized configuration.
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		/// <returns>The package installer instance.</returns>
		protected override IObservableOperation Create(PackageInstallerConfiguration configuration)
		{
			if (configuration.BuilderSpecification == null)
			{
				// The message names the configuration property, not a method parameter.
				throw new System.ArgumentNullException("BuilderSpecification");
			}

			return new PackageInstaller(GetInstaller(configuration.BuilderSpecification));
		}

		/// <summary>
		/// Deserializes the installer to perform the action.
		/// </summary>
		/// <param name="specification">Specification for an installer</param>
		/// <returns>A deserialized installer, ready to perform actions</returns>
		private IInstallable GetInstaller(SerializedBuilderSpecification specification)
		{
			// No build context is supplied here, so a deserialized installable gets no downtime
			// flag from InstallerBuildContextProvider.
			var deserializer =
				new JsonSpecificationDeserializer<IInstallable>(new EmptyContextProvider());
			return deserializer.Deserialize(specification);
		}
	}
}
