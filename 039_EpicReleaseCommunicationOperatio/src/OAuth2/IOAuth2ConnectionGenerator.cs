namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
    /// <summary>
    /// Defines an object that will connect to an ECF and login using given credentials and AST Sensitivity level
    /// </summary>
    public interface IOAuth2ConnectionGenerator
    {
        /// <summary>
        /// Creates an IOdbConnnection from the given information and logs into ECF using the supplied info.
        /// </summary>
        /// <param name="input">Information needed to register a client and connect and log into the ECF</param>
        /// <returns>Returns a connection object connected and logged in to given ECF</returns>
        IOdbConnection ConnectToEnvironmentAndLogin(IOAuth2RegistrationActionInput input);
    }
}
