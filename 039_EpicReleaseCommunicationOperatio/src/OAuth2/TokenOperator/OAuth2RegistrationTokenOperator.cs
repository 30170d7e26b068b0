/*
 * Abstract base for registration-token operators that read, generate and delete tokens. It holds
 * only a connection generator, which defaults to one over OdbConnectionWrapper.GetConnection and
 * which subclasses use through the protected property when they implement the three abstract
 * operations.
 */
namespace Epic.Release.Communication.OperationalDatabase.OAuth2.TokenOperator
{
    /// <summary>
    /// Wrapper class around the OAuth2 registration key operators.
    /// </summary>
    public abstract class OAuth2RegistrationTokenOperator : IRegistrationTokenEnvironmentOperator
    {
        protected IOAuth2ConnectionGenerator ConnectionGenerator { get; }

        public OAuth2RegistrationTokenOperator() : this(new OAuth2ConnectionGenerator(OdbConnectionWrapper.GetConnection))
        {
        }

        internal OAuth2RegistrationTokenOperator(IOAuth2ConnectionGenerator connectionGenerator)
        {
            // The internal constructor lets another generator be supplied; a null one is rejected
            // at construction, not at first use.
            ConnectionGenerator = connectionGenerator ?? throw new System.ArgumentNullException(nameof(connectionGenerator));
        }
        
        public abstract OAuth2RegistrationToken GetRegistrationTokenFromDb(IOAuth2RegistrationActionInput registrationActionInput);
        public abstract OAuth2RegistrationToken GenerateRegistrationToken(IOAuth2RegistrationActionInput registrationActionInput, int startInSeconds, int durationInSeconds);
        public abstract DeleteRegistrationTokenResponse DeleteCurrentRegistrationToken(IOAuth2RegistrationActionInput registrationActionInput);
    }
}
