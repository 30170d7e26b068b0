using System;
using System.Security;
using Epic.Release.Security;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
    /// <summary>
    /// Class which holds the connection + authentication Input parameters for OAuth Registration Actions
    /// </summary>
    public class OAuth2RegistrationActionInput : IOAuth2RegistrationActionInput, IDisposable
    {
        /// <inheritdoc />
        public OAuth2RegistrationActionInput(int environmentId, OdbEnvironment environment, string empUserName,
            string empPassword)
        {
            EnvironmentId = environmentId;
            Environment = environment;
            EmpUsername = empUserName;
            // The plain password is converted to a SecureString right away. The caller's string is
            // left untouched.
            EmpPassword = CredentialHelper.PlainToSecure(empPassword);
        }

        /// <summary>
        /// The environment ID for OD connection
        /// </summary>
        public int EnvironmentId { get; private set; }

        /// <summary>
        /// Object containing environment details for connecting to OD
        /// </summary>
        public OdbEnvironment Environment { get; private set; }

        /// <summary>
        /// Username for EMP record login
        /// </summary>
        public string EmpUsername { get; private set; }

        /// <summary>
        /// Password for EMP record login
        /// </summary>
        public SecureString EmpPassword { get; private set; }

        /// <summary>
        /// Releases the stored password
        /// </summary>
        public void Dispose()
        {
            // After Dispose, EmpPassword can no longer be used, so this input cannot be reused for
            // another login. A null password is tolerated.
            EmpPassword?.Dispose();
        }
    }
}
