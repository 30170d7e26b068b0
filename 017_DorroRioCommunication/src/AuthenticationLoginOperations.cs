using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography.Xml;
using System.Xml;
using DorroRio.Attributes.ConfigurationProperties;
using DorroRio.Communication.Internal.CommandObjects;
using DorroRio.Security.Cryptography;

namespace DorroRio.Communication
{
    /// <summary>
    /// Device IDs the server uses to pick an authentication path. IsBrowserSupportedDevice and
    /// IsWebSupportedDevice branch on these values, so changing one changes which devices reach the
    /// server.
    /// </summary>
    public static class Authentication
    {
        public const int DEFAULT_LOGIN_DEVICE_ID = 0;
        public const int QUESTION_BASED_AUTHENTICATION_DEVICE_ID = 4;
        public const int EPIC_NATIVE_2FA_DEVICE_ID = 15;
        public const int SKIP_AUTH_DEVICE_ID = 8;
        public const int CLIENT_MEDIATED_SAML_PASSWORD_DEVICE_ID = 800;
        public const int NORWAY_SMARTCARD = 40;

        /// <summary>
        /// Marks a value that is already encrypted. EncryptAuthValue and the GenAuth/QBA handlers
        /// check for it so a value is never encrypted twice.
        /// </summary>
        private const string EncryptionPrefix = "\u00102\u0010";
        /// <summary>
        /// The XPath queries match on local name and namespace URI, so they find the element
        /// whatever prefix the token's author used.
        /// </summary>
        private const string AssertionXPathExpression = "//*[local-name()='Assertion' and namespace-uri()='urn:oasis:names:tc:SAML:2.0:assertion']";
        private const string SignedInfoXPathExpression = ".//*[local-name()='SignedInfo' and namespace-uri()='http://www.w3.org/2000/09/xmldsig#']";
        private const string InclusiveNamespacesXPathExpression = ".//*[local-name()='InclusiveNamespaces']";

        /// <summary>
        /// Authenticates a user using their username and password data and provides them with a Running Security Context.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static LoginResult Login(Connection connection, string userId, string password)
        {
            return Login(connection, userId, password, SecurityJobContext.None, false);
        }

        /// <summary>
        /// Authenticates a user using their username and password data and provides them with a Running Security Context.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <param name="jobContext"></param>
        /// <returns></returns>
        public static LoginResult Login(Connection connection, string userId, string password, SecurityJobContext jobContext)
        {
            return Login(connection, userId, password, jobContext, false);
        }

        internal static LoginResult LoginForConnectionPool(Connection connection, string userId, string password)
        {
            return Login(connection, userId, password, SecurityJobContext.None, true);
        }

        /// <summary>
        /// Authenticates a user using their username and password data and provides them with a Running Security Context.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <param name="jobContext"></param>
        /// <returns></returns>
        internal static LoginResult Login(Connection connection, string userId, string password, SecurityJobContext jobContext, bool loginIsFromConnectionPool)
        {
            // Set only for interactive logins on a pooled connection. In that case the server
            // authenticates the user but the connection keeps its own user ID.
            var pooledInteractiveAuthentication = false;

            // A login that comes from the connection pool skips these checks. The pool itself owns
            // the connection in that case.
            if (!loginIsFromConnectionPool)
            {
                if (connection.InternalConnection.IsPooled)
                {
                    pooledInteractiveAuthentication = true;
                }
                else if (connection.InternalConnection.ConnectionPool != null)
                {
                    // A non-pooled connection that still belongs to a connection pool can't be
                    // logged in directly. Only LoginForConnectionPool may do that.
                    throw new InvalidOperationException(Properties.Resources.Connection_UnableToLoginConnectionFromConnectionManager);
                }
            }

            //If the connection is using the default login. Check the AllowMultipleLogins flag
            //If the connection is persistent or pooled, ignore the AllowMultipleLogins flag
            //If the connection is Roamed, ignore the AllowMultipleLogins flag
            //allow multiple logins using a Background Client Info Connection.
            if (!connection.InternalConnection.AllowMultipleLogins &&
                !pooledInteractiveAuthentication &&
                !String.IsNullOrEmpty(connection.UserId) && 
                !connection.InternalConnection.ClientInfo.IsBackgroundUser)
            {
                throw new InvalidOperationException(Properties.Resources.Connection_UserAlreadyLoggedIn);
            }

            // doLogin is true here, so the request is a real login and not just a credential
            // check.
            var result = AuthenticateUser(connection, userId, password, jobContext, true, pooledInteractiveAuthentication);

            // A pooled connection is shared, so the authenticated user is never stamped onto it.
            if (!pooledInteractiveAuthentication && result.Result == LoginStatus.Success)
            {
                connection.SetUserId(result.UserCode);
            }

            return result;
        }

        /// <summary>
        /// Same rules as SanitizeInput.
        /// </summary>
        public static string SanitizeOSUserInput(string osUser)
        {
            return SanitizeInput(osUser);
        }

        /// <summary>
        /// Returns "" for null or empty input. Otherwise it removes every control and whitespace
        /// character and keeps at most the first 100. For example, " ab\tc " becomes "abc".
        /// </summary>
        public static string SanitizeInput(string input)
        {
            string sanitizedInput = "";

            if (!string.IsNullOrEmpty(input))
            {
                // Create a character array from the given string, allow only approved characters to populate sanitized string output.
                sanitizedInput = new string(input.Where(c => !Char.IsControl(c) && !Char.IsWhiteSpace(c)).ToArray());
                // The cap applies after stripping, so input over 100 characters that is mostly
                // whitespace may need no cut.
                if (sanitizedInput.Length > 100)
                {
                    sanitizedInput = sanitizedInput.Substring(0, 100);
                }
            }
            return sanitizedInput;
        }

