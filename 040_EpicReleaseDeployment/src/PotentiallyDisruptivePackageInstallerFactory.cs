/*
 * Builds a PackageInstaller from the configuration's serialized builder specification. It
 * deserializes the specification into an IInstallable using a build context that carries the
 * downtime-tolerance flag.
 */
using System;
using Epic.Release.Data;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// An <see cref="IObservableOperationFactory"/> that creates <see cref="PackageInstaller"/> objects
	/// </summary>
	public class PotentiallyDisruptivePackageInstallerFactory : ObservableOperationFactoryBase<PackageInstallerConfiguration>
	{
		/// <summary>
		/// Set once per factory, so every installer this factory creates gets the same setting.
		/// </summary>
		private readonly bool _isDowntimeTolerant;

		/// <summary>
		/// Creates a new instance of the <see cref="PotentiallyDisruptivePackageInstallerFactory"/> type.
		/// </summary>
		public PotentiallyDisruptivePackageInstallerFactory(bool isDowntimeTolerant)
		{
			_isDowntimeTolerant = isDowntimeTolerant;
		}

		/// <inheritdoc />
		protected override IObservableOperation Create(PackageInstallerConfiguration configuration)
		{
			// Throws instead of returning an operation when the specification is absent.
			if (configuration.BuilderSpecification == null)
				throw new System.ArgumentNullException(nameof(configuration.BuilderSpecification));

			return new PackageInstaller(GetInstaller(configuration.BuilderSpecification));
		}

		IInstallable GetInstaller(SerializedBuilderSpecification specification)
		{
			// Each call creates a new deserializer. The flag reaches the installer only through
			// this context provider.
			var deserializer = new JsonSpecificationDeserializer<IInstallable>(
				new InstallerBuildContextProvider(_isDowntimeTolerant)
			);

			return deserializer.Deserialize(specification);
		}
	}
}
