using Epic.Release.Communication.OperationalDatabase.OAuth2;

namespace Epic.Release.Management.Distributed
{
    /// <summary>
    /// Base of an application's publish definition on the management server: what it publishes, and the client
    /// registration token its agents' registration actions are handed.
    /// </summary>
    public abstract class PublishDefinitionBase
    {
        protected abstract ApplicationPublishSupport PublishSupport { get; }

        /// <summary>
        /// Produces a client registration token for the environment the input logs in to. An application whose
        /// definition produces none answers that no token was made.
        /// </summary>
        public virtual GetAppRegistrationTokenResponse GetClientRegistrationToken(IOAuth2RegistrationActionInput input)
        {
            return new GetAppRegistrationTokenResponse { Succeeded = false };
        }
    }
}