        /// <summary>
        /// Authenticates a user using their username and token data and provides them with a Running Security Context.
        /// </summary>
        /// <param name="connection">The subspace connection or name to server for sign in request. Method will fail if connection is already logged in, multiple sign in not allowed for this method.</param>
        /// <param name="userId">The Usercode of the user attempting to logon to After Visit Summary</param>
        /// <param name="tokens">The CareLink authentication tokens<see cref="tokenIssuerGens">IssuerGens details</see></param>
        /// <param name="sessionId">The name of the AVSLink session to allow Context Translator to injest smartdata from AVS print sessions. This is obtained from clarity in the CareLink process</param>
        /// <returns><see cref="ProcessSetupResponse">ProcessSetupResponse</see> containing result of authentication request and error object if failed. </returns>
        /// <remarks>ProcessSetupResponse.Result of True indicates success. False and an <see cref="Core.Attributes.ErrorHandling.InternalErrorData" />
        /// contained in the <see cref="ProcessSetupResponse.ErrorData">ProcessSetupResponse.ErrorData</see>. Will not succeed if connection is using pooled connection.
        /// <para />
        /// Do not use <see cref="ProcessSetupRequest"/> parameters as passing informaiton is dependent on current server implementation
        /// </remarks>
        /// <exceptions>
        /// <exception cref="System.InvalidOperationException">Connection is pooled from a connection manager instance.</exception>
        /// <exception cref="System.InvalidOperationException">Connection is to a server with multiple sign ins not allowed and is already signed in as another user.</exception>
        /// </exceptions>
        /// <seealso cref="System.InvalidOperationException" />
        /// <seealso cref="Core.Attributes.ErrorHandling.InternalErrorData" />
        /// <seealso cref="ProcessSetupResponse" />
        /// <seealso cref="ProcessSetupResponse.ErrorData" />
        /// <seealso cref="ProcessSetupResponse.Result" />
        public static ProcessSetupResponse Login(Connection connection, string userId, string[] tokens, string sessionId)
        {
            return Login(connection, new ProcessSetupRequest() { SessionID = sessionId, UserID = userId, Tokens = tokens });
        }

        /// <summary>
        /// Authenticates a user using the given session
        /// </summary>
        /// <param name="connection">The subspace connection or name to server for sign in request. Method will fail if connection is already logged in, multiple sign in not allowed for this method.</param>
        /// <param name="request"><see cref="ProcessSetupRequest">ProcessSetupRequest </see> info containing tokens and other session information</param>
        /// <returns><see cref="ProcessSetupResponse">ProcessSetupResponse</see> containing result of authentication request and error object if failed. </returns>
        /// <remarks>ProcessSetupResponse.Result of True indicates success. False and an <see cref="Core.Attributes.ErrorHandling.InternalErrorData" />
        /// contained in the <see cref="ProcessSetupResponse.ErrorData">ProcessSetupResponse.ErrorData</see>. Will not succeed if connection is using pooled connection.</remarks>
        /// <exceptions>
        /// <exception cref="System.InvalidOperationException">Connection is pooled from a connection manager instance.</exception>
        /// <exception cref="System.InvalidOperationException">Connection is to a server with multiple sign ins not allowed and is already signed in as another user.</exception>
        /// </exceptions>
        /// <seealso cref="System.InvalidOperationException" />
        /// <seealso cref="Core.Attributes.ErrorHandling.InternalErrorData" />
        /// <seealso cref="ProcessSetupRequest" />
        /// <seealso cref="ProcessSetupResponse" />
        /// <seealso cref="ProcessSetupResponse.ErrorData" />
        /// <seealso cref="ProcessSetupResponse.Result" />
        public static ProcessSetupResponse Login(Connection connection, ProcessSetupRequest request)
        {
            // First verify that the connection is valid for login purposes        
            // pool cannot currently be supported, must be persistant connection

            if (connection.InternalConnection.IsPooled)
            {
                // Unlike password Login, this path rejects pooled connections outright instead of
                // treating the call as a pooled interactive login.
                throw new InvalidOperationException("Login with process setup requires a persistent connection.");
            }

            if (connection.InternalConnection.ConnectionPool != null)
            {
                throw new InvalidOperationException(Properties.Resources.Connection_UnableToLoginConnectionFromConnectionManager);
            }


            // has been logged in user with different usercode
            if (!connection.InternalConnection.AllowMultipleLogins && 
                !String.IsNullOrEmpty(connection.UserId) && 
                !connection.InternalConnection.ClientInfo.IsBackgroundUser)
            {
                throw new InvalidOperationException(Properties.Resources.Connection_UserAlreadyLoggedIn);
            }


            // Always overwrites any OSUserID the caller put in the request.
            request.OSUserID = GetOSUserID();

            var cmd = new Command<ProcessSetupRequest, ProcessSetupResponse>("DorroRio.Control.SetupProcess", connection);
            cmd.Request = request;
            cmd.Execute();
            var result = cmd.Response;

            // The user ID recorded is the one from the request. The response carries none.
            if (result.Result)
            {
                connection.SetUserId(request.UserID);
            }

            return result;
        }

        /// <summary>
        /// Setups the passthrough on roaming disconnect.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <param name="sessionDisconnectToken">The session disconnect token.</param>
        public static void SetupPassthroughOnRoamingDisconnect(Connection connection, string sessionDisconnectToken)
        {
            SetupPassthroughOnRoamingDisconnect2(connection, sessionDisconnectToken);
        }

