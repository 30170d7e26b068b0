using System;
using System.Security;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
    /// <summary>
    /// Defines an interface for required user input in registering OAuth2 client
    /// </summary>
    public interface IOAuth2RegistrationActionInput : IDisposable
    {
        /// <summary>
        /// Gets the Environment ID in the ODB database to connect to
        /// </summary>
        int EnvironmentId { get; }

        /// <summary>
        /// The environment to connect to.
        /// Can be null if the injected connection factory has the correct host and port
        /// </summary>
        OdbEnvironment Environment { get; }

        /// <summary>
        /// The emp user name to login with
        /// </summary>
        string EmpUsername{ get; }

        /// <summary>
        /// The emp password to login with
        /// </summary>
        SecureString EmpPassword { get; }
    }
}
