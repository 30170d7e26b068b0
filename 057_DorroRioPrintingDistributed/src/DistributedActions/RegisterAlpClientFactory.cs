/*
 * Builds the Auto Local Printing registration operation; one model serves as the operation's
 * configuration and as the provider's source of URLs.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Actions.Registration;

namespace DorroRio.Printing.Distributed.DistributedActions
{
    /// <inheritdoc />
    public class RegisterAlpClientFactory : ObservableOperationFactoryBase<RegisterAlpClientModel>
    {
        /// <inheritdoc />
        protected override IObservableOperation Create(RegisterAlpClientModel configuration)
        {
            // A null configuration makes the provider constructor throw ArgumentNullException.
            return new RegisterClient(configuration, new AlpClientRegistrationProvider(configuration));
        }
    }
}
