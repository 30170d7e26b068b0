using System;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Actions.Registration
{
    /// <summary>
    /// Provider class setup to register the client with the server. Meant to be a base class that will handle common tasks for each of the registration flows
    /// </summary>
    public interface IRegisterClientApplicationProvider : IAutomationObservable
    {
        /// <summary>
        /// True if this provider supports tokenless registration. False otherwise.
        /// </summary>
        bool SupportsTokenlessRegistration { get; }

        /// <summary>
        /// Method to determine whether or not it should get a registration token. Will be the base implementation, but will be virtual in case any flow need to override this. There is a time when tokens shouldn't be used - such as for the MachineImageReRegistrationProvider, so it's not required to try to get a token
        /// </summary>
        /// <param name="loggingMessage">The message output by this method</param>
        bool ShouldRegistrationTokenBeRetrieved(out string loggingMessage);

        /// <summary>
        /// Try to register client with the server. Uses the specified token to authenticate with the server. Will return the correct response type based on the status of registration status
        /// </summary>
        /// <param name="registrationToken">Token used to authenticate with the server</param>
        Task<RegistrationResult> TryRegisterClientWithTokenAsync(string registrationToken);

        /// <summary>
        /// Try to register client with the server. Does not use a token to authenticate with the server. Will return the correct response type based on the status of registration status
        /// </summary>
        Task<RegistrationResult> TryRegisterClientWithoutTokenAsync();

        /// <summary>
        /// Get a configured unexpected error message object needed for general logging
        /// </summary>
        /// <param name="innerException">Exception object used to define the logging object</param>
        /// <param name="target">Target object used to define the logging object</param>
        ErrorData GetUnexpectedErrorMessage(Exception innerException, object target);
    }
}