        /// <summary>
        /// Sends an disconnect data token to the server
        /// </summary>
        /// <param name="connection">The subspace connection.</param>
        /// <param name="sessionDisconnectToken">The SessionDisconnectToken to pass through to the server.</param>
        /// <returns>True if transaction count is greater than zero</returns>
        public static bool SetupPassthroughOnRoamingDisconnect2(Connection connection, string sessionDisconnectToken)
        {
            if (connection == null)
            {
                return false;
            }

            var cmd = new Command<CommandValue<string>, CommandValue<string>>("DorroRio.Shell.SetRoamingDisconnectToken", connection);
            // The token goes through the same encryption as passwords, so servers older than 8.6
            // receive it in plain form.
            cmd.Request = new CommandValue<string>(EncryptAuthValue(connection, sessionDisconnectToken));
            cmd.Execute();
            int tranCount;
            if (int.TryParse(cmd.Response, out tranCount))
            {
                return tranCount > 0;
            }
            return false;
        }

        /// <summary>
        /// AuthenticateUser method primarily exists to allow testing of shared connection users. This method will only
        /// verify that a user has provided valid credentials and does nothing else. This may be helpful for applications 
        /// that are exposing a secondary login for administrative purposes. Typically, this method will be called prior to
        /// starting a secondary subspace connection and logging in.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        /// <exceptions>
        /// <exception cref="T:DorroRio.Communication.CommandException">EPIC-COR-078 (NullArgument): Server validated request arguments and denied as invalid.</exception>
        /// <exception cref="T:System.InvalidOperationException">Connection is null.\r\nRemarks: Connection is null.</exception>
        /// <exception cref="T:System.InvalidOperationException">Connection is pooled from a connection manager instance.\r\nRemarks: Connection must be a non-pooled connection when using this method.</exception>
        /// <exception cref="T:System.InvalidOperationException">Connection is in roaming state.\r\nRemarks: Cannot call AuthenticateUser while roaming.</exception>
        /// </exceptions>
        /// <seealso cref="T:DorroRio.Communication.Connection">Connection</seealso>
        /// <seealso cref="T:DorroRio.Communication.LoginResult">LoginResult</seealso>
        /// <seealso cref="T:DorroRio.Communication.LoginStatus">LoginStatus</seealso>
        /// <seealso cref="T:System.InvalidOperationException">InvalidOperationException</seealso>
        /// <seealso cref="T:DorroRio.Communication.CommandException">CommandException</seealso>
        /// <preliminary>This method has not undergone a code review</preliminary>
        public static LoginResult AuthenticateUser(Connection connection, string userId, string password)
        {
            return AuthenticateUser(connection, userId, password, SecurityJobContext.None, false, false);
        }


        /// <summary>
        /// AuthenticateUser method primarily exists to allow testing of shared connection users. This method will only
        /// verify that a user has provided valid credentials and does nothing else. This may be helpful for applications 
        /// that are exposing a secondary login for administrative purposes. Typically, this method will be called prior to
        /// starting a secondary subspace connection and logging in.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <param name="jobContext"></param>
        /// <returns></returns>
        /// <exceptions>
        /// <exception cref="T:DorroRio.Communication.CommandException">EPIC-COR-078 (NullArgument): Server validated request arguments and denied as invalid.</exception>
        /// <exception cref="T:System.InvalidOperationException">Connection is null.\r\nRemarks: Connection is null.</exception>
        /// <exception cref="T:System.InvalidOperationException">Connection is pooled from a connection manager instance.\r\nRemarks: Connection must be a non-pooled connection when using this method.</exception>
        /// <exception cref="T:System.InvalidOperationException">Connection is in roaming state.\r\nRemarks: Cannot call AuthenticateUser while roaming.</exception>
        /// </exceptions>
        /// <seealso cref="T:DorroRio.Communication.Connection">Connection</seealso>
        /// <seealso cref="T:DorroRio.Communication.LoginResult">LoginResult</seealso>
        /// <seealso cref="T:DorroRio.Communication.LoginStatus">LoginStatus</seealso>
        /// <seealso cref="T:System.InvalidOperationException">InvalidOperationException</seealso>
        /// <seealso cref="T:DorroRio.Communication.CommandException">CommandException</seealso>
        /// <preliminary>This method has not undergone a code review</preliminary>
        public static LoginResult AuthenticateUser(Connection connection, string userId, string password, SecurityJobContext jobContext)
        {
            return AuthenticateUser(connection, userId, password, jobContext, false, false);
        }


        /// <summary>
        /// doLogin false means a validation-only request. pooledInteractiveAuthentication is forced
        /// on for pooled connections so a credential check never changes the pooled session.
        /// </summary>
        internal static LoginResult AuthenticateUser(Connection connection, string userId, string password, SecurityJobContext jobContext, bool doLogin, bool pooledInteractiveAuthentication)
        {
            var request = new LoginRequest();

            if (!pooledInteractiveAuthentication && !doLogin && connection.InternalConnection.IsPooled)
            {
                pooledInteractiveAuthentication = true;
            }

            request.UserId = userId;
            request.Password = EncryptAuthValue(connection, password);
            request.Override = false;
            request.JobContext = jobContext;
            request.PooledInteractiveAuthentication = pooledInteractiveAuthentication;
            // Validation is the inverse of doLogin. The server uses it to check credentials
            // without starting a session.
            request.Validation = !doLogin;

            request.WindowsID = GetOSUserID();

            var que = new Command<LoginRequest, LoginResult>("DorroRio.Control.Login", connection);
            que.Request = request;
            que.Execute();
            var result = que.Response;

            // The server reports success with Expiration 0 for a password that has to be changed.
            // It is mapped here so callers don't treat it as a full login.
            if (result.Result == LoginStatus.Success && result.Expiration == 0)
            {
                result.Result = LoginStatus.UserPasswordExpired;
            }

            return result;
        }

