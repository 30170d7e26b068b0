/*
 * Copies the flag into the operation model and creates the registry operation with a new
 * RegistryKeyFactory, so every operation gets its own factory for registry access instead of
 * receiving one from the caller.
 */
using Epic.Release.Communication.OperationalDatabase.Configuration;
using Epic.Release.Diagnostics;
using Epic.Release.Windows;

namespace Epic.Release.Distributed.Actions.Environments
{
    public class SetSchUseStrongCryptoRegistryKeyFactory : ObservableOperationFactoryBase<SchUseStrongCryptoRegistryKeyModel>
    {
        protected override IObservableOperation Create(SchUseStrongCryptoRegistryKeyModel configuration)
        {
            var model = new SchUseStrongCryptoRegistryOperationModel
            {
                ShouldSetRegistryKey = configuration.ShouldSetRegistryKey
            };

            return new SchUseStrongCryptoRegistryOperation(model, new RegistryKeyFactory());
        }
    }
}
