
namespace Epic.Release.Communication.OperationalDatabase.OAuth2.TokenOperator
{
    /// <summary>
    /// Allows for the manipulation of one environment's OAuth 2 registration token
    /// </summary>
    public interface IRegistrationTokenEnvironmentOperator
    {
        /// <summary>
        /// Gets the registration token from DB
        /// </summary>
        /// <param name="registrationActionInput">All of the environment-specific actions needed to get the token&#xD;&#xA;                                              In the case of work where a specific contact is needed, &#xD;&#xA;                                              that can be retrieved from the <see cref="ISpecificContactResolver"/> </param>
        /// <returns>The registration token. If it does not exist, returns an empty token</returns>
        OAuth2RegistrationToken GetRegistrationTokenFromDb(IOAuth2RegistrationActionInput registrationActionInput);
        /// <summary>
        /// Generates a new registration. The environment only maintains one registration token 
        /// at any given time. Thus, any previous token will be deleted when this function is invoked
        /// </summary>
        /// <param name="registrationActionInput">All of the environment-specific actions needed to generate the token&#xD;&#xA;                                              In the case of work where a specific contact is needed, &#xD;&#xA;                                              that can be retrieved from the <see cref="ISpecificContactResolver"/> </param>
        /// <param name="startInSeconds">When the registration will kick in (In seconds)</param>
        /// <param name="durationInSeconds">How long the registration will last for (In seconds)</param>
        /// <returns>The new registration token</returns>
        OAuth2RegistrationToken GenerateRegistrationToken(IOAuth2RegistrationActionInput registrationActionInput, int startInSeconds, int durationInSeconds);
        /// <summary>
        /// Deletes the current registration token.
        /// </summary>
        /// <param name="registrationActionInput">All of the environment-specific actions needed to delete the token&#xD;&#xA;                                              In the case of work where a specific contact is needed, &#xD;&#xA;                                              that can be retrieved from the <see cref="ISpecificContactResolver"/> </param>
        DeleteRegistrationTokenResponse DeleteCurrentRegistrationToken(IOAuth2RegistrationActionInput registrationActionInput);
    }
}
