/*
 * Builds the BCA registration operation; one model configures the operation and gives the provider
 * its base URL and executable path.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Actions.Registration;

namespace DorroRio.Printing.Distributed.DistributedActions
{
    /// <inheritdoc />
    public class RegisterBcaClientFactory : ObservableOperationFactoryBase<RegisterBcaClientModel>
    {
        /// <inheritdoc />
        protected override IObservableOperation Create(RegisterBcaClientModel configuration)
        {
            // A null configuration makes the provider constructor throw ArgumentNullException.
            return new RegisterClient(configuration, new BcaClientRegistrationProvider(configuration));
        }
    }
}