        /// <summary>
        /// This is primarily for Core Framework internal use.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="userId"></param>
        /// <param name="authType"></param>
        /// <param name="authValue"></param>
        /// <param name="sessionId">The AVSLink session value</param>
        /// <param name="isFirstFactor"></param>
        /// <returns></returns>
        public static AuthenticationResponse AuthenticateUser(Connection connection, string userId, AuthType authType, string authValue, string sessionId, bool isFirstFactor)
        {
            return AuthenticateUser(connection, userId, authType, authValue, SecurityJobContext.None, sessionId, isFirstFactor);
        }

        /// <summary>
        /// This is primarily for Core Framework internal use.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="userId"></param>
        /// <param name="authType"></param>
        /// <param name="authValue"></param>
        /// <param name="sessionId">The AVSLink session value</param>
        /// <param name="isFirstFactor"></param>
        /// <param name="tokens"></param>
        /// <returns></returns>
        public static AuthenticationResponse AuthenticateUser(Connection connection, string userId, AuthType authType,
            string authValue, string sessionId, bool isFirstFactor, string[] tokens)
        {
            return AuthenticateUser(connection, userId, authType, authValue, SecurityJobContext.None, sessionId, isFirstFactor, tokens);
        }

        /// <summary>
        /// This is primarily for Core Framework internal use.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="userId"></param>
        /// <param name="authType"></param>
        /// <param name="authValue"></param>
        /// <param name="jobContext"></param>
        /// <param name="sessionId">The AVSLink session value</param>
        /// <param name="isFirstFactor"></param>
        /// <returns></returns>
        public static AuthenticationResponse AuthenticateUser(Connection connection, string userId, AuthType authType, string authValue, SecurityJobContext jobContext, string sessionId, bool isFirstFactor)
        {
            return AuthenticateUser(connection, userId, authType, authValue, jobContext, sessionId, isFirstFactor, null);
        }

        /// <summary>
        /// This is primarily for Core Framework internal use.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="userId"></param>
        /// <param name="authType"></param>
        /// <param name="authValue"></param>
        /// <param name="jobContext"></param>
        /// <param name="sessionId">The AVSLink session value</param>
        /// <param name="isFirstFactor"></param>
        /// <param name="tokens"></param>
        /// <returns></returns>
        public static AuthenticationResponse AuthenticateUser(Connection connection, string userId, AuthType authType, string authValue, SecurityJobContext jobContext, string sessionId, bool isFirstFactor,
            string[] tokens)
        {

            return AuthenticateUser(connection,
                                     new LoginAuthenticationRequest()
                                     {
                                         AuthValue = authValue,
                                         UserID = userId,
                                         Type = authType,
                                         IsFirstFactor = isFirstFactor,
                                         SessionID = sessionId,
                                         Tokens = tokens
                                     });
        }

        /// <summary>
        /// This is primarily for Core Framework internal use.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        public static AuthenticationResponse AuthenticateUser(Connection connection, LoginAuthenticationRequest request)
        {
            if (request.Type == AuthType.GenAuth)
            {
                request.AuthValue = HandleGenAuthValue(connection, request.AuthValue);
            }
            else if (request.Type == AuthType.SmartCard)
            {
                request.AuthValue = HandleSmartCardValue(connection, request.AuthValue);
            }
            else if (request.Type == AuthType.SamlTokenOverSubspace)
            {
                // Canonicalization must run before encryption, because the server checks the
                // signature against the canonical form. If the token fails to parse, this yields
                // "" and an empty value gets encrypted.
                request.AuthValue = CanonicalizeSAMLToken(request.AuthValue);
                request.AuthValue = EncryptAuthValue(connection, request.AuthValue);
            }
            else if (request.Type == AuthType.XmlAuth)
            {
                // XML tokens are sent unchanged.
            }
            else
            {
                request.AuthValue = EncryptAuthValue(connection, request.AuthValue);
            }

            // A caller-supplied OSUserID is kept. Only a missing one is filled in.
            if (String.IsNullOrEmpty(request.OSUserID))
            {
                request.OSUserID = GetOSUserID();
            }

            var cmd = new Command<LoginAuthenticationRequest, AuthenticationResponse>("DorroRio.Control.Authenticate",
                                                                                      connection);
            cmd.Request = request;
            cmd.Execute();

            return cmd.Response;
        }

        /// <summary>
        /// Returns the OS User ID of the logged-in user.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// Because token-based web sessions are usually executed under a different account than the end user,
        /// this method no longer properly returns the OS User ID of the logged-in user.
        /// Further, the OSUserID was used for either auto-logon, which is now obsolete, or to log security events,
        /// which now occurs presumptively with the correct OS User ID.
        /// For these reasons, we recommend that developers call Authentication.GetOSUserID() instead of this method.
        /// </remarks>
        public static string GetWebServerOSUserID()
        {
            return GetOSUserID();
        }

        /// <summary>
        /// Returns the OS User ID of the logged-in process.
        /// </summary>
        /// <returns></returns>
        private static string GetOSUserID()
        {
            return System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToString().Split('\\')[1];
        }

        /// <summary>
        /// Get a re-login token used for supporting remote sessions
        /// </summary>
        /// <remarks>
        /// This is primarily for Core Framework internal use.  
        /// Calls DorroRio.Control.GetRelogToken CommandMethod
        /// </remarks>
        /// <param name="connection">Connection to use to perform the login</param>
        /// <returns>The re-login token returned from the server</returns>
        public static RelogTokenResponse GetRelogToken(Connection connection)
        {
            var cmd = new Command<RelogTokenResponse>("DorroRio.Control.GetRelogToken", connection);
            cmd.Execute();
            var response = cmd.Response;
            return response;
        }

