using Epic.Release.Distributed.Actions.Registration;

namespace DorroRio.Printing.Distributed.DistributedActions
{
    /// <summary>
    /// Provides access to inputted values for registering a BCA client.
    /// </summary>
    public class RegisterBcaClientModel : RegisterClientModel, IBcaClientRegistrationProviderModel
    {
        /// <inheritdoc />
        public string InterconnectBaseUrl { get; set; }

        /// <inheritdoc />
        public string RegisterClientPath { get; set; }
    }
}
