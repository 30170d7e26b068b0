using System;
using DorroRio.Communication;
using Epic.Release.Security;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
    /// <summary>
    /// Implementation of IOAuth2ConnectionGenerator to handle connecting to an environment and logging into an emp
    /// </summary>
    public class OAuth2ConnectionGenerator : IOAuth2ConnectionGenerator
    {
        private readonly Func<OdbEnvironment, IOdbConnection> _getOdbConnectionFunction;

        /// <summary>
        /// Constructor for initializing connection generator with real connection pipeline
        /// </summary>
        public OAuth2ConnectionGenerator()
            : this(OdbConnectionWrapper.GetConnection)
        {
            // Call to an overload
        }

        /// <summary>
        /// Constructor for testing purpaoses
        /// </summary>
        internal OAuth2ConnectionGenerator(Func<OdbEnvironment, IOdbConnection> getOdbConnectionFunction)
        {
            _getOdbConnectionFunction = getOdbConnectionFunction ?? throw new ArgumentNullException(nameof(getOdbConnectionFunction));
        }

        /// <summary>
        /// Given an object that implements IOAuthActionInput, generate a connection to that environment and log in
        /// </summary>
        /// <param name="input"></param>
        public IOdbConnection ConnectToEnvironmentAndLogin(IOAuth2RegistrationActionInput input)
        {
            IOdbConnection connection;
            try
            {
                // Only ApplicationException is mapped to a connection exception. Any other
                // exception type reaches the caller unchanged.
                connection = _getOdbConnectionFunction(input.Environment);
            }
            catch (ApplicationException ex)
            {
                throw new OAuth2ConnectionException(ex.Message);
            }

            try
            {
                // The password is converted to a plain string only for this call. The login
                // failure below is mapped separately, so callers can tell a failed connection from
                // a failed login.
                connection.Login(input.EmpUsername, CredentialHelper.SecureToPlain(input.EmpPassword));
            }
            catch (ApplicationException ex)
            {
                connection.Dispose();
                throw new OAuth2LoginException(ex.Message);
            }

            // The caller owns the returned connection and must dispose it. The helpers below do
            // this with using blocks.
            return connection;
        }
    }
}