        /// <summary>
        /// This method is to be used with client mediated password,web-based QBA, Generic Auth, and Smart Card authentications.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="userId"></param>
        /// <param name="authValueList">List of input(s) : {Auth Value} for Client Mediated Browser Savvy Password, {password, startQuestion, endQuestion} for QBA, {XMLToken} for Generic Auth, {0x10 smart card type 0x10 smartcard data} for Smart Card</param>
        /// <param name="sessionId"></param>
        /// <param name="context"></param>
        /// <param name="loginDeviceUsed"></param>
        /// <param name="loginDeviceType"></param>
        /// <param name="isGenAuth"></param>
        /// <param name="isFirstFactor"></param>
        /// <param name="isSecondaryRequired">Determines if user is required to authenticate a 2nd device. This is left for legacy reasons.</param>
        /// <param name="numQuestionOverride"></param>
        /// <param name="userEditable"></param>
        /// <param name="nonEditableExternalID"></param>
        /// <param name="disablePassiveAuthContextFallback"></param>
        /// <returns></returns>
        public static ReauthenticationResponse AuthenticateUser(
            Connection connection,
            string userId,
            List<string> authValueList,
            string sessionId,
            string context,
            int loginDeviceUsed,
            LoginDeviceType loginDeviceType,
            bool isGenAuth,
            bool isFirstFactor,
            bool isSecondaryRequired,
            int numQuestionOverride,
            bool userEditable,
            string nonEditableExternalID,
            bool disablePassiveAuthContextFallback)
        {
            var pooledInteractiveAuthentication = false;
            var jobContext = SecurityJobContext.None;

            // Generic device type is inferred only when the caller passed Unknown. An explicit
            // type is never overridden.
            if (loginDeviceType == LoginDeviceType.Unknown && isGenAuth)
            {
                // Generic Auth is the only login device type that ever uses this method. It can sometimes be confused with Client Mediated SAML,
                // but it has a unique login device type and is a very different function, so we need to re-map.
                loginDeviceType = LoginDeviceType.Generic;
            }

            if (IsWebSupportedDevice(loginDeviceUsed, loginDeviceType))
            {
                var request = new ReauthenticationRequest();

                // Pooled connections are always marked as interactive authentication, so the
                // shared session's user stays unchanged.
                if (!pooledInteractiveAuthentication && connection.InternalConnection.IsPooled)
                {
                    pooledInteractiveAuthentication = true;
                }

                request.UserId = userId;
                // How each value is encoded depends on the device type and ID. See
                // EncryptAuthValueList.
                request.AuthValueList = EncryptAuthValueList(connection, authValueList, loginDeviceUsed, loginDeviceType);
                request.JobContext = jobContext;
                request.PooledInteractiveAuthentication = pooledInteractiveAuthentication;
                request.WindowsID = GetOSUserID();
                request.Context = context;
                request.SessionId = sessionId;
                request.LoginDeviceUsed = loginDeviceUsed;
                request.IsFirstFactor = isFirstFactor;
                request.IsSecondaryRequired = isSecondaryRequired;
                request.NumQuestionOverride = numQuestionOverride;
                request.UserEditable = userEditable;
                request.NonEditableExternalID = nonEditableExternalID;
                request.DisablePassiveAuthContextFallback = disablePassiveAuthContextFallback;

                var cmd = new Command<ReauthenticationRequest, ReauthenticationResponse>(
                    "Epic.Security.Authentication.ReauthenticateUser", connection);
                cmd.Request = request;
                cmd.Execute();
                var response = cmd.Response;
                // The expired-password remap applies only to the default login device (0). Other
                // devices return Expiration as the server sent it.
                if (loginDeviceUsed == 0 && response.Result == LoginStatus.Success && response.Expiration == 0)
                {
                    response.Result = LoginStatus.UserPasswordExpired;
                }
                return response;
            }
            else
            {
                throw new NotImplementedException(
                    "Only Default Login, Question Based Authentication, Epic Native 2FA, Skip Authentication, Client Mediated SAML Password and Generic Authentication devices are currently supported.");
            }
        }

        /// <summary>
        /// This method is used to authenticate a user using Question Based Authentication to authorize a password reset.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="userId"></param>
        /// <param name="qbaToken"></param>
        /// <param name="authValueList">List of inputs{password, questionLbl, answer))</param>
        /// <returns></returns>
        public static ForgotQBAAuthResponse AuthenticateForgotQBA(
            Connection connection,
            string userId,
            string qbaToken,
            List<string> authValueList)
        {
            // QBA values are "label<0x10>answer" pairs. Passing this ID makes EncryptAuthValueList
            // encrypt only the part after the delimiter.
            var loginDeviceUsed = QUESTION_BASED_AUTHENTICATION_DEVICE_ID; // QBA - numbering  can be found at [KbaDatastore].[dbo].[ZDevice] or Epic.Security.Authentication.cs
            var request = new ForgotQBAAuthRequest();

            request.UserID = userId;
            request.WindowsID = GetOSUserID();
            request.QBAToken = qbaToken;
            request.AuthValueList = EncryptAuthValueList(connection, authValueList, loginDeviceUsed, LoginDeviceType.Unknown);

            var cmd = new Command<ForgotQBAAuthRequest, ForgotQBAAuthResponse>(
                "Epic.Security.Authentication.AuthenticateForgotQBA", connection);
            cmd.Request = request;
            cmd.Execute();
            var response = cmd.Response;

            return response;
        }

