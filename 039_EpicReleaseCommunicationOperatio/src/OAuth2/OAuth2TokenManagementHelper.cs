using System;
using System.Collections.Generic;
using Epic.Release.Extensions;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
    /// <summary>
    /// Helper class for common logic in Generating, getting, and deleting tokens to reduce duplication across cmdlets
    /// </summary>
    public static class OAuth2TokenManagementHelper
    {
        private static readonly DateTime s_epoch = DateTimeExtensions.GetUnixEpoch();
        /// <summary>
        /// 3600 seconds is 1 hour. It is sent as the minimum time that must remain on a key.
        /// </summary>
        private const int ClientRegistrationMinDurationRemainingInSeconds = 3600; // 60 minutes
        /// <summary>
        /// 86400 seconds is 24 hours (60 × 60 × 24). It is sent as the lifetime of a newly created
        /// key.
        /// </summary>
        private const int ClientRegistrationNewKeyDurationInSeconds = 86400; // 60 minutes * 60 seconds * 24 hours

        /// <summary>
        /// Generates or gets client token from the OD
        /// </summary>
        /// <param name="odbConnection">Connection to the OD</param>
        /// <param name="getorGenerateTokenString">Command string to use</param>
        public static OAuth2RegistrationToken GetOrGenerateRegistrationTokenFromDb(IOdbConnection odbConnection, string getorGenerateTokenString)
        {
            // This overload uses a connection the caller already owns and never disposes it.
            // Failures come back as a token instead of an exception.
            try
            {
                var genOrGetTokenCommand = odbConnection.CreateCommand<GetOrGenerateRegistrationTokenRequest, GenerateRegistrationTokenResponse>(getorGenerateTokenString);
                genOrGetTokenCommand.Request = new GetOrGenerateRegistrationTokenRequest
                {
                    MinDurationRemaining = ClientRegistrationMinDurationRemainingInSeconds,
                    NewKeyDuration = ClientRegistrationNewKeyDurationInSeconds
                };
                genOrGetTokenCommand.Execute();
                return CreateTokenFromGenerateResponse(genOrGetTokenCommand.Response);
            }
            catch (Exception exc)
            {
                return GetTokenForExceptionCase(exc);
            }
        }

        /// <summary>
        /// Gets the client token from the database with no additional arguments
        /// </summary>
        /// <param name="registrationActionInput">Contains required arguments to perform token retrieval from the OD</param>
        /// <param name="generator">Class for generating connection and logging into the environment</param>
        /// <param name="getTokenString">Command string to use</param>
        public static OAuth2RegistrationToken GetRegistrationTokenFromDb(IOAuth2RegistrationActionInput registrationActionInput, IOAuth2ConnectionGenerator generator, string getTokenString)
        {
            try
            { 
                // The command is declared outside the using block so its Response can still be
                // read after the connection is disposed.
                IOdbCommand<GetRegistrationConfigurationResponse> getRegTokenCommand;
                using (var connection = generator.ConnectToEnvironmentAndLogin(registrationActionInput))
                {
                    getRegTokenCommand = connection.CreateCommand<GetRegistrationConfigurationResponse>(getTokenString);
                    getRegTokenCommand.Execute();
                }

                // This conversion stays inside the try, so a malformed response also ends up as an
                // error token.
                return CreateTokenFromGetResponse(getRegTokenCommand.Response);
            }
            catch (Exception exc)
            {
                return GetTokenForExceptionCase(exc);
            }
        }

        /// <summary>
        /// Generates a client token from the database with no additional arguments
        /// </summary>
        /// <param name="registrationActionInput">Contains required arguments to perform token generation from the OD</param>
        /// <param name="startInSeconds">Number of seconds the token starts from now</param>
        /// <param name="durationInSeconds">Number of seconds the token lasts from its start time</param>
        /// <param name="generator">Class for generating connection and logging into the environment</param>
        /// <param name="generateTokenString">Command string to use</param>
        public static OAuth2RegistrationToken GenerateRegistrationToken(IOAuth2RegistrationActionInput registrationActionInput, int startInSeconds, int durationInSeconds, IOAuth2ConnectionGenerator generator, string generateTokenString)
        {
            // startInSeconds and durationInSeconds are passed to the server as they are, without
            // range checks here.
            try
            { 
                IOdbCommand<GenerateRegistrationTokenRequest, GenerateRegistrationTokenResponse> genRegTokenCommand;
                using (var connection = generator.ConnectToEnvironmentAndLogin(registrationActionInput))
                {
                    genRegTokenCommand = connection.CreateCommand<GenerateRegistrationTokenRequest, GenerateRegistrationTokenResponse>(generateTokenString);
                    genRegTokenCommand.Request = new GenerateRegistrationTokenRequest
                    {
                        StartInSeconds = startInSeconds,
                        DurationInSeconds = durationInSeconds
                    };
                    genRegTokenCommand.Execute();
                }
        
                return CreateTokenFromGenerateResponse(genRegTokenCommand.Response);
            }
            catch (Exception exc)
            {
                return GetTokenForExceptionCase(exc);
            }
        }

        /// <summary>
        /// Deletes the current client token from the database with no additional arguments
        /// </summary>
        /// <param name="registrationActionInput">Contains required arguments to perform token deletion from the OD</param>
        /// <param name="generator">Class for generating connection and logging into the environment</param>
        /// <param name="deleteTokenString">Command string to use</param>
        public static DeleteRegistrationTokenResponse DeleteCurrentRegistrationToken(IOAuth2RegistrationActionInput registrationActionInput, IOAuth2ConnectionGenerator generator, string deleteTokenString)
        {
            try
            { 
                IOdbCommand<DeleteRegistrationTokenResponse> deleteRegTokenCommand;
                using (var connection = generator.ConnectToEnvironmentAndLogin(registrationActionInput))
                {
                    deleteRegTokenCommand = connection.CreateCommand<DeleteRegistrationTokenResponse>(deleteTokenString);
                    deleteRegTokenCommand.Execute();
                }

                return deleteRegTokenCommand.Response;
            }
            catch (Exception exc)
            {
                // Delete failures are returned in Errors instead of being thrown, which matches
                // how the token methods report failures.
                return new DeleteRegistrationTokenResponse
                {
                    Errors = new List<string>{exc.Message}
                };
            }
        }

        private static OAuth2RegistrationToken CreateTokenFromGenerateResponse(GenerateRegistrationTokenResponse response)
        {
            // Errors must not be null. Every caller runs inside a try block, so a throw here
            // becomes an error token.
            if (response.Errors.Count > 0)
            {
                return OAuth2RegistrationToken.CreateError(new Exception("The following errors occurred while generating a registration token (JWT):\n\n" + string.Join("\n", response.Errors)));
            }
            // Generated keys are always marked as not temporary. Only the get path reads
            // IsTemporary from the server.
            return CreateToken(response.RegistrationKey, response.StartTime, response.ExpirationTime, isTemporary: false);
        }

        private static OAuth2RegistrationToken CreateToken(string registrationKey, long tokenStartTimeInSeconds, long tokenEndTimeInSeconds, bool isTemporary)
        {
            // Times are Unix seconds. For example, an end time 86400 greater than the start time
            // gives an expiration 24 hours after the start.
            DateTime expirationDateTime = s_epoch.AddSeconds(tokenEndTimeInSeconds);
            DateTime startDateTime = s_epoch.AddSeconds(tokenStartTimeInSeconds);
            return OAuth2RegistrationToken.CreateWithToken(registrationKey, expirationDateTime, startDateTime, isTemporary: isTemporary);
        }

        private static OAuth2RegistrationToken CreateTokenFromGetResponse(GetRegistrationConfigurationResponse response)
        {
            // When the key is not set, the time fields are ignored and a distinct "not set" token
            // is returned.
            if (!response.IsRegistrationKeySet)
            {
                return OAuth2RegistrationToken.CreateNotSet();
            }
            return CreateToken(response.RegistrationKey, response.StartTime, response.ExpirationTime, response.IsTemporary);
        }

        internal static OAuth2RegistrationToken GetTokenForExceptionCase(Exception ex)
        {
            // A missing-command exception means the database does not offer this action, so it
            // becomes "not supported" instead of an error.
            if (ex.IsCommandExistsException()) // covers unsupported exception
            {
                return OAuth2RegistrationToken.CreateNotSupported();
            }
            // covers reg key storage exceptions, connection exceptions, etc.
            return OAuth2RegistrationToken.CreateError(ex);
        }
    }
}
