/*
 * Builds a PackageUninstaller by deserializing the configuration's JSON builder specification into
 * an IInstallable.
 */
using Epic.Release.Data;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// A factory class to create a new <see cref="PackageUninstaller"/>
	/// </summary>
	public class PackageUninstallerFactory : ObservableOperationFactoryBase<PackageInstallerConfiguration>
	{
		/// <inheritdoc />
		protected override IObservableOperation Create(PackageInstallerConfiguration configuration)
		{
			// A missing specification throws before any deserialization starts.
			if (configuration.BuilderSpecification == null)
				throw new System.ArgumentNullException(nameof(configuration.BuilderSpecification));

			return new PackageUninstaller(GetInstaller(configuration.BuilderSpecification));
		}

		IInstallable GetInstaller(SerializedBuilderSpecification specification)
		{
			// The uninstaller gets an EmptyContextProvider, so no build context such as the
			// downtime flag reaches the installer.
			var deserializer = new JsonSpecificationDeserializer<IInstallable>(new EmptyContextProvider());
			return deserializer.Deserialize(specification);
		}
	}
}
