namespace DorroRio.Communication
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Security.Cryptography.Xml;
    using System.Security.Principal;
    using System.Xml;
    using DorroRio.Communication.Internal.CommandObjects;
    using DorroRio.Security.Cryptography;

    ///<summary>
    /// Static class that contains methods to call into server security commands
    ///</summary>
    public static class Authentication
    {
        /// <summary>
        /// User login/authentication into the core system (when using the ODBC login, subject to device level security).
        /// </summary>
        /// <param name="connection">Open connection to server.</param>
        /// <param name="userId">User ID for login</param>
        /// <param name="password">Encrypted User Password for login</param>
        /// <returns>LoginResult</returns>
        public static LoginResult Login(Connection connection, string userId, string password)
        {
            // Public overload that never counts as a connection pool login, so the pooled and
            // manager checks in the internal Login always apply.
            return Authentication.Login(connection, userId, password, SecurityJobContext.None, false);
        }

        /// <summary>
        /// User login/authentication into the core system (when using the ODBC login, subject to device level
        /// security).  This method takes a SecurityJobContext and attempts to use that for authentication
        /// rather than performing the login immediately.
        /// </summary>
        /// <param name="connection">Open connection to server.</param>
        /// <param name="userId">User ID for login</param>
        /// <param name="password">Encrypted User Password for login</param>
        /// <param name="jobContext">The security job context to login under.</param>
        /// <returns>LoginResult</returns>
        public static LoginResult Login(Connection connection, string userId, string password, SecurityJobContext jobContext)
        {
            return Authentication.Login(connection, userId, password, jobContext, false);
        }

        /// <summary>
        /// The background user calls this method to login rather than the no password
        /// overloaded login method.
        /// </summary>
        /// <param name="connection">Open connection to server.</param>
        /// <param name="userId">User ID for login</param>
        /// <param name="password">Encrypted User Password for login</param>
        /// <returns>LoginResult</returns>
        internal static LoginResult LoginForConnectionPool(Connection connection, string userId, string password)
        {
            // Passing true skips the pooled and manager checks in Login. The multiple-login check
            // still applies.
            return Authentication.Login(connection, userId, password, SecurityJobContext.None, true);
        }
        
        /// <summary>
        /// Internal method to add the option of telling the dorrorio login internals that the
        /// login is being done from a connection pooling component.  In that scenario there are
        /// security implications that need to be handled if we would have permitted a non-persistent
        /// connection to login then we can't pool. 
        /// </summary>
        /// <param name="connection">Open connection to server.</param>
        /// <param name="userId">User ID for login</param>
        /// <param name="password">Encrypted User Password for login</param>
        /// <param name="jobContext">The security job context to login under.</param>
        /// <param name="loginIsFromConnectionPool">True if the login is occurring from a connection pooling component
        /// otherwise false. </param>
        /// <returns>LoginResult</returns>
        internal static LoginResult Login(Connection connection, string userId, string password, SecurityJobContext jobContext, bool loginIsFromConnectionPool)
        {
            bool isInteractivePooledUserLogin = false;

            // Pool logins bypass both checks. They are never treated as interactive pooled logins
            // and may log in connections that belong to a pool.
            if (!loginIsFromConnectionPool)
            {
                // No matter how the user is being logged in if they are in the cache then set
                // it so that the post authentication work can continue as is. 
                if (connection.InternalConnection.IsPooled)
                {
                    isInteractivePooledUserLogin = true;
                }
                else
                {
                    // Can't login with a connection that is from the monitor unless the monitor is logging it in
                    if (connection.InternalConnection.ConnectionPool != null)
                    {
                        throw new InvalidOperationException(DorroRio.Communication.Properties.Resources.Connection_UnableToLoginConnectionFromConnectionManager);
                    }
                }
            }

            // Cannot login multiple interactive connections with the same connections. Pooled interactive connections is the exception  
            if (!connection.InternalConnection.AllowMultipleLogins && !isInteractivePooledUserLogin && !string.IsNullOrEmpty(connection.UserId)
                && !connection.InternalConnection.ClientInfo.IsBackgroundUser)
            {
                throw new InvalidOperationException(DorroRio.Communication.Properties.Resources.Connection_UserAlreadyLoggedIn);
            }

            // doLogin is always true here, so this is never a validation-only call. Only a pooled
            // interactive login is flagged as pooled authentication.
            LoginResult result = AuthenticateUser(connection, userId, password, jobContext, true, isInteractivePooledUserLogin);

            // Associate this connection with the user ID that logged into it, but don't rebuild client URI
            if (!isInteractivePooledUserLogin && result.Result == LoginStatus.Success)
            {
                // Pooled interactive logins and failed logins leave the connection's user ID as it
                // was.
                connection.SetUserId(result.UserCode, false);
            }

            return result;
        }

        /// <summary>
        /// This method converts the input osUsername into a string that has a length of 100 or less and has no
        /// control or whitespace characters.  This is required because the authentication log only supports 100
        /// characters for the os username and the os username will be passed into SQL as a parameter.
        /// </summary>
        /// <param name="osUser">The username to sanitize.</param>
        /// <returns>A sanitized version of the osUsername argument.  The value returned has a length of 100 or less
        /// and has no control or whitespace characters.  An empty string is returned if the input is null or empty or
        /// contains only control and/or whitespace characters.</returns>
        public static string SanitizeOSUserInput(string osUser)
        {
            return SanitizeInput(osUser);
        }

        /// <summary>
        /// This method converts the input into a string that has a length of 100 or less and has no
        /// control or whitespace characters.  This is required because the authentication log only supports 100
        /// characters in the os user field and the os user will be passed into SQL as a parameter.
        /// </summary>
        /// <param name="input">The string to sanitize.</param>
        /// <returns>A sanitized version of the input argument.  The value returned has a length of 100 or less
        /// and has no control or whitespace characters.  An empty string is returned if the input is null or empty or
        /// contains only control and/or whitespace characters.</returns>
        public static string SanitizeInput(string input)
        {
            // Starts empty, so null, empty and all-whitespace input all return an empty string,
            // never null.
            string output = "";

            if (!string.IsNullOrEmpty(input))
            {
                // Removes every control and whitespace character anywhere in the string, not only
                // at the ends. For example, " jo hn " becomes "john".
                output = new string(input.Where(c => !char.IsControl(c) && !char.IsWhiteSpace(c)).ToArray());

                // Truncation happens after stripping, so the limit counts only kept characters.
                // For example, 120 visible characters mixed with spaces yield the first 100
                // visible ones.
                if (output.Length > 100)
                {
                    output = output.Substring(0, 100);
                }
            }

            return output;
        }

        /// <summary>
        /// User login with process setup for Shellclients
        /// </summary>
        /// <param name="connection">Open connection to server</param>
        /// <param name="userId">User ID for login</param>
        /// <param name="tokens">Array of login tokens</param>
        /// <param name="sessionId">Session id for login</param>
        /// <returns>ProcessSetupResponse</returns>
        public static ProcessSetupResponse Login(Connection connection, string userId, string[] tokens, string sessionId)
        {
            return Login(connection, new ProcessSetupRequest
            {
                SessionID = sessionId,
                UserID = userId,
                Tokens = tokens
            });
        }

        /// <summary>
        /// User login/authentication into the core system (typically using non-ODBC login as described below, but outside of the shell protocol) 
        /// using process setup.
        /// </summary>
        /// <param name="connection">Open connection to server.</param>
        /// <param name="request">ProcessSetupRequest</param>
        /// <returns>LoginResult</returns>
        public static ProcessSetupResponse Login(Connection connection, ProcessSetupRequest request)
        {
            // Process setup refuses pooled connections outright, unlike the password Login, which
            // accepts them as interactive pooled logins.
            if (connection.InternalConnection.IsPooled)
            {
                throw new InvalidOperationException("Login with process setup requires a persistent connection.");
            }

            if (connection.InternalConnection.ConnectionPool != null)
            {
                throw new InvalidOperationException(DorroRio.Communication.Properties.Resources.Connection_UnableToLoginConnectionFromConnectionManager);
            }

            // Same single-login rule as the password Login, minus the pooled exception, since
            // pooled connections were refused above.
            if (!connection.InternalConnection.AllowMultipleLogins && !string.IsNullOrEmpty(connection.UserId) && !connection.InternalConnection.ClientInfo.IsBackgroundUser)
            {
                throw new InvalidOperationException(DorroRio.Communication.Properties.Resources.Connection_UserAlreadyLoggedIn);
            }

            // Whitespace-only OS user IDs are replaced too, not just null or empty ones.
            if (string.IsNullOrWhiteSpace(request.OSUserID))
            {
                request.OSUserID = GetOSUserID();
            }

            // On failure the connection's user ID is left unchanged. On success it is set to the
            // requested user ID, not one returned by the server.
            ProcessSetupResponse response = ProcessSetupCommand(connection, request);
            if (response.Result)
            {
                // Associate this connection with the user ID that logged into it, but don't rebuild client URI
                connection.SetUserId(request.UserID, false);
            }

            return response;
        }

        // This method will call the ProcessSetup command. In this case we will not resolve the domain references in the request. 
        // This will be called by an already logged in user as a proxy. This will allow them to pass the login context without 
        // resolving domain references on the local server because they won't mean anything locally. This will require that we 
        // do not resolve domain references on the target server which should be safe to assume since we will pass the domain that 
        // it exists on.
        public static ProcessSetupResponse ProcessSetupCommand(Connection connection, ProcessSetupRequest processSetupRequest)
        {
            // Sends the request exactly as given. Unlike Login, this path makes no connection
            // checks, fills in no OS user, and does not update the user ID.
            Command<ProcessSetupRequest, ProcessSetupResponse> processSetupCommand = new Command<ProcessSetupRequest, ProcessSetupResponse>("DorroRio.Control.SetupProcess", connection);
            processSetupCommand.Request = processSetupRequest;
            processSetupCommand.Execute();
            return processSetupCommand.Response;
        }

        /// <summary>
        /// Sets the token that will be used later to login in case the connection exists after the session disconnects.
        /// Currently only the Hyperspace session passthrough login token deals with roaming disconnect.
        /// When the session later logs in, it will be with the passthrough token,
        /// but if the session disconnects, a passthrough token that becomes invalid is sent in the tcp process cleanup command.
        /// To prevent the process cleanup from invalidating the recovered user's token, we pass the roaming disconnect token
        /// to make the cleanup more status quo.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="sessionDisconnectToken"></param>
        /// <param name="resultCode">0 for non success, 1 for success token setting, 2 some failure status quo</param>
        /// <param name="token"></param>
        /// <returns>Was able to set passthrough re-login token, or is connection already gone such that any token should work</returns>
        public static bool SetupPassthroughOnRoamingDisconnectWithResultCode(Connection connection, string sessionDisconnectToken, out int resultCode, out string token)
        {
            // Defaults returned on the null-connection path. A missing response also leaves both
            // outputs at these values.
            resultCode = 0;
            token = "";
            if (connection == null)
            {
                // No connection, therefore the session key is invalid, therefore any valid token is fine
                return false;
            }

            Command<CommandValue<string>, SetRoamingDisconnectTokenResponse> cmd =
                new Command<CommandValue<string>, SetRoamingDisconnectTokenResponse>("DorroRio.Shell.SetRoamingDisconnectToken", connection);
            // The disconnect token is encrypted like any other auth value before it leaves the
            // client.
            cmd.Request = new CommandValue<string>(Authentication.EncryptAuthValue(connection, sessionDisconnectToken));
            cmd.Execute();
            // Only a positive parsed result counts as success. An unparsable result sets
            // resultCode to 0. Zero or a negative number is passed back in resultCode together
            // with false.
            if (cmd.Response != null && int.TryParse(cmd.Response.Result, out resultCode) && resultCode > 0)
            {
                token = cmd.Response.Token;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Authenticates the input user ID and password against the system and returns the result of that authentication attempt.
        /// </summary>
        /// <param name="connection">The <see cref="Connection"/> to use to perform the authentication attempt.</param>
        /// <param name="userId">The A.x ID of the user to authenticate.</param>
        /// <param name="password">The encrypted password for the user.</param>
        /// <returns>A <see cref="LoginResult"/> with the result of the authentication attempt.</returns>
        /// <exception cref="FaultException">A fault exception may be thrown if the server experiences an unexpected error while attempting
        /// to authenticate the user.</exception>
        public static LoginResult AuthenticateUser(Connection connection, string userId, string password)
        {
            // doLogin is false, so these public overloads only validate credentials and never log
            // the connection in.
            return AuthenticateUser(connection, userId, password, SecurityJobContext.None, false, false);
        }

        /// <summary>
        /// Authenticates the input user ID and password against the system and returns the result of that authentication attempt.
        /// </summary>
        /// <param name="connection">The <see cref="Connection"/> to use to perform the authentication attempt.</param>
        /// <param name="userId">The A.x ID of the user to authenticate.</param>
        /// <param name="password">The encrypted password for the user.</param>
        /// <param name="jobContext">The security job context to authenticate with.</param>
        /// <returns>A <see cref="LoginResult"/> with the result of the authentication attempt.</returns>
        /// <exception cref="FaultException">A fault exception may be thrown if the server experiences an unexpected error while attempting
        /// to authenticate the user.</exception>
        public static LoginResult AuthenticateUser(Connection connection, string userId, string password, SecurityJobContext jobContext)
        {
            return AuthenticateUser(connection, userId, password, jobContext, false, false);
        }

        /// <summary>
        /// Internal method that allows the interface for the authenticate command to be used by Connection object code.
        /// </summary>
        /// <param name="connection">The <see cref="Connection"/> to use to perform the authentication attempt.</param>
        /// <param name="userId">The A.x ID of the user to authenticate.</param>
        /// <param name="password">The encrypted password for the user.</param>
        /// <param name="jobContext">The security job context to authenticate with.</param>
        /// <param name="doLogin">True if the authentication should result in a login.  False if only a validation call should be made.</param>
        /// <param name="pooledInteractiveAuthentication">True if the connection being authenticated is a pooled connection that needs to be
        /// authenticated but not logged in right now.</param>
        /// <returns>A <see cref="LoginResult"/> with the result of the authentication attempt.</returns>
        /// <exception cref="FaultException">A fault exception may be thrown if the server experiences an unexpected error while attempting
        /// to authenticate the user.</exception>
        internal static LoginResult AuthenticateUser(
            Connection connection,
            string userId,
            string password,
            SecurityJobContext jobContext,
            bool doLogin,
            bool pooledInteractiveAuthentication
        )
        {
            LoginRequest request = new LoginRequest();
            // We check the connection object itself to see if it is pooled, and 
            // force override the value if it is. We need this in case an older dll
            // is being used to set the value.
            if (!pooledInteractiveAuthentication && !doLogin && connection.InternalConnection.IsPooled)
            {
                pooledInteractiveAuthentication = true;
            }
            request.UserId = userId;
            // A value that already carries the encryption prefix passes through unchanged, so the
            // password is never encrypted twice.
            request.Password = EncryptAuthValue(connection, password);
            request.Override = false;
            request.JobContext = jobContext;
            request.PooledInteractiveAuthentication = pooledInteractiveAuthentication;
            // Validation is the inverse of doLogin. The pooled override above can therefore only
            // affect validation calls.
            request.Validation = !doLogin;
            // Always taken from the current thread identity; this path offers no caller override.
            request.WindowsID = GetOSUserID();

            Command<LoginRequest, LoginResult> loginCommand = new Command<LoginRequest, LoginResult>("DorroRio.Control.Login", connection);
            loginCommand.Request = request;
            loginCommand.Execute();
            LoginResult result = loginCommand.Response;

            // expiration value of zero indicates that password must be reset, but the interactive logon has not logged in to the server
            if ((result.Result == LoginStatus.Success) && (result.Expiration == 0))
            {
                // As a result, callers of this method never see Success paired with an expiration
                // of zero.
                result.Result = LoginStatus.UserPasswordExpired;
            }
            return result;
        }

        /// <summary>
        /// Authenticates the input user ID (already encrypted) with the specified authent type and value against the system and returns the result 
        /// of that authentication attempt.
        /// </summary>
        /// <param name="connection">The <see cref="Connection"/> to use to perform the authentication attempt.</param>
        /// <param name="userId">The A.x ID of the user to authenticate.</param>
        /// <param name="authType">The authentication type of the given auth value.</param>
        /// <param name="authValue">The auth token, e.g. if its password then pass the encrypted value.</param>
        /// <param name="sessionId">The session id for this authentication.</param>
        /// <param name="isFirstFactor">indicates whether the given auth value is defined as primary or not. For some external services primary and
        /// secondary policies may respond with different result status codes.</param>
        /// <returns>The result of authentication.</returns>
        /// <exception cref="FaultException">A fault exception may be thrown if the server experiences an unexpected error while attempting
        /// to authenticate the user.</exception>
        public static AuthenticationResponse AuthenticateUser(Connection connection, string userId, AuthType authType, string authValue, 
            string sessionId, bool isFirstFactor)
        {
            return AuthenticateUser(connection, userId, authType, authValue, SecurityJobContext.None, sessionId, isFirstFactor, null);
        }

        /// <summary>
        /// Same as the overload above but forwards tokens. The job context is always None.
        /// </summary>
        public static AuthenticationResponse AuthenticateUser(Connection connection, string userId, AuthType authType, string authValue,
            string sessionId, bool isFirstFactor, string[] tokens)
        {
            return AuthenticateUser(connection, userId, authType, authValue, SecurityJobContext.None, sessionId, isFirstFactor, tokens);
        }

        /// <summary>
        /// Authenticates the input user ID (already encrypted) with the specified authent type and value against the system and returns the result 
        /// of that authentication attempt.
        /// </summary>
        /// <param name="connection">The <see cref="Connection"/> to use to perform the authentication attempt.</param>
        /// <param name="userId">The A.x ID of the user to authenticate.</param>
        /// <param name="authType">The authentication type of the given auth value.</param>
        /// <param name="authValue">The auth token, e.g. if its password then pass the encrypted value.</param>
        /// <param name="jobContext">The security job context to authenticate with.</param>
        /// <param name="sessionId">The session id for this authentication.</param>
        /// <param name="isFirstFactor">indicates whether the given auth value is defined as primary or not. For some external services primary and
        /// secondary policies may respond with different result status codes.</param>
        /// <returns>The result of authentication.</returns>
        /// <exception cref="FaultException">A fault exception may be thrown if the server experiences an unexpected error while attempting
        /// to authenticate the user.</exception>
        public static AuthenticationResponse AuthenticateUser(Connection connection, string userId, AuthType authType, string authValue,
            SecurityJobContext jobContext, string sessionId, bool isFirstFactor)
        {
            return AuthenticateUser(connection, userId, authType, authValue, jobContext, sessionId, isFirstFactor, null);
        }


        /// <summary>
        /// Authenticates the input user ID (already encrypted) with the specified authent type and value against the system and returns the result 
        /// of that authentication attempt.
        /// </summary>
        /// <param name="connection">The <see cref="Connection"/> to use to perform the authentication attempt.</param>
        /// <param name="userId">The A.x ID of the user to authenticate.</param>
        /// <param name="authType">The authentication type of the given auth value.</param>
        /// <param name="authValue">The auth token, e.g. if its password then pass the encrypted value.</param>
        /// <param name="jobContext">The security job context to authenticate with.</param>
        /// <param name="sessionId">The session id for this authentication.</param>
        /// <param name="isFirstFactor">indicates whether the given auth value is defined as primary or not. For some external services primary and
        /// secondary policies may respond with different result status codes.</param>
        /// <param name="tokens">Array of tokens for authenticating.</param>
        /// <returns>The result of authentication.</returns>
        /// <exception cref="FaultException">A fault exception may be thrown if the server experiences an unexpected error while attempting
        /// to authenticate the user.</exception>
        public static AuthenticationResponse AuthenticateUser(Connection connection, string userId, AuthType authType, string authValue,
            SecurityJobContext jobContext, string sessionId, bool isFirstFactor, string[] tokens)
        {
            LoginAuthenticationRequest loginAuthenticationRequest = new LoginAuthenticationRequest();
            loginAuthenticationRequest.AuthValue = authValue;
            loginAuthenticationRequest.UserID = userId;
            loginAuthenticationRequest.Type = authType;
            loginAuthenticationRequest.IsFirstFactor = isFirstFactor;
            loginAuthenticationRequest.SessionID = sessionId;
            loginAuthenticationRequest.Tokens = tokens;

            return AuthenticateUser(connection, loginAuthenticationRequest);
        }

        /// <summary>
        /// Authenticates the user described by the given request against the system and returns the result
        /// of that authentication attempt.  The auth value of the request is encrypted where applicable.
        /// </summary>
        /// <param name="connection">The <see cref="Connection"/> to use to perform the authentication attempt.</param>
        /// <param name="request">The authentication request to send.</param>
        /// <returns>The result of authentication.</returns>
        public static AuthenticationResponse AuthenticateUser(Connection connection, LoginAuthenticationRequest request)
        {
            // Encrypt auth value if applicable
            if (request.Type == AuthType.GenAuth)
            {
                // The caller's request object is changed: AuthValue is overwritten with the
                // processed value for every type except XmlAuth.
                request.AuthValue = HandleGenAuthValue(connection, request.AuthValue);
            }
            else if (request.Type == AuthType.OIDC)
            {
                request.AuthValue = HandleOIDCValue(connection, request.AuthValue);
            }
            else if (request.Type == AuthType.SmartCard)
            {
                request.AuthValue = HandleSmartCardValue(connection, request.AuthValue);
            }
            else if (request.Type == AuthType.SamlTokenOverSubspace)
            {
                // Canonicalization must come before encryption because it parses the XML. An
                // invalid token becomes empty, and the empty string is then encrypted.
                request.AuthValue = CanonicalizeSAMLToken(request.AuthValue);
                request.AuthValue = EncryptAuthValue(connection, request.AuthValue);
            }
            else if (request.Type != AuthType.XmlAuth)
            {
                // XmlAuth is the only type sent exactly as supplied. All other types are encrypted
                // when the server version allows it.
                request.AuthValue = EncryptAuthValue(connection, request.AuthValue);
            }

            // Only null or empty is replaced here. A whitespace-only OS user ID is sent as it is.
            if (string.IsNullOrEmpty(request.OSUserID))
            {
                request.OSUserID = GetOSUserID();
            }

            Command<LoginAuthenticationRequest, AuthenticationResponse> cmd = new Command<LoginAuthenticationRequest, AuthenticationResponse>("DorroRio.Control.Authenticate", connection);
            cmd.Request = request;
            cmd.Execute();
            return cmd.Response; 
        }      

        /// <summary>
        /// Get the current windows login of the web server.
        /// </summary>
        /// <returns>OS WebServerUser</returns>
        public static string GetWebServerOSUserID()
        {
            return GetOSUserID();
        }

        /// <summary>
        /// Gets the windows login of the current thread.
        /// </summary>
        /// <returns>OSUserID</returns>
        private static string GetOSUserID()
        {
            return (WindowsIdentity.GetCurrent().Name.ToString().Split('\\'))[1];
        }

        public static RelogTokenResponse GetRelogToken(Connection connection)
        {
            Command<RelogTokenResponse> cmd = new Command<RelogTokenResponse>("DorroRio.Control.GetRelogToken", connection);
            cmd.Execute();

            return cmd.Response;
        }

        /// <summary>
        /// This method authenticates a user again and returns the result of that authentication attempt.
        /// </summary>
        /// <param name="connection">The <see cref="Connection"/> to use to perform the authentication attempt.</param>
        /// <param name="userId">The A.x ID of the user to authenticate.</param>
        /// <param name="authValueList">List of encrypted values being passed with the user id as part of the authentication attempt - Matches what's in the database for a given sequence number.</param>
        /// <param name="sessionId">The session id.</param>
        /// <param name="context">Context of reauthentication</param>
        /// <param name="loginDeviceUsed">The device that the user is should try to login with</param>
        /// <param name="loginDeviceType">The type of the login device, which determines how the auth values are encrypted</param>
        /// <param name="isGenAuth">Whether this is reauthentication is for a generic authentication</param>
        /// <param name="isFirstFactor">Is the authentication value being passed the first factor</param>
        /// <param name="isSecondaryRequired">Only used for multi-factor login devices, denotes whether the calling code knows that an additional challenge is necessary to perform the action being stepped up from.</param>
        /// <param name="numQuestionOverride">Number of questions challenged at once by QBA</param>
        /// <param name="userEditable">Identifies the scope of UserExternalID changes in QBA forgot user challenge when used for step-up authentication</param>
        /// <param name="nonEditableExternalID">If user cannot edit their external ID in QBA forgot user challenge for step-up authentication, specify it here</param>
        /// <param name="disablePassiveAuthContextFallback">Boolean flag that disables fallback to passive auth (primarily for Patient Portal step-up).</param>
        /// <param name="osUserID">The name of the logged on user as reported by their workstation.  If null or empty the calling systems user ID will be substituted.</param>
        /// <param name="clearsExternalCookies">Whether the reauthentication call will end up logging the user out of all sessions because it clears external cookies.
        /// This is important in the event that the first factor for this login device type caused the logout on the client, because
        /// we will need to renotify the browser that the login occurred.  The only known scenario right now in which external
        /// cookies will get cleared at all is if a user is answering security questions for forgot user QBA step-up in the patient portal.
        /// If front channel logout is not enabled on the tenant for 3rd party links then this would cause confusion for the user who
        /// would legitimatelyexpect to remain logged into 3rd party services after authenticating with their answers.  Through the use
        /// of this flag we can reauthentucate the browsers of an external links logout so that they remain valid.</param>
        /// <param name="remoteIP">The remote IP address that we will use to determine the internet area. This is so that we don't 
        /// have to rely on web server impersonation and querying the proxy manager's remote safe callapi.</param>
        /// <param name="oauth2ReAuthValidationToken">Optional parameter for OAuth2 token validation giving specific rights</param>
        /// <returns>A <see cref="ReauthenticationResponse"/> with the result of the authentication attempt.</returns>
        public static ReauthenticationResponse AuthenticateUser(Connection connection, string userId, List<string> authValueList, string sessionId, string context, int loginDeviceUsed, LoginDeviceType loginDeviceType, bool isGenAuth, bool isFirstFactor, bool isSecondaryRequired, int numQuestionOverride, bool userEditable, string nonEditableExternalID, bool disablePassiveAuthContextFallback, string osUserID, bool clearsExternalCookies, string remoteIP, string oauth2ReAuthValidationToken)
        {
            // Always false at this point, so the check below depends only on whether the
            // connection itself is pooled.
            bool pooledInteractiveAuthentication = false;
            // Reauthentication always runs with no security job context.
            SecurityJobContext jobContext = SecurityJobContext.None;

            // Resolve Login Device Type
            if (loginDeviceType == LoginDeviceType.Unknown && isGenAuth)
            {
                // A generic request with an unresolved device type is handled as Generic, which
                // also makes it pass the support check below.
                loginDeviceType = LoginDeviceType.Generic;
            }

            if (IsWebSupportedReauthDevice(loginDeviceUsed, loginDeviceType))
            {
                ReauthenticationRequest request = new ReauthenticationRequest();
                // We check the connection object itself to see if it is pooled, and 
                // force override the value if it is. We need this in case an older dll
                // is being used to set the value.
                if (!pooledInteractiveAuthentication && connection.InternalConnection.IsPooled)
                {
                    pooledInteractiveAuthentication = true;
                }
                request.UserId = userId;
                // Each value is processed according to the device type. A null list is sent as
                // null.
                request.AuthValueList = EncryptAuthValueList(connection, authValueList, loginDeviceUsed, loginDeviceType);
                request.JobContext = jobContext;
                request.PooledInteractiveAuthentication = pooledInteractiveAuthentication;
                // Unlike the password login, the caller may supply the OS user. A blank value
                // falls back to the current thread identity.
                request.WindowsID = string.IsNullOrWhiteSpace(osUserID) ? GetOSUserID() : osUserID;
                request.Context = context;
                request.SessionId = sessionId;
                request.LoginDeviceUsed = loginDeviceUsed;
                request.IsFirstFactor = isFirstFactor;
                request.IsSecondaryRequired = isSecondaryRequired;
                request.NumQuestionOverride = numQuestionOverride;
                request.UserEditable = userEditable;
                request.NonEditableExternalID = nonEditableExternalID;
                request.DisablePassiveAuthContextFallback = disablePassiveAuthContextFallback;
                request.ClearsExternalCookies = clearsExternalCookies;
                request.RemoteIP = remoteIP;
                request.ValidationToken = oauth2ReAuthValidationToken;

                Command<ReauthenticationRequest, ReauthenticationResponse> reAuthenticateCommand = new Command<ReauthenticationRequest, ReauthenticationResponse>("Epic.Security.Authentication.ReauthenticateUser", connection);
                reAuthenticateCommand.Request = request;
                reAuthenticateCommand.Execute();
                ReauthenticationResponse response = reAuthenticateCommand.Response; 

                // expiration value of zero indicates that password must be reset, but the interactive logon has not logged in to the server
                if (loginDeviceUsed == DEFAULT_LOGIN_DEVICE_ID)
                {
                    // Only the default device gets the expired-password mapping. Other devices
                    // return Success with a zero expiration unchanged.
                    if ((response.Result == LoginStatus.Success) && (response.Expiration == 0))
                    {
                        response.Result = LoginStatus.UserPasswordExpired;
                    }
                }
                return response;
            }
            // Reached for any device that fails IsWebSupportedReauthDevice. Nothing is sent to the
            // server in that case.
            throw new NotImplementedException("Only Default Login, Question Based Authentication, Epic Native 2FA, Skip Authentication, Client Mediated SAML Password and Generic Authentication devices are currently supported.");
        }

        public static ForgotQBAAuthResponse AuthenticateForgotQBA(Connection connection, string userId, string qbaToken, string hyperspaceAccessId,
                List<string> authValueList, string osUserID, string remoteIP)
        {
            // Device type Unknown combined with the QBA device ID routes each value through
            // HandleQBAAuthValue, which encrypts only the answer segment.
            int deviceID = QUESTION_BASED_AUTHENTICATION_DEVICE_ID;
            ForgotQBAAuthRequest request = new ForgotQBAAuthRequest();
            request.UserID = userId;
            request.WindowsID = string.IsNullOrWhiteSpace(osUserID) ? GetOSUserID() : osUserID;
            request.QBAToken = qbaToken;
            request.HyperspaceAccessId = hyperspaceAccessId;
            request.RemoteIP = remoteIP;
            request.AuthValueList = EncryptAuthValueList(connection, authValueList, deviceID, LoginDeviceType.Unknown);

            Command<ForgotQBAAuthRequest, ForgotQBAAuthResponse> cmd = new Command<ForgotQBAAuthRequest, ForgotQBAAuthResponse>("Epic.Security.Authentication.AuthenticateForgotQBA", connection);
            cmd.Request = request;
            cmd.Execute();

            ForgotQBAAuthResponse response = cmd.Response;
            return response;
        }

        /// <summary>
        /// Default Login, Question Based Authentication, Skip Authentication, and Epic Native 2FA login devices are supported for the Access Portal (or older), Patient Portal and Hyperspace.
        /// Users must also be of the same device type.
        /// </summary>
        /// <param name="loginDeviceID"></param>
        /// <param name="loginDeviceType"></param>
        /// <returns></returns>
        public static bool IsWebSupportedReauthDevice(int loginDeviceID, LoginDeviceType loginDeviceType)
        {
            // Smart card types qualify only above the released range: for example, 10001 passes
            // and 39 does not. NORWAY_SMARTCARD (40) is listed by ID because it would fail that
            // range test.
            return IsBrowserSupportedDevice(loginDeviceID) || loginDeviceType == LoginDeviceType.Generic || 
                loginDeviceID == CLIENT_MEDIATED_SAML_PASSWORD_DEVICE_ID || 
                (loginDeviceType == LoginDeviceType.SmartCard && !IsReleasedDevice(loginDeviceID)) || 
                loginDeviceID == NORWAY_SMARTCARD || loginDeviceType == LoginDeviceType.OIDC;
        }

        public static bool IsBrowserSupportedDevice(int loginDeviceID)
        {
            switch (loginDeviceID)
            {
                case DEFAULT_LOGIN_DEVICE_ID:
                case QUESTION_BASED_AUTHENTICATION_DEVICE_ID:
                case SKIP_AUTH_DEVICE_ID:
                case EPIC_NATIVE_2FA_DEVICE_ID:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The bound is inclusive: 10000 counts as released, 10001 does not.
        /// </summary>
        public static bool IsReleasedDevice(int loginDeviceID)
        {
            // Released devices have device IDs up to 10,000
            return loginDeviceID <= 10000;
        }

        /// <summary>
        /// Allows the app server to inform the CoreReceiver of a session disconnect.
        /// </summary>
        /// <param name="sessionID">The session that was disconnectedd.</param>
        /// <param name="isTimeout">Whether the session was disconnected due to an inactivity timeout.</param>
        /// <returns>The result of the secure call.</returns>
        public static SecureResponse Secure(Connection connection, string sessionID, bool isTimeout)
        {
            SecureRequest request = new SecureRequest();
            request.DidTimeOut = isTimeout;
            request.SessionID = sessionID;

            Command<SecureRequest, SecureResponse> cmd = new Command<SecureRequest, SecureResponse>("DorroRio.Shell.Login.Secure", connection);
            cmd.Request = request;
            cmd.Response = new SecureResponse();
            // If Execute throws, the clearing below never runs and the connection keeps its user
            // ID.
            cmd.Execute();

            // Setting this to empty allows the app server to make other calls with this connection.
            connection.SetUserId("", false);

            return cmd.Response;
        }

        /// <summary>
        /// Encrypts the auth value if the server version supports it.
        /// </summary>
        /// <param name="connection">The connection to encrypt with.</param>
        /// <param name="authValue">The token to encrypt.</param>
        /// <returns>The token that has been encrypted.  If the server doesn't support encryption the original token is returned.</returns>
        public static string EncryptAuthValue(Connection connection, string authValue)
        {
            // Null is treated as empty, so the result is never null. Old servers get an empty
            // string; newer ones get an encrypted empty value.
            if (authValue == null)
            {
                authValue = string.Empty;
            }

            if (!ServerVersionSupportsEncryption(connection))
            {
                return authValue;
            }

            // A value already carrying the prefix is returned unchanged, so calling this again on
            // its own output changes nothing.
            if (authValue.StartsWith(EncryptionPrefix, StringComparison.Ordinal))
            {
                return authValue;
            }

            string encryptedValue;
            // The cipher is keyed with this connection's server secret key and disposed after this
            // single use.
            using (IEDBCommCrypt crypt = new DBCommCrypt(connection.ServerInfo.SecretKey))
            {
                encryptedValue = crypt.Encrypt(authValue);
            }
            // The prefix is what this method and the Handle methods test to recognise encrypted
            // values, so it must stay at the start.
            encryptedValue = EncryptionPrefix + encryptedValue;

            return encryptedValue;
        }

        private static string HandleGenAuthValue(Connection connection, string authValue)
        {
            if (authValue == null)
            {
                authValue = string.Empty;
            }

            // Layout: segments are split by the token delimiter. Segment 1 lists sequence numbers
            // and segment 2 the matching values, each split by the list delimiter. For example,
            // with | standing for the list delimiter, segment 1 "1|3" and segment 2 "xml|pw" pair
            // 1 with xml and 3 with pw.
            char individualAuthFlowTokenDelimiter = (char)16;
            char individualAuthFlowListDelimiter = (char)15;
            string[] allGenAuthParams = authValue.Split(individualAuthFlowTokenDelimiter);

            // We have a password only, return that back, since we are not expecting any other sequential auth values
            if (allGenAuthParams.Length < 3)
            {
                return authValue;
            }

            // List of AuthenticationSeqNumbers
            string[] authSeqList = allGenAuthParams[1].Split(individualAuthFlowListDelimiter);

            // List of corresponding AuthValues
            string[] AuthValueList = allGenAuthParams[2].Split(individualAuthFlowListDelimiter);
            bool encryptionSupported = ServerVersionSupportsEncryption(connection);

            // We should get back a response that has a one to one mapping of encrypted authvalues (AuthvalueList) to the supplied auth flow (authSeqList)
            if (authSeqList.Length != AuthValueList.Length)
            {
                // On a count mismatch the whole value is returned untouched, with nothing
                // encrypted.
                return authValue;
            }

            for (int i = 0; i < authSeqList.Length; i++)
            {
                // Already Encrypted
                if (AuthValueList[i].StartsWith(EncryptionPrefix, StringComparison.Ordinal))
                {
                    continue;
                }

                // Saml Token, special canonicalization
                if (authSeqList[i] == 1.ToString(CultureInfo.InvariantCulture))
                {
                    // Runs even when the server does not support encryption, so older servers
                    // still receive canonical XML.
                    AuthValueList[i] = CanonicalizeSAMLToken(AuthValueList[i]);
                }

                if (encryptionSupported)
                {
                    // Segment 0 and the sequence list are never encrypted; only the values in
                    // segment 2 are.
                    AuthValueList[i] = EncryptAuthValue(connection, AuthValueList[i]);
                }
            }

            allGenAuthParams[2] = string.Join(char.ToString(individualAuthFlowListDelimiter), AuthValueList);
            return allGenAuthParams[0] + individualAuthFlowTokenDelimiter + allGenAuthParams[1] + individualAuthFlowTokenDelimiter + allGenAuthParams[2];
        }

        private static string HandleOIDCValue(Connection connection, string authValue)
        {
            if (authValue == null)
            {
                authValue = string.Empty;
            }

            // Expects at least two segments. The first is sent in clear and only the second is
            // encrypted. With fewer than two segments the value is returned unchanged.
            char individualAuthFlowTokenDelimiter = (char)16;
            string[] allGenAuthParams = authValue.Split(individualAuthFlowTokenDelimiter);

            if (allGenAuthParams.Length < 2)
            {
                return authValue;
            }

            // No encryption support, just return non-encrypted values
            if (!ServerVersionSupportsEncryption(connection))
            {
                return allGenAuthParams[0] + individualAuthFlowTokenDelimiter + allGenAuthParams[1];
            }

            // EncryptAuthValue returns a second segment that is already prefixed unchanged.
            return allGenAuthParams[0] + individualAuthFlowTokenDelimiter + EncryptAuthValue(connection, allGenAuthParams[1]);
        }

        internal static string HandleSmartCardValue(Connection connection, string authValue)
        {
            if (authValue == null)
            {
                authValue = string.Empty;
            }

            // Two layouts. With a leading empty segment, four segments are expected and segment 2
            // flags segment 3. Otherwise two segments are expected and segment 0 flags segment 1.
            // A flag of "0" marks a SAML token that needs canonicalizing.
            char authenticationValueDelimiter = (char)16;
            string[] allLoginParams = authValue.Split(authenticationValueDelimiter);

            string output;

            if (String.IsNullOrEmpty(allLoginParams[0]))
            {
                // Any other segment count is encrypted as a whole, with no canonicalization.
                if (allLoginParams.Length != 4)
                {
                    return (ServerVersionSupportsEncryption(connection)) ? EncryptAuthValue(connection, authValue) : authValue;
                }

                if (allLoginParams[2] == "0")
                {
                    allLoginParams[3] = CanonicalizeSAMLToken(allLoginParams[3]);
                }

                output = string.Join(authenticationValueDelimiter.ToString(), allLoginParams);
                // Unlike OIDC, the whole rebuilt string is encrypted, delimiters included.
                return (ServerVersionSupportsEncryption(connection)) ? EncryptAuthValue(connection, output) : output;
            }

            if (allLoginParams.Length != 2)
            {
                return (ServerVersionSupportsEncryption(connection)) ? EncryptAuthValue(connection, authValue) : authValue;
            }

            if (allLoginParams[0] == "0")
            {
                allLoginParams[1] = CanonicalizeSAMLToken(allLoginParams[1]);
            }

            output = allLoginParams[0] + authenticationValueDelimiter + allLoginParams[1];

            return (ServerVersionSupportsEncryption(connection)) ? EncryptAuthValue(connection, output) : output;
        }

        /// <summary>
        /// Returns a list of encrypted values if the server version supports it, or null if no list was supplied.
        /// </summary>
        /// <param name="connection">The connection to encrypt with.</param>
        /// <param name="authValueList">The auth values to encrypt.</param>
        /// <param name="device">The login device the auth values belong to.</param>
        /// <param name="loginDeviceType">The type of the login device, which determines how each value is handled.</param>
        /// <returns>The list of encrypted auth values.</returns>
        private static List<string> EncryptAuthValueList(Connection connection, List<string> authValueList, int device, LoginDeviceType loginDeviceType)
        {
            // A null list returns null and an empty list returns an empty list. Otherwise the
            // output keeps the input order and count.
            if (authValueList == null)
            {
                return null;
            }

            List<string> encryptedAuthValueList = new List<string>();

            foreach (string authValue in authValueList)
            {
                // Device type takes precedence over device ID. QBA handling applies only when the
                // type is none of Generic, SmartCard or OIDC.
                switch (loginDeviceType)
                {
                    case LoginDeviceType.Generic:
                        encryptedAuthValueList.Add(HandleGenAuthValue(connection, authValue));
                        break;
                    case LoginDeviceType.SmartCard:
                        encryptedAuthValueList.Add(HandleSmartCardValue(connection, authValue));
                        break;
                    case LoginDeviceType.OIDC:
                        encryptedAuthValueList.Add(HandleOIDCValue(connection, authValue));
                        break;
                    default:
                        if (device == QUESTION_BASED_AUTHENTICATION_DEVICE_ID)
                        {
                            encryptedAuthValueList.Add(HandleQBAAuthValue(connection, authValue));
                        }
                        else
                        {
                            encryptedAuthValueList.Add(EncryptAuthValue(connection, authValue));
                        }
                        break;
                }
            }

            return encryptedAuthValueList;
        }

        private static string HandleQBAAuthValue(Connection connection, string authValue)
        {
            char delimiter = (char)16;
            string[] QBAValueArray = authValue.Split(delimiter);
            // Expects exactly two segments. Any other count is returned unchanged, with nothing
            // encrypted.
            if (QBAValueArray.Length != 2)
            {
                return authValue;
            }

            // If the answer is already prefixed or the server is too old, the value is left as it
            // is.
            if (QBAValueArray[1].StartsWith(EncryptionPrefix, StringComparison.Ordinal) || !ServerVersionSupportsEncryption(connection))
            {
                return authValue;
            }

            // Security answer is the only value that should get encrypted. Username or the qba token should not.
            return QBAValueArray[0] + delimiter + EncryptAuthValue(connection, QBAValueArray[1]);
        }

        /// <summary>
        /// Takes the input token, canonicalizes it according to the SAML spec, and returns the canonicalized
        /// value.  If an exception is encountered the empty string will be returned to indicate that the
        /// input token is invalid.  CVE-FY17-3796 was the vulnerability that led to the introduction of this method.
        /// </summary>
        /// <param name="samlTokenXML">The xml string to canonicalize.</param>
        /// <returns>The canonicalized version of the token.  The empty string will be returned if the input is null, empty,
        /// whitespace, or exceeds the max supported length.  The empty string will also be returned if the XML is invalid
        /// or missing near-required elements such that canonicalization cannot succeed.  This method will consise any
        /// exception that might be caused by malformed input and return the empty string in such scenarios.  Since this
        /// is potentially an entry point for an exploit we do not return exception detail to the caller so as to not
        /// encourage the creation of token data designed to provide additional exception information.</returns>
        public static string CanonicalizeSAMLToken(string samlTokenXML)
        {
            // The length limit is checked before any parsing, so oversized input never reaches the
            // XML reader. 50000 characters pass; 50001 return empty.
            if (samlTokenXML == null || samlTokenXML.Length > MAX_SAML_AUTHVALUE_LENGTH)
            {
                return string.Empty;
            }

            try
            {
                XmlDocument inputDocument = new XmlDocument();
                // Whitespace is preserved so the canonical output keeps the token's whitespace
                // text nodes exactly.
                inputDocument.PreserveWhitespace = true;

                // Normalize carriage returns to line feeds before loading the token.
                samlTokenXML = samlTokenXML.Replace("\r\n", "\n");
                // Runs after the CRLF replacement, so a CRLF pair becomes one line feed, not two.
                samlTokenXML = samlTokenXML.Replace("\r", "\n");
                
                // DOCTYPE declarations are skipped rather than processed.
                inputDocument.Load(XmlReader.Create(new StringReader(samlTokenXML), new XmlReaderSettings() { DtdProcessing = DtdProcessing.Ignore }));
                // Find the [Assertion] node we'll need it to pull sub-nodes that we intend to canonicalize.
                XmlNode assertion = inputDocument.SelectSingleNode(AssertionXPathExpression);

                // If no Assertion node was found, assertion is null and this line throws, which
                // the catch turns into an empty result.
                XmlNode assertionSignatureValueNode = assertion.SelectSingleNode(SignatureValueXPathExpression);
                // Strip carriage returns from the signature value.
                if (assertionSignatureValueNode != null)
                {
                    assertionSignatureValueNode.InnerText = assertionSignatureValueNode.InnerText.Replace("\r", ""); 
                }

                // Find the SignedInfo node and make a new document out of it.
                XmlNode assertionSignedInfo = assertion.SelectSingleNode(SignedInfoXPathExpression);
                XmlDocument signedInfoDocument = new XmlDocument();
                // Deep import copies the whole SignedInfo subtree into a document of its own. A
                // missing SignedInfo throws here and also yields an empty result.
                signedInfoDocument.AppendChild(signedInfoDocument.ImportNode(assertionSignedInfo, true));
                
                
                // Canonicalize SignedInfo from its own document.
                XmlDsigExcC14NTransform signedInfoTransform = new XmlDsigExcC14NTransform();
                signedInfoTransform.LoadInput(signedInfoDocument);
                Stream signedInfoStream = (Stream)signedInfoTransform.GetOutput();
                StreamReader signedInfoReader = new StreamReader(signedInfoStream);
                string signedInfoCanon = signedInfoReader.ReadToEnd();

                // Get the inclusive namespaces.
                XmlDsigExcC14NTransform canonicalizationTransform = new XmlDsigExcC14NTransform();
                XmlNode inclusiveNamespaces = assertionSignedInfo.SelectSingleNode(InclusiveNamespacesXPathExpression);
                string inclusiveNamespacesPrefixList = inclusiveNamespaces?.Attributes["PrefixList"]?.Value;
                // since [InclusiveNamespaces (3.5.10)] "MAY be omitted when the [PrefixList property] it encapsulates is null" we must handle null instead of empty.
                canonicalizationTransform.InclusiveNamespacesPrefixList = !String.IsNullOrEmpty(inclusiveNamespacesPrefixList) ? inclusiveNamespacesPrefixList : null;
                // The full document is canonicalized with the token's own prefix list. Its
                // SignedInfo is then replaced by the standalone form computed above.
                canonicalizationTransform.LoadInput(inputDocument);
                Stream canonicalizedContent = (Stream)canonicalizationTransform.GetOutput();
                StreamReader reader = new StreamReader(canonicalizedContent);
                string canonicalString = reader.ReadToEnd();

                // Locates the first Assertion element by its qualified name in the canonical text,
                // and SignedInfo is then searched only within that span. For example, an Assertion
                // from 40 to 900 gives an 860-character search window.
                int assertionIndex = canonicalString.IndexOf("<" + assertion.Name, StringComparison.InvariantCulture);
                int assertionEndIndex = canonicalString.IndexOf("</" + assertion.Name + ">", StringComparison.InvariantCulture);
                int assertionLength = assertionEndIndex - assertionIndex;

                string signedInfoClosingTag = "</" + assertionSignedInfo.Name + ">";
                int signedInfoIndex = canonicalString.IndexOf("<" + assertionSignedInfo.Name, assertionIndex, assertionLength, StringComparison.InvariantCulture);
                int signedInfoEndIndex = canonicalString.IndexOf(signedInfoClosingTag, assertionIndex, assertionLength, StringComparison.InvariantCulture);

                // Replace the SignedInfo inside the canonicalized assertion with the separately canonicalized SignedInfo.
                canonicalString = canonicalString.Substring(0, signedInfoIndex) + signedInfoCanon + canonicalString.Substring(signedInfoEndIndex + signedInfoClosingTag.Length);


                // Any tag not found gives -1, and the resulting negative count or index throws,
                // ending in the catch.
                return canonicalString;
            }
            catch
            {
                // See method doc comment as to why we're swallowing this exception.
                return string.Empty;
            }
        }

        // Rather than incorrectly encrypting a connection with an old server version, check the server version.
        // If the server version is less than expected assume it doesn't support encrypted logins.
        private static bool ServerVersionSupportsEncryption(Connection connection)
        {
            try
            {
                // For example, "8.5" and "8.5.9" are below 8.6 and return false, while "8.6" and
                // anything higher return true.
                Version connectionVersion = new Version(connection.ServerInfo.Version);
                Version minSupportedVersion = new Version("8.6");
                if (connectionVersion < minSupportedVersion)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                // exceptions occurring while checking the version should not prevent logins, nor encrypt when we shouldn't
            }
            // A missing or unparsable version string lands here and counts as supporting
            // encryption.
            return true;
        }

        /// <summary>
        /// Validates a broker token and returns the data associated with that token.
        /// </summary>
        /// <param name="connection">The connection to the back end to use to make the validation call.  This connection
        /// must be running as the DAService principal.</param>
        /// <param name="authValue">The token to validate.</param>
        /// <param name="handshake">Object passed by the authentication code back to itself in subsequent calls that will be used
        /// to track auth state.</param>
        /// <param name="clientType">The type of client that we are authenticating, which allows the validation to succeed or fail
        /// based on the token type being supplied.</param>
        /// <returns>An object containing the information extracted from the broker token.</returns>
        public static BrokerCacheData ValidateBrokerToken(Connection connection, string authValue, DorroRio.Interfaces.IHostReverificationRequest handshake, LoginClientType clientType, string hyperspaceWebClientID)
        {
            Command<PassThroughAuthRequest, BrokerCacheData> cmd = new Command<PassThroughAuthRequest, BrokerCacheData>("DorroRio.Control.BrokerAccessValidation", connection);
            // The token is encrypted like any other auth value before it is sent.
            // ValidateLegacyToken does the same.
            cmd.Request = new PassThroughAuthRequest { AuthValue = EncryptAuthValue(connection, authValue), Handshake = handshake, ClientType = clientType, HyperspaceWebClientID = hyperspaceWebClientID };
            cmd.Execute();

            return cmd.Response;
        }

        /// <summary>
        /// Makes the SelecxSso validation call, which is used to validate IntraLinks in SelecxSso, a product that allows links to other
        /// Epic applications from sites such as CareWeb.
        /// </summary>
        /// <param name="connection">The back end connection to make the call on.  This should run as the DAService principal.</param>
        /// <param name="authValue">The token being used by the client.</param>
        /// <param name="clientType">The type of client being authenticated, which specifies whether a web token or an embedded passthrough token is being passed.</param>
        /// <param name="hyperspaceWebClientID">The client ID to use if this is a web based token.</param>
        /// <param name="OSUser">The user that we think we are processing the request on behalf of.</param>
        /// <param name="internetArea">The area where the request came in from.</param>
        /// <returns>An object detailing the result of the validation.</returns>
        public static LegacyValidationResult ValidateLegacyToken(Connection connection, string authValue, DorroRio.Interfaces.IHostReverificationRequest handshake, LoginClientType clientType, string hyperspaceWebClientID, string OSUser, int internetArea, PerimeterAuthState perimeterAuthState, string remoteIP)
        {
            Command<PassThroughAuthRequest, LegacyValidationResult> cmd = new Command<PassThroughAuthRequest, LegacyValidationResult>("DorroRio.Control.BrokerValidateLegacyToken", connection);
            cmd.Request = new PassThroughAuthRequest { AuthValue = EncryptAuthValue(connection, authValue), Handshake = handshake, ClientType = clientType, HyperspaceWebClientID = hyperspaceWebClientID, OSUserID = OSUser, InternetArea = internetArea, PerimeterAuthState = perimeterAuthState, RemoteIP = remoteIP };
            cmd.Execute();
            return cmd.Response;

        }

        /// <summary>
        /// This will create a log in the exception log on the authentication server.  This is useful in the scenario where the authentication
        /// server is a distributed service pool and the client has no way of knowing which server will be picked.  We need these implemented
        /// separately from LogException since we will have a missing security context on the server.
        /// </summary>
        /// <param name="connection">The back end report broker connection.</param>
        /// <param name="deviceID">The device making the call.</param>
        /// <param name="exceptionMessage">The exception message.</param>
        /// <param name="handshake">The handshake object of the original request.</param>
        /// <param name="clientType">The type of client being authenticated, which specifies whether a web token or an embedded passthrough token is being passed.</param>
        public static void BrokerLogException(Connection connection, int deviceID, string exceptionMessage, DorroRio.Interfaces.IHostReverificationRequest handshake, LoginClientType clientType)
        {
            Command<BrokerExceptionRequest> cmd = new Command<BrokerExceptionRequest>("DorroRio.Control.BrokerLogException", connection);
            cmd.Request = new BrokerExceptionRequest { DeviceID = deviceID, Exception = exceptionMessage, Handshake = handshake, ClientType = clientType };
            cmd.Execute();
        }

        #region Static Constant Data Members
        /// <summary>
        /// These IDs are compared directly in IsBrowserSupportedDevice and
        /// IsWebSupportedReauthDevice, so changing a value changes which devices are supported.
        /// </summary>
        public const int DEFAULT_LOGIN_DEVICE_ID = 0; // default ODBC and HTTP login device
        public const int QUESTION_BASED_AUTHENTICATION_DEVICE_ID = 4;
        public const int PASS_THROUGH_AUTHENTICATION_DEVICE_ID = 5;
        public const int SKIP_AUTH_DEVICE_ID = 8;
        public const int NHS_AUTH_DEVICE_ID = 11;
        public const int EPIC_EMPLOYEE_MFA_DEVICE_ID = 12;
        public const int EPIC_NATIVE_2FA_DEVICE_ID = 15;
        public const int TOUCH_ID_DEVICE_ID = 20;
        public const int NORWAY_SMARTCARD = 40;
        public const int NORWAY_PASS_THROUGH_DEVICE_ID = 41;
        public const int CLIENT_MEDIATED_SAML_PASSWORD_DEVICE_ID = 800;
        public const int CLIENT_MEDIATED_SAML_PASS_THROUGH_DEVICE_ID = 801;

        // Prefix marking an auth value as already encrypted
        private const string EncryptionPrefix = "\u00102\u0010";

        /// <summary>
        /// The maximum allowed length for a SAML auth value.  This is to guard against
        /// CVE-FY17-3796, which involves potentially lethal xml attack payloads sent
        /// by an attacker over the KeySigner service.  This should be sufficient to
        /// account for any of our clients but should be low enough to prevent additional
        /// attempted to find vulnerabilities in the canonicalization process.
        /// </summary>
        public static readonly int MAX_SAML_AUTHVALUE_LENGTH = 50000;
        #endregion


        #region XML_NODE_NAMES
        private const string AssertionXPathExpression = "//*[local-name()='Assertion' and namespace-uri()='urn:oasis:names:tc:SAML:2.0:assertion']";
        private const string SignedInfoXPathExpression = ".//*[local-name()='SignedInfo' and namespace-uri()='http://www.w3.org/2000/09/xmldsig#']";
        private const string InclusiveNamespacesXPathExpression = ".//*[local-name()='InclusiveNamespaces']";
        private const string SignatureValueXPathExpression = ".//*[local-name()='SignatureValue']";

        #endregion

        // The Auth into third party context is set to the previous default for this context
        public static readonly int AUTH_INTO_THIRD_PARTY_CONTEXT = 300;
    }
}
