using Epic.Release.Distributed.Actions.Registration;

namespace DorroRio.Printing.Distributed.DistributedActions
{
    /// <summary>
    /// Provides access to inputted values for registering an Auto Local Printing.
    /// </summary>
    public class RegisterAlpClientModel : RegisterClientModel, IAlpClientRegistrationProviderModel
    {
        /// <inheritdoc />
        public string InterconnectOAuth2Url { get; set; }

        /// <inheritdoc />
        public string InterconnectSignalRUrl { get; set; }

        /// <inheritdoc />
        public string RootDirectory { get; set; }

        /// <inheritdoc />
        public string RegisterClientExecutableName { get; set; }
        /// <inheritdoc />
        public bool DefaultToSameDriveAsAgent { get; set; }
    }
}
