/*
 * Builds SetRegistryConfiguration actions from a SetRegistryConfigurationModel through the public
 * constructor, so each created action gets newly created ActionHelper and RegistryKeyFactory
 * instances.
 */
namespace DorroRio.PoolManager.Distributed.Actions
{
    using Epic.Release.Diagnostics;
    using Epic.Release.Windows;

    /// <summary>
    /// A factory for <see cref="SetRegistryConfiguration"/> actions.
    /// </summary>
    public class SetRegistryConfigurationFactory : ObservableOperationFactoryBase<SetRegistryConfigurationModel>
    {
        /// <inheritdoc/>
        protected override IObservableOperation Create(SetRegistryConfigurationModel configuration)
        {
            return new SetRegistryConfiguration(configuration);
        }
    }
}
