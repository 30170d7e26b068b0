/*
 * Turns a client environment configuration model into a CreateClientConfiguration operation. It
 * first resolves where the configuration file should go, then copies the model's settings across.
 */
using Epic.Release.Communication.OperationalDatabase.Configuration;
using Epic.Release.Distributed.IO;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Actions.Environments
{
    public class ClientEnvironmentConfigurationFactory : ObservableOperationFactoryBase<ClientEnvironmentConfigurationModel>
    {
        protected override IObservableOperation Create(ClientEnvironmentConfigurationModel configuration)
        {
            // The model is itself a DistributedFileInfo, so it is resolved straight to a base
            // folder. The file name is then joined onto that folder to form the single entry in
            // Paths.
            IDistributedFileLocator targetLocator = new DistributedFileLocator();
            var path = targetLocator.ResolvePath(configuration);

            var model = new CreateClientConfigurationModel
            {
                ClientId = configuration.ClientId,
                EnvironmentConfiguration = configuration.EnvironmentConfiguration,
                Overwrite = configuration.Overwrite,
                DefaultEnvId = configuration.DefaultEnvId,
                Paths = new[] { FileSystemOperations.CombinePath(path, configuration.FileName) },
                UseClientTimezone = configuration.UseClientTimezone
            };

            return new CreateClientConfiguration(model);
        }
    }
}
