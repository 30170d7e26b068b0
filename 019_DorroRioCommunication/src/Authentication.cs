using System;
using System.Collections.Generic;
using DorroRio.Communication.Properties;
using System.Linq;
using System.Xml;
using DorroRio.Security.Cryptography;
using DorroRio.Communication.Internal;
using DorroRio.Communication.Internal.CommandObjects;

namespace DorroRio.Communication
{
    /// <summary>Provides authentication services, including login</summary>
    #region Class documentation
    /// <remarks>
    /// <para>
    /// After methods in the Login class execute, they update the owning
    /// connection's properties with the requested authentication information.
    /// </para>
    /// </remarks>
    #endregion
    public static class Authentication
    {
        public const int DEFAULT_LOGIN_DEVICE_ID = 0;
        public const int QUESTION_BASED_AUTHENTICATION_DEVICE_ID = 4;
        public const int EPIC_NATIVE_2FA_DEVICE_ID = 15;
        public const int SKIP_AUTH_DEVICE_ID = 8;
        public const int CLIENT_MEDIATED_SAML_PASSWORD_DEVICE_ID = 800;
        public const int NORWAY_SMARTCARD = 40;

        private const string EncryptionPrefix = "\u00102\u0010";
        private const string AssertionXPathExpression = "//*[local-name()='Assertion' and namespace-uri()='urn:oasis:names:tc:SAML:2.0:assertion']";
        private const string SignedInfoXPathExpression = ".//*[local-name()='SignedInfo' and namespace-uri()='http://www.w3.org/2000/09/xmldsig#']";
        private const string InclusiveNamespacesXPathExpression = ".//*[local-name()='InclusiveNamespaces']";

        #region Authentication Established
        /// <summary>
        /// Logs the user in on the given connection.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static LoginResult Login(Connection connection, string userId, string password)
        {
            return Login(connection, userId, password, SecurityJobContext.None);
        }

        /// <summary>
        /// Logs the user in on the given connection with the given job context.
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

        internal static LoginResult Login(Connection connection, string userId, string password, SecurityJobContext jobContext, bool loginIsFromConnectionPool)
        {
            // Pooled connections authenticate without taking on a user ID, so a connection that is
            // already pooled skips the single-login check below and is never given a user code.
            bool isPool = false;
            if (!loginIsFromConnectionPool)
            {
                // If this is not a login to a connection pool and the connection is pooled then we have an error so let
                // the user know.  We do not want them accidently overwritting our pooled connection object
                if (connection.InternalConnection.IsPooled)
                {
                    isPool = true;
                }
                else if (connection.InternalConnection.ConnectionPool != null)
                {
                    throw new InvalidOperationException(Resources.Connection_UnableToLoginConnectionFromConnectionManager);
                }
            }
            // Rejects a second login on a connection that already has a user, unless multiple
            // logins are allowed, the connection is pooled or it runs as a background user.
            if (!connection.InternalConnection.AllowMultipleLogins && !isPool && (!string.IsNullOrEmpty(connection.UserId)) && !connection.InternalConnection.ClientInfo.IsBackgroundUser)
            {
                throw new InvalidOperationException(Resources.Connection_UserAlreadyLoggedIn);
            }

            // doLogin is true here, so the request is sent with Validation false and counts as a
            // real login rather than a credential check.
            LoginResult loginResult = AuthenticateUser(connection, userId, password, jobContext, true, isPool);
            // The user ID is stored only after a successful, non-pooled login; a pooled connection
            // keeps no user of its own.
            if (!isPool && loginResult.Result == LoginStatus.Successful)
            {
                connection.SetUserId(loginResult.UserCode, false);
            }
            return loginResult;
        }

        /// <summary>
        /// Removes whitespace and control characters from given string, limits to 100 characters.
        /// </summary>
        /// <param name="osUser">Name of user.</param>
        public static string SanitizeOSUserInput(string osUser)
        {
            return SanitizeInput(osUser);
        }

