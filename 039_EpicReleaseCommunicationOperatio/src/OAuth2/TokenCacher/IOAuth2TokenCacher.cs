
namespace Epic.Release.Communication.OperationalDatabase.OAuth2.TokenCacher
{
    /// <summary>
    /// Object that keeps track of Registration tokens. 
    /// </summary>
    public interface IOAuth2TokenCacher
    {
        /// <summary>
        /// This method the registration token if it's saved, if it's not saved a new one is going to be generated.
        /// </summary>
        /// <param name="input">Information about the environment needed to interact with DB, this data is needed if the cacher doesn't have a valid token it'll
        /// automatically create one in DB for the environment.</param>
        /// <returns>OAuth2RegistrationToken</returns>
        OAuth2RegistrationToken GetOrGenerateRegistrationToken(IOAuth2RegistrationActionInput input);
    }
}
