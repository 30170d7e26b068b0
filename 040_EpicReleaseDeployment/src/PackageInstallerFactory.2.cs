/*
 * Creates a PackageInstaller from configuration by deserializing the builder specification into an
 * IInstallable with a JSON deserializer and an EmptyContextProvider.
 */
using Epic.Release.Data;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment
{
    public class PackageInstallerFactory : ObservableOperationFactoryBase<PackageInstallerConfiguration>
    {
        protected override IObservableOperation Create(PackageInstallerConfiguration configuration)
        {
            // Only the specification is checked; a null configuration object is not checked here.
            if (configuration.BuilderSpecification == null)
            {
                throw new System.ArgumentNullException(nameof(configuration.BuilderSpecification));
            }

            return new PackageInstaller(GetInstaller(configuration.BuilderSpecification));
        }

        private IInstallable GetInstaller(SerializedBuilderSpecification specification)
        {
            var deserializer = new JsonSpecificationDeserializer<IInstallable>(new EmptyContextProvider());
            var installer = deserializer.Deserialize(specification);

            return installer;
        }
    }
}