        /// <summary>
        /// Removes whitespace and control characters from given string, limits to 100 characters.
        /// </summary>
        /// <param name="input">String that needs sanitized.</param>
        public static string SanitizeInput(string input)
        {
            // Null or empty input yields an empty string, never null.
            string sanitized = "";
            if (!String.IsNullOrEmpty(input))
            {
                // Removes every control and whitespace character, including those inside the
                // string, before the 100-character cut. For example, "a b\tc" becomes "abc".
                sanitized = new String(input.Where(c => !Char.IsControl(c) && !Char.IsWhiteSpace(c)).ToArray());
                if (sanitized.Length > 100)
                {
                    sanitized = sanitized.Substring(0, 100);
                }
            }
            return sanitized;
        }
        #endregion

        /// <summary>
        /// Performs server-to-server auth by providing tokens from an older versioned auth call
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="userId"></param>
        /// <param name="tokens"></param>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static ProcessSetupResponse Login(
            Connection connection,
            string userId,
            string[] tokens,
            string sessionId)
        {
            return Login(connection, new ProcessSetupRequest()
            {
                SessionID = sessionId,
                UserID = userId,
                Tokens = tokens
            });
        }

        /// <summary>
        /// Server-to-server login using a process setup request.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        public static ProcessSetupResponse Login(
            Connection connection,
            ProcessSetupRequest request)
        {
            // Process setup requires its own persistent connection, so both pooled connections and
            // connections held by a pool are rejected.
            if (connection.InternalConnection.IsPooled)
            {
                throw new InvalidOperationException("Login with process setup requires a persistent connection.");
            }
            if (connection.InternalConnection.ConnectionPool != null)
            {
                throw new InvalidOperationException(Resources.Connection_UnableToLoginConnectionFromConnectionManager);
            }
            if (!connection.InternalConnection.AllowMultipleLogins && (!string.IsNullOrEmpty(connection.UserId)) && !connection.InternalConnection.ClientInfo.IsBackgroundUser)
            {
                throw new InvalidOperationException(Resources.Connection_UserAlreadyLoggedIn);
            }
            // Any OS user ID the caller put on the request is overwritten with the process's
            // Windows account.
            request.OSUserID = GetOSUserID();

            Command<ProcessSetupRequest, ProcessSetupResponse> command = new Command<ProcessSetupRequest, ProcessSetupResponse>("DorroRio.Control.SetupProcess", connection);
            command.Request = request;
            command.Execute();
            ProcessSetupResponse response = command.Response;
            // The user ID from the request is recorded only when the server reports success.
            if (response.Result)
            {
                connection.SetUserId(request.UserID, false);
            }
            return response;
        }

        public static void SetupPassthroughOnRoamingDisconnect(Connection connection, string sessionDisconnectToken)
        {
            SetupPassthroughOnRoamingDisconnect2(connection, sessionDisconnectToken);
        }

        public static bool SetupPassthroughOnRoamingDisconnect2(Connection connection, string sessionDisconnectToken)
        {
            // A null connection returns false instead of throwing.
            if (connection == null)
            {
                // Fail forAIP setups, since the connection may be null.
                return false;
            }
            Command<CommandValue<string>, CommandValue<string>> command = new Command<CommandValue<string>, CommandValue<string>>("DorroRio.Shell.SetRoamingDisconnectToken", connection);
            command.Request = new CommandValue<string>(EncryptAuthValue(connection, sessionDisconnectToken));
            command.Execute();

            int result;
            // Success means the response parses as an integer greater than zero; a non-numeric
            // response, zero or a negative value counts as failure.
            bool succeeded = int.TryParse(command.Response, out result);
            return (succeeded && result > 0);
        }

        /// <summary>
        /// Authenticates a user with the specified user ID and authentication. If successful, and authentication is
        /// "valid" then the caller typically uploads a new serialized connection object to its login cookie.  At that
        /// point subsequent calls can call Authentication.Login to log in successfully.
        /// </summary>
        /// <param name="connection">Connection to server.</param>
        /// <param name="userId">Identification of user attempting logon - UID.</param>
        /// <param name="password">Authentication data supplied by user - PW.</param>
        /// <returns>Information about login attempt, including success and failure.</returns>
        public static LoginResult AuthenticateUser(Connection connection, string userId, string password)
        {
            return AuthenticateUser(connection, userId, password, SecurityJobContext.None, false, false);
        }

        /// <summary>
        /// Authenticates a user with the specified user ID and authentication. If successful, and authentication is
        /// "valid" then the caller typically uploads a new serialized connection object to its login cookie.  At that
        /// point subsequent calls can call Authentication.Login to log in successfully.
        /// </summary>
        /// <param name="connection">Connection to server.</param>
        /// <param name="userId">Identification of user attempting logon - UID.</param>
        /// <param name="password">Authentication data supplied by user - PW.</param>
        /// <param name="jobContext">Job context of the login.</param>
        /// <returns>Information about login attempt, including success and failure.</returns>
        public static LoginResult AuthenticateUser(Connection connection, string userId, string password, SecurityJobContext jobContext)
        {
            return AuthenticateUser(connection, userId, password, jobContext, false, false);
        }

        internal static LoginResult AuthenticateUser(Connection connection, string userId, string password, SecurityJobContext jobContext, bool doLogin, bool pooledInteractiveAuthentication)
        {
            LoginRequest request = new LoginRequest();
            // A validation-only call on a pooled connection is always flagged as pooled
            // interactive authentication, whatever the caller passed.
            if (!pooledInteractiveAuthentication && !doLogin && connection.InternalConnection.IsPooled)
            {
                pooledInteractiveAuthentication = true;
            }

            // Generic Login - password handling
            request.UserId = userId;
            request.Password = EncryptAuthValue(connection, password);
            request.Override = false;
            request.JobContext = jobContext;
            request.PooledInteractiveAuthentication = pooledInteractiveAuthentication;
            request.Validation = !doLogin;
            request.WindowsID = GetOSUserID();

            DorroRio.Communication.Command<LoginRequest, LoginResult> command = new Command<LoginRequest, LoginResult>("DorroRio.Control.Login", connection);
            command.Request = request;
            command.Execute();
            var response = command.Response;
            // A successful result with Expiration 0 is reported as an expired password, so callers
            // never see Successful with a zero expiration.
            if ((response.Result == LoginStatus.Successful) && (response.Expiration == 0))
            {
                response.Result = LoginStatus.UserPasswordExpired;
            }
            return response;
        }

        public static AuthenticationResponse AuthenticateUser(
            Connection connection,
            String userId,
            AuthType authType,
            String authValue,
            String sessionId,
            bool isFirstFactor)
        {
            return AuthenticateUser(connection, userId, authType, authValue, SecurityJobContext.None, sessionId, isFirstFactor, null);
        }

        public static AuthenticationResponse AuthenticateUser(
            Connection connection,
            String userId,
            AuthType authType,
            String authValue,
            String sessionId,
            bool isFirstFactor,
            string[] tokens)
        {
            return AuthenticateUser(connection, userId, authType, authValue, SecurityJobContext.None, sessionId, isFirstFactor, tokens);
        }

        public static AuthenticationResponse AuthenticateUser(
            Connection connection,
            String userId,
            AuthType authType,
            String authValue,
            SecurityJobContext jobContext,
            String sessionId,
            bool isFirstFactor)
        {
            return AuthenticateUser(connection, userId, authType, authValue, jobContext, sessionId, isFirstFactor, null);
        }

        public static AuthenticationResponse AuthenticateUser(
            Connection connection,
            String userId,
            AuthType authType,
            String authValue,
            SecurityJobContext context,
            String sessionId,
            bool isFirstFactor,
            string[] tokens)
        {
            return AuthenticateUser(connection, new LoginAuthenticationRequest
            {
                AuthValue = authValue,
                UserID = userId,
                Type = authType,
                IsFirstFactor = isFirstFactor,
                SessionID = sessionId,
                Tokens = tokens
            });
        }

        public static AuthenticationResponse AuthenticateUser(
            Connection connection,
            LoginAuthenticationRequest request)
        {
            // Generic Login - authentication handling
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
                request.AuthValue = CanonicalizeSAMLToken(request.AuthValue);
                request.AuthValue = EncryptAuthValue(connection, request.AuthValue);
            }
            else if (request.Type != AuthType.XmlAuth)
            {
                request.AuthValue = EncryptAuthValue(connection, request.AuthValue);
            }

            // An OS user ID the caller already set is kept; it is filled in only when it is
            // missing.
            if (string.IsNullOrEmpty(request.OSUserID))
            {
                request.OSUserID = GetOSUserID();
            }

            DorroRio.Communication.Command<LoginAuthenticationRequest, AuthenticationResponse> command = new Command<LoginAuthenticationRequest, AuthenticationResponse>("DorroRio.Control.Authenticate", connection);
            command.Request = request;
            command.Execute();
            return command.Response;
        }

        public static string GetWebServerOSUserID()
        {
            return GetOSUserID();
        }

        private static string GetOSUserID()
        {
            return System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToString().Split('\\')[1];
        }

        public static bool IsWebSupportedDevice(int loginDeviceID, LoginDeviceType loginDeviceType)
        {
            // Supported on the web when any one of these holds: a browser device, any generic
            // device, client-mediated SAML, an unreleased smart card device, or device 40.
            if (IsBrowserSupportedDevice(loginDeviceID) ||
                (loginDeviceType == LoginDeviceType.Generic) ||
                (loginDeviceID == CLIENT_MEDIATED_SAML_PASSWORD_DEVICE_ID) ||
                ((loginDeviceType == LoginDeviceType.SmartCard) && !IsReleasedDevice(loginDeviceID)) ||
                (loginDeviceID == NORWAY_SMARTCARD))
            {
                return true;
            }

            return false;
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
            }
            return false;
        }

        public static bool IsReleasedDevice(int loginDeviceID)
        {
            // IDs up to and including 10000 count as released devices; anything above that is
            // treated as unreleased.
            return (loginDeviceID <= 10000);
        }

        public static SecureResponse Secure(Connection connection, string sessionID, bool isTimeout)
        {
            SecureRequest request = new SecureRequest();
            request.DidTimeOut = isTimeout;
            request.SessionID = sessionID;
            Command<SecureRequest, SecureResponse> command = new Command<SecureRequest, SecureResponse>("DorroRio.Shell.Login.Secure", connection);
            command.Request = request;
            // A response object is set up before Execute runs.
            command.Response = new SecureResponse();
            command.Execute();

            SecureResponse response = command.Response;
            // The user ID is cleared after a Secure call whatever response comes back, so the
            // connection no longer carries a logged-in user.
            connection.SetUserId("", false);
            return response;
        }

        private static string EncryptAuthValue(Connection connection, string authValue)
        {
            // Null is encrypted as an empty string, so the server always gets a value.
            if (authValue == null) { authValue = string.Empty; }
            if (!ServerVersionSupportsEncryption(connection)) { return authValue; }
            // A value that already carries the prefix is returned as it is, so calling this twice
            // never encrypts twice.
            if (authValue.StartsWith(DorroRio.Communication.Authentication.EncryptionPrefix)) { return authValue; }

            string encryptedAuthValue;
            using (IEDBCommCrypt crypt = new DBCommCrypt(connection.ServerInfo.SecretKey))
            {
                encryptedAuthValue = crypt.Encrypt(authValue);
            }

            // The prefix marks the value as encrypted; the checks above look for it to avoid
            // encrypting again.
            encryptedAuthValue = DorroRio.Communication.Authentication.EncryptionPrefix + encryptedAuthValue;
            return encryptedAuthValue;
        }

        private static string HandleGenAuthValue(Connection connection, string authValue)
        {
            if (authValue == null) { authValue = string.Empty; }
            const char delimChar = '\x10';
            // A generic value is split into at least three parts on 0x10, and only the third part
            // is encrypted. With fewer than three parts the value passes through unchanged. Parts
            // after the third are dropped when the value is rebuilt.
            string[] tokens = authValue.Split(delimChar);
            if (tokens.Length < 3) return authValue;
            if (tokens[2].StartsWith(DorroRio.Communication.Authentication.EncryptionPrefix)) { return authValue; }

            // When part two equals the SAMLToken enum value, part three is canonicalized first. If
            // canonicalization fails, that part becomes empty.
            if (tokens[1] == ((int)GenAuthValueType.SAMLToken).ToString()) { tokens[2] = CanonicalizeSAMLToken(tokens[2]); }
            if (!ServerVersionSupportsEncryption(connection)) { return tokens[0] + delimChar + tokens[1] + delimChar + tokens[2]; }
            return tokens[0] + delimChar + tokens[1] + delimChar + EncryptAuthValue(connection, tokens[2]);
        }

        private static string HandleSmartCardValue(Connection connection, string authValue)
        {
            if (authValue == null) { authValue = string.Empty; }
            const char delimChar = '\x10';
            string[] tokens = authValue.Split(delimChar);
            // Only a two-part value is treated as a type followed by a payload; any other shape is
            // encrypted whole.
            if (tokens.Length != 2)
            {
                if (!ServerVersionSupportsEncryption(connection)) { return authValue; }
                return EncryptAuthValue(connection, authValue);
            }

            // Type "0" marks a SAML payload, which is canonicalized before the two parts are
            // joined and encrypted together.
            if (tokens[0] == "0") { tokens[1] = CanonicalizeSAMLToken(tokens[1]); }
            string concatenatedToken = tokens[0] + delimChar + tokens[1];
            if (!ServerVersionSupportsEncryption(connection)) { return concatenatedToken; }
            return EncryptAuthValue(connection, concatenatedToken);
        }

        private static List<string> EncryptAuthValueList(Connection connection, List<String> authValueList, int device, LoginDeviceType loginDeviceType)
        {
            // A null list gives null, not an empty list.
            if (authValueList == null) { return null; }
            List<string> result = new List<string>();
            foreach (String value in authValueList)
            {
                switch (loginDeviceType)
                {
                    case LoginDeviceType.Generic:
                        result.Add(HandleGenAuthValue(connection, value));
                        break;
                    case LoginDeviceType.SmartCard:
                        result.Add(HandleSmartCardValue(connection, value));
                        break;
                    default:
                        if (device == DorroRio.Communication.Authentication.QUESTION_BASED_AUTHENTICATION_DEVICE_ID)
                        {
                            result.Add(HandleQBAAuthValue(connection, value));
                        }
                        else
                        {
                            result.Add(EncryptAuthValue(connection, value));
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike the other handlers, a null value is not checked here, so Split would throw on it.
        /// </summary>
        private static string HandleQBAAuthValue(Connection connection, string authValue)
        {
            const char delimChar = '\x10';
            string[] tokens = authValue.Split(delimChar);

            // Only "question 0x10 answer" values are changed, and only the answer is encrypted.
            if (tokens.Length != 2) { return authValue; }
            if (tokens[1].StartsWith(DorroRio.Communication.Authentication.EncryptionPrefix) || !ServerVersionSupportsEncryption(connection)) { return authValue; }

            return tokens[0] + delimChar + EncryptAuthValue(connection, tokens[1]);
        }

        public static String CanonicalizeSAMLToken(string samlTokenXML)
        {
            try
            {
                XmlDocument token = new XmlDocument();
                // A null resolver stops external entities and DTDs in the token from being loaded.
                token.XmlResolver = null;
                token.PreserveWhitespace = true;

                // PreserveWhiteSpace will strip a CR/LF into a CR entity leaving the token invalid.  Normalize to X.509 Eol spec of just LF
                samlTokenXML = samlTokenXML.Replace("\r\n", "\n");
                samlTokenXML = samlTokenXML.Replace("\r", "\n");
                token.LoadXml(samlTokenXML);

                //Load assertion xmlns:saml="urn:oasis:names:tc:SAML:2.0:assertion"
                var assertionNode = token.SelectSingleNode(AssertionXPathExpression);
                //Load SignedInfo xmlns="http://www.w3.org/2000/09/xmldsig#"
                var signedInfoNode = assertionNode.SelectSingleNode(SignedInfoXPathExpression);

                // load only the SignedInfo node into the xmldocument to canonicalize
                var tokenFragmentDoc = new XmlDocument();
                // SignedInfo is canonicalized on its own, so namespaces declared on its ancestors
                // stay out of it.
                tokenFragmentDoc.AppendChild(tokenFragmentDoc.ImportNode(signedInfoNode, true));

                //Generate Exclusive C14N and store for hashing.  Does not include namespaces of parent nodes.
                var CH1 = new System.Security.Cryptography.Xml.XmlDsigExcC14NTransform();
                CH1.LoadInput(tokenFragmentDoc);
                var CH1Stream = (System.IO.Stream)CH1.GetOutput();
                var CH1StreamReader = new System.IO.StreamReader(CH1Stream);
                string canonicalizedSignedInfo = CH1StreamReader.ReadToEnd();
                // Per https://www.w3.org/TR/xmlsec-algorithms/#ref-xml-exc-c14n - If not all namespaces are explicitly utilized, C14N10
                // will still produce a Strangeness as described in https://www.w3.org/TR/2008/REC-xml-c14n11-20080502/#ns-undeclaring
                // for backwards compatibility with DSig.  If that happens, source has to compare that xml node wiht InclusiveNamespaces node, then set those values for the PrefixList

                //save node to obtain canonicalized signedInfo to add in place later.  This will need input before reading the Output of the transform
                var CH3 = new System.Security.Cryptography.Xml.XmlDsigExcC14NTransform();
                XmlNode inclusiveNamespacesNode = signedInfoNode.SelectSingleNode(InclusiveNamespacesXPathExpression);
                string prefixList = inclusiveNamespacesNode?.Attributes["PrefixList"]?.Value;
                // An empty or missing PrefixList becomes null, so the transform runs without
                // inclusive prefixes.
                CH3.InclusiveNamespacesPrefixList = !string.IsNullOrEmpty(prefixList) ? prefixList : null;
                // The whole token is canonicalized here, and the SignedInfo text computed above is
                // then spliced into the result.
                CH3.LoadInput(token);
                var CH3Stream = (System.IO.Stream)CH3.GetOutput();
                var CH3StreamReader = new System.IO.StreamReader(CH3Stream);
                string resultXml = CH3StreamReader.ReadToEnd();

                //Bound assertion by the open and close tags, which should be at the first index.  Make sure the index is after the open tag
                int assertionStartIndex = resultXml.IndexOf("<" + assertionNode.Name);
                int assertionEndIndex = resultXml.IndexOf("</" + assertionNode.Name + ">");
                int readLength = assertionEndIndex - assertionStartIndex;

                string signedInfoEndTagOld = "</" + signedInfoNode.Name + ">";
                // Searches are limited to the span from the assertion's start tag to the first
                // assertion end tag, so a SignedInfo outside that span is not matched.
                int signedInfoStartIndex = resultXml.IndexOf("<" + signedInfoNode.Name, assertionStartIndex, readLength);
                int signedInfoEndIndex = resultXml.IndexOf(signedInfoEndTagOld, assertionStartIndex, readLength);

                // Replaces the whole SignedInfo element, from its start tag through its end tag,
                // with the separately canonicalized text.
                resultXml = resultXml.Substring(0, signedInfoStartIndex) + canonicalizedSignedInfo + resultXml.Substring(signedInfoEndIndex + signedInfoEndTagOld.Length);

                return resultXml;
            }
            catch
            {
                return String.Empty;
            }
        }

        private static bool ServerVersionSupportsEncryption(Connection connection)
        {
            try
            {
                Version serverVersion = new Version(connection.ServerInfo.Version);
                Version minVersion = new Version("8.6");

                // Servers older than 8.6 get plain values. For example, "8.5" is treated as
                // unsupported while "8.6" and "9.0" are supported.
                if (serverVersion < minVersion) { return false; }

                return true;
            }
            catch
            {
            }

            // An unparsable or missing version is treated as supporting encryption.
            return true;
        }
    }
}