        /// <summary>
        /// Check if there is a web interface for this device.  Devices without subspace interfaces
        /// can call DorroRio.Communication.Authentication.IsBrowserSupportedDevice()
        /// </summary>
        /// <remarks>
        /// This is primarily for Core Framework internal use.  
        /// </remarks>
        /// <param name="loginDeviceID"></param>
        /// <param name="loginDeviceType"></param>
        /// <returns></returns>
        public static bool IsWebSupportedDevice(int loginDeviceID, LoginDeviceType loginDeviceType)
        {
            // Smart cards count only when their ID is above 10000 (not released). Released smart
            // card IDs need the explicit NORWAY_SMARTCARD match.
            return IsBrowserSupportedDevice(loginDeviceID) ||
                    loginDeviceType == LoginDeviceType.Generic ||
                    (loginDeviceType == LoginDeviceType.SmartCard && !IsReleasedDevice(loginDeviceID)) ||
                    loginDeviceID == CLIENT_MEDIATED_SAML_PASSWORD_DEVICE_ID ||
                    loginDeviceID == NORWAY_SMARTCARD;
        }

        /// <summary>
        /// Check if a device has a web interface.
        /// </summary>
        /// <remarks>
        /// This is primarily for Core Framework internal use.  
        /// Only core framework devices without subspace implementations are checked here. 
        /// 0 is Default login Framework auth. 4 is QBA, 8 is SkipAuth, 15 is Epic Native 2FA
        /// </remarks>
        /// <param name="loginDeviceID"></param>
        /// <returns></returns>
        public static bool IsBrowserSupportedDevice(int loginDeviceID)
        {
            switch (loginDeviceID)
            {
                //Javascript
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
        /// Cross-platform check that device is released. While all devices should exist in both 
        /// Subspace and Cache, this maintains the current logic that a device with cache entry
        /// that has not been found in the database should not allow its use in subspace as a
        /// second factor authentication device after set to the first factor.
        /// </summary>
        /// <param name="loginDeviceID"></param>
        /// <returns></returns>
        public static bool IsReleasedDevice(int loginDeviceID)
        {
            // The 10000 boundary is inclusive. For example, 10000 counts as released and 10001
            // does not.
            return loginDeviceID <= 10000;
        }

        /// <summary>
        /// Send a command to perform additional tasks needed to secure the process before
        /// restarting the computer. This should be the only Command that is sent before
        /// restarting the computer.
        /// </summary>
        /// <param name="connection">The connection to use to send the request.</param>
        /// <param name="sessionID">The session ID of the login session if login is in progress; otherwise null.</param>
        /// <param name="isTimeout">Whether or not the user has timed out.</param>
        /// <returns>The response object containing the username that should be displayed on the screen.</returns>
        /// <exceptions>
        /// <exception cref="T:DorroRio.Communication.CommandException">
        /// This error can be caused by an invalid sessionID, a server error in LogoffUser, or by an exception
        /// thrown by any IAuthenticationPlugins.
        /// </exception>
        /// </exceptions>
        /// <preliminary>This method has not undergone a code review</preliminary>
        public static SecureResponse Secure(Connection connection, string sessionID, bool isTimeout)
        {
            var request = new SecureRequest();
            request.DidTimeOut = isTimeout;
            request.SessionID = sessionID;

            var cmd = new Command<SecureRequest, SecureResponse>("DorroRio.Shell.Login.Secure", connection);
            cmd.Request = request;
            // A response object is set before Execute, so cmd.Response has an instance to return
            // even if the server sends no body.
            cmd.Response = new SecureResponse();
            cmd.Execute();

            // The user ID is cleared locally after the command, whatever the response holds. This
            // frees the connection for the next login.
            connection.SetUserId("");

            return cmd.Response;
        }

        #region Private Methods

        private static string EncryptAuthValue(Connection connection, string authValue)
        {
            // Null is treated as an empty string, so an empty password is still encrypted and
            // prefixed.
            if (authValue == null)
            {
                authValue = string.Empty;
            }

            // Servers older than 8.6 get the value in plain form.
            if (!ServerVersionSupportsEncryption(connection))
            {
                return authValue;
            }

            if (authValue.StartsWith(EncryptionPrefix))
            {
                return authValue;
            }

            string encryptedValue;
            // The key comes from ServerInfo.SecretKey. The crypt object is disposed straight after
            // use.
            using (IEDBCommCrypt crypt = new DBCommCrypt(connection.ServerInfo.SecretKey))
            {
                encryptedValue = crypt.Encrypt(authValue);
            }
            encryptedValue = EncryptionPrefix + encryptedValue;
            return encryptedValue;
        }

        private static string HandleGenAuthValue(Connection connection, string authValue)
        {
            if (authValue == null)
            {
                authValue = string.Empty;
            }
            // The format is "prefix<0x10>type<0x10>token". Only the token (third part) is
            // canonicalized and encrypted, and the first two parts pass through unchanged.
            char delimiter = (char)16;
            var parts = authValue.Split(delimiter);
            // Values with fewer than three parts are returned unchanged and unencrypted.
            if (parts.Length < 3)
            {
                // Invalid GenAuth value
                return authValue;
            }

            if (parts[2].StartsWith(EncryptionPrefix))
            {
                // Already encrypted. Don't do it twice.
                return authValue;
            }

            // Canonicalize the XML token SAML data to be XmlDsig Exclusive Canonical formatted.
            if (parts[1] == "1")
            {
                parts[2] = CanonicalizeSAMLToken(parts[2]);
            }

            if (!ServerVersionSupportsEncryption(connection))
            {
                // Only the first three parts are rebuilt. Any text after a third 0x10 is not
                // included.
                return parts[0] + delimiter + parts[1] + delimiter + parts[2];
            }
            else
            {
                return parts[0] + delimiter + parts[1] + delimiter + EncryptAuthValue(connection, parts[2]);
            }
        }

        private static string HandleSmartCardValue(Connection connection, string authValue)
        {
            if (authValue == null)
            {
                authValue = string.Empty;
            }
            char delimiter = (char)16;
            var parts = authValue.Split(delimiter);
            // The format is "type<0x10>data". Any other shape is encrypted as a single value.
            if (parts.Length != 2)
            {
                // Not a typed SmartCard value; encrypt it whole.
                if (!ServerVersionSupportsEncryption(connection))
                {
                    return authValue;
                }
                return EncryptAuthValue(connection, authValue);
            }

            // SmartCard type 0= XML Token, 1 = Big Integer
            // Canonicalize the XML token SAML data to be XmlDsig Exclusive Canonical formatted.
            if (parts[0] == "0")
            {
                parts[1] = CanonicalizeSAMLToken(parts[1]);
            }

            var tempAuth = parts[0] + delimiter + parts[1];
            if (!ServerVersionSupportsEncryption(connection))
            {
                return tempAuth;
            }
            else
            {
                // Unlike GenAuth, the type and the data are encrypted together as one value.
                return EncryptAuthValue(connection, tempAuth);
            }
        }

        private static List<string> EncryptAuthValueList(Connection connection, List<string> authValueList, int device, LoginDeviceType loginDeviceType)
        {
            // A null list stays null and is not turned into an empty list. Each entry keeps its
            // position.
            if (authValueList == null)
            {
                return null;
            }

            var result = new List<string>();

            foreach (string val in authValueList)
            {
                switch (loginDeviceType)
                {
                    case LoginDeviceType.Generic:
                        {
                            result.Add(HandleGenAuthValue(connection, val));
                            break;
                        }
                    case LoginDeviceType.SmartCard:
                        {
                            result.Add(HandleSmartCardValue(connection, val));
                            break;
                        }
                    default:
                        // Default and other device types are encrypted whole. Only QBA splits out
                        // the answer part.
                        if (device == QUESTION_BASED_AUTHENTICATION_DEVICE_ID)
                        {
                            result.Add(HandleQBAAuthValue(connection, val));
                        }
                        else
                        {
                            result.Add(EncryptAuthValue(connection, val));
                        }
                        break;
                }
            }

            return result;
        }

        private static string HandleQBAAuthValue(Connection connection, string authValue)
        {

            char delimiter = (char)16;
            // Unlike the other handlers, there is no null guard here. Entries must not be null.
            var parts = authValue.Split(delimiter);

            // Values that aren't exactly "label<0x10>answer" are returned unchanged and
            // unencrypted.
            if (parts.Length != 2)
            {
                // Invalid QBA value
                return authValue;
            }

            if (parts[1].StartsWith(EncryptionPrefix) || !ServerVersionSupportsEncryption(connection))
            {
                // Already encrypted or legacy QBA. Don't do it twice.
                return authValue;
            }
            else
            {
                // The label stays readable and only the answer is encrypted.
                return parts[0] + delimiter + EncryptAuthValue(connection, parts[1]);
            }
        }

        /// <summary>
        /// Somewhere in SAML Token, there are two parts - Assertion, and SingedInfo. There is typically a TransformedDataSet, used for calculating a hash, as well as an "InclusiveNamespaces" 
        /// node specifying what XML namespaces are in the SAML. The incoming XmlString and namespaces must be normalized to XmlDsigExcC14N in order to validate on the server side.
        /// In a healthy world, we would be asked to normalize one XML document to another, but SAML is not designed, nor standardized that way. 
        /// Therefore, the SAML token is non-deterministic and we must adopt our own convention to normalize SAML data. Therefore,
        /// we normalize the SingedInfo portion of the SAML to XmlDsigExcC14N, and pass it through the Assertion portion XmlDsigExcC14N
        /// </summary>
        /// <param name="samlTokenXML"></param>
        /// <returns></returns>
        public static string CanonicalizeSAMLToken(string samlTokenXML)
        {
            // Any parse or lookup failure, such as no Assertion or no SignedInfo, makes this
            // return "" instead of throwing.
            try
            {
                var doc = new XmlDocument();
                doc.PreserveWhitespace = true;
                // A null resolver stops the parser from fetching external DTDs or entities named
                // in the token.
                doc.XmlResolver = null;

                // Having \r in the string really messes w/ the XmlCanonicalization so remove those before canonicalizing it.
                samlTokenXML = samlTokenXML.Replace("\r\n", "\n");
                // Line endings are reduced to \n first because canonical XML normalizes them.
                // Otherwise the spliced offsets and the server-side digest would not match.
                samlTokenXML = samlTokenXML.Replace("\r", "\n");
                doc.LoadXml(samlTokenXML);

                var assertion = doc.SelectSingleNode(AssertionXPathExpression);
                var assertionSignedInfo = assertion.SelectSingleNode(SignedInfoXPathExpression);

                // Normalize the SignedInfo element. 
                var newDoc = new XmlDocument();
                // SignedInfo is canonicalized on its own, in a fresh document, so that its output
                // has none of the namespaces inherited from the Assertion.
                newDoc.AppendChild(newDoc.ImportNode(assertionSignedInfo, true));
                XmlDsigExcC14NTransform xfm = new XmlDsigExcC14NTransform();
                xfm.LoadInput(newDoc);

                Stream xfmOutputStream = (Stream)xfm.GetOutput();
                StreamReader sr = new StreamReader(xfmOutputStream);
                string signedInfoNormalized = sr.ReadToEnd();

                //Normalize entire thing, NOT signed.
                XmlDsigExcC14NTransform origXfm = new XmlDsigExcC14NTransform();

                var inclusiveNamespaces = assertionSignedInfo.SelectSingleNode(InclusiveNamespacesXPathExpression);
                var inclusiveNamespacesPrefixList = inclusiveNamespaces != null ? inclusiveNamespaces.Attributes["PrefixList"]?.Value : null;
                // An empty PrefixList is passed as null, which leaves the transform in plain
                // exclusive mode.
                origXfm.InclusiveNamespacesPrefixList = (!string.IsNullOrEmpty(inclusiveNamespacesPrefixList)) ? inclusiveNamespacesPrefixList : null;
                origXfm.LoadInput(doc);

                Stream origXmlOuputStream = (Stream)origXfm.GetOutput();
                StreamReader origSr = new StreamReader(origXmlOuputStream);
                string origNormalized = origSr.ReadToEnd();

                // The SignedInfo search is limited to the first Assertion's span, so a SignedInfo
                // elsewhere in the document is not replaced.
                int startOfAssertion = origNormalized.IndexOf("<" + assertion.Name);
                int endOfAssertion = origNormalized.IndexOf("</" + assertion.Name + ">");
                int lengthOfSignedData = endOfAssertion - startOfAssertion;

                string signedInfoClosingTag = "</" + assertionSignedInfo.Name + ">";
                int startOfSignedInfo = origNormalized.IndexOf("<" + assertionSignedInfo.Name, startOfAssertion, lengthOfSignedData);
                int endOfSignedInfo = origNormalized.IndexOf(signedInfoClosingTag, startOfAssertion, lengthOfSignedData);

                // Stitch the pieces back together. Replaces the SignedInfo with normalized SignedInfo (one of the child elements)
                origNormalized = origNormalized.Substring(0, startOfSignedInfo) + signedInfoNormalized + origNormalized.Substring(endOfSignedInfo + signedInfoClosingTag.Length);

                return origNormalized;
            }
            catch
            {
                return string.Empty;
            }
        }

        private static Boolean ServerVersionSupportsEncryption(Connection connection)
        {
            try
            {
                // Trim comparison can't treat Major and Minor as ints (otherwise 8.10 < 8.7), so compare as versions instead
                var serverVersion = new Version(connection.ServerInfo.Version);
                var minVersion = new Version("8.6");
                if (serverVersion < minVersion)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                // If we can't know the server version (knew how to determine it at one point, but no longer know how to get it), assume we're good to go.
            }
            return true;
        }

        #endregion //Private Methods
    }

    /// <summary>
    /// This contains information used to make subspace calls to authenticate a user and maintain their lock
    /// state.
    /// </summary>
    [DataContract]
    public sealed class RelogTokenResponse
    {
        /// <summary>
        /// The re-login token sent back from the server
        /// (encrypted via the KeyExchange)
        /// </summary>
        [DataMember]
        public string Token { get; set; }
    }

    #region ReauthenticationRequest/Response objects

    [DataContract]
    internal sealed class ReauthenticationRequest
    {
        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public string WindowsID { get; set; }

        [DataMember]
        public SecurityJobContext JobContext { get; set; }

        [DataMember]
        public bool PooledInteractiveAuthentication { get; set; }

        [DataMember]
        public string Context { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public int LoginDeviceUsed { get; set; }

        [DataMember]
        public bool IsFirstFactor { get; set; }

        [DataMember]
        public bool IsSecondaryRequired { get; set; }

        [DataMember]
        public List<string> AuthValueList { get; set; }

        [DataMember]
        public int NumQuestionOverride { get; set; }

        [DataMember]
        public bool UserEditable { get; set; }

        [DataMember]
        public string NonEditableExternalID { get; set; }

        [DataMember]
        public bool DisablePassiveAuthContextFallback { get; set; }
    }

    [DataContract]
    public sealed class ReauthenticationResponse
    {
        [DataMember]
        public LoginStatus Result { get; set; }

        [DataMember]
        public string InternalEMPId { get; set; }

        [DataMember]
        public string LoginModeUserID { get; set; }

        [DataMember]
        public string IndexedUserValue { get; set; }

        /// <summary>
        /// Zero with a Success result is read as an expired password on the default device.
        /// </summary>
        [DataMember]
        public int Expiration { get; internal set; }

        [DataMember]
        public string Error { get; set; }

        [DataMember]
        public bool CanChangePW { get; internal set; }

        [DataMember]
        public string ReauthToken { get; set; }

        [DataMember]
        public bool WasPasswordAuth { get; set; }

        [DataMember]
        public string Response { get; set; }
    }

    #endregion

    #region SecureRequest/Response objects
    [DataContract]
    internal sealed class SecureRequest
    {
        [DataMember]
        public bool DidTimeOut { get; set; }

        [DataMember]
        public string SessionID { get; set; }
    }

    [DataContract]
    public sealed class SecureResponse
    {
        [DataMember]
        public string UserNameForDisplay { get; set; }

        [DataMember]
        public string DefaultUserID { get; set; }
    }
    #endregion

    #region ForgotQBAAuth objects
    [DataContract]
	public sealed class ForgotQBAAuthRequest
	{
		[DataMember]
		public string UserID { get; set; }

		[DataMember]
		public string WindowsID { get; set; }

		[DataMember]
		public string QBAToken { get; set; }

		[DataMember]
		public string NewPass { get; set; }

		[DataMember]
		public List<string> AuthValueList { get; set; }
	}

	[DataContract]
	public sealed class ForgotQBAAuthResponse
	{
		[DataMember]
		public string ErrorMessage { get; set; }

		[DataMember]
		public string ResetPWToken { get; set; }

		[DataMember]
		public int Result { get; set; }

		[DataMember]
		public string HelpText { get; set; }
	}
	#endregion //ForgotQBAAuth objects

	#region LoadSessionSpecificSettings objects
	[DataContract]
	public sealed class LoadSessionSpecificSettingsRequest
	{
		[DataMember]
		public string SessionID { get; set; }
	}

	[DataContract]
	public sealed class LoadSessionSpecificSettingsResponse
	{
		[DataMember]
		public string SAMLAudience { get; set; }

	}
	#endregion //LoadSessionSpecificSettings objects
}
