using Epic.Release.Distributed.Actions.Registration;

namespace DorroRio.Printing.Distributed.DistributedActions
{
    /// <summary>
    /// Provides the required parameters needed for the registration process 
    /// </summary>
    public interface IAlpClientRegistrationProviderModel : IRegisterClientLocatorInfo
    {
        /// <summary>
        /// OAuth2 URL for Interconnect
        /// </summary>
        string InterconnectOAuth2Url { get; }
        /// <summary>
        /// SignalR URL for Interconnect
        /// </summary>
        string InterconnectSignalRUrl { get; }
    }
}
