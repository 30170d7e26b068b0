/*
 * Reads and writes per-instance ODBC user credentials, the maximum environment id and an AES key
 * as registry values under the instance key. Users and passwords are stored encrypted: environment
 * 1 uses the EMP values and encryptor, and higher environments use numbered override values and
 * the protected-user encryptor. Override passwords carry a one-character prefix that records
 * whether the entry is an explicit override. Every write also applies an ACL that grants read
 * access to the instance's Windows service account and to its IIS application pool identity.
 */
using System;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.EnterpriseServices.ManagedDeployment;
using Microsoft.Win32;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using Epic.Release.Administration.Web;
using Epic.Release.Security;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class SensitiveRegistryHelper
    {
        #region Encrypted Fields

        /// <summary>
        /// Reads the primary (environment 1) user from the EMP values; it returns null when the
        /// values are missing or the registry cannot be read.
        /// </summary>
        public OdbcUser LoadOdbcUserOrDefault(string instanceName)
        {
            if (string.IsNullOrEmpty(instanceName))
                throw new ArgumentNullException(nameof(instanceName));

            const string keyUserType = "EMPUserType";
            const string keyUsername = "EMPUserName";
            const string keyPassword = "EMPPassword";
            var decryptor = Constants.Registry.EmpEncryptor;

            return LoadOdbcUserOrDefault(instanceName, keyUserType, keyUsername, keyPassword, decryptor);
        }

        public OdbcUser LoadOdbcUserOrDefault(string instanceName, int environmentId)
        {
            if (string.IsNullOrEmpty(instanceName))
                throw new ArgumentNullException(nameof(instanceName));

            if (environmentId <= 1)
                throw new ArgumentOutOfRangeException(nameof(environmentId));

            var keyUserType = $"epic.net_EnvironmentOverride{environmentId}_UserType";
            var keyUsername = $"epic.net_EnvironmentOverride{environmentId}_Username";
            var keyPassword = $"epic.net_EnvironmentOverride{environmentId}_Password";
            var decryptor = Constants.Registry.ProtectedUserEncryptor;

            var odbcUser = LoadOdbcUserOrDefault(instanceName, keyUserType, keyUsername, keyPassword, decryptor);

            // Also covers the case where no user was found at all, as well as a Trusted user whose
            // password was blank.
            if (string.IsNullOrEmpty(odbcUser?.Password))
                return null;

            const string specialCharToSeparateExplicitOverride = "\u0001";
            var isExplicitOverride = odbcUser.Password.StartsWith(specialCharToSeparateExplicitOverride);
            if (!isExplicitOverride)
                return null;

            // Remove the special character from the front of the value
            odbcUser.Password = odbcUser.Password.Substring(1);

            return odbcUser;
        }

        #region Shared Private OdbcUser Helpers

        /// <summary>
        /// Shared reader for both value layouts, with the value names and the decryptor supplied by
        /// the caller.
        /// </summary>
        private OdbcUser LoadOdbcUserOrDefault(string instanceName, string userTypeKey, string userKey, string passKey, IEncryptor<string, byte[]> decryptor)
        {
            string userTypeRaw;
            byte[] userBytes;
            byte[] passBytes;
            // Any exception while locating the key or reading values gives null rather than
            // propagating; a value of the wrong type becomes null through the "as" casts.
            try
            {
                var registryKeyLocator = RegistryHelper.GetInstanceRegistryKeyLocator(instanceName);

                userTypeRaw = RegistryHelper.GetValue(registryKeyLocator, userTypeKey) as string;
                userBytes = RegistryHelper.GetValue(registryKeyLocator, userKey) as byte[];
                passBytes = RegistryHelper.GetValue(registryKeyLocator, passKey) as byte[];
            }
            catch
            {
                return null;
            }

            // Parsing ignores case; if it fails, Enum.TryParse leaves the enum's default value in
            // userType.
            var userType = EmpUserType.Unknown;
            if (!string.IsNullOrWhiteSpace(userTypeRaw))
                Enum.TryParse(userTypeRaw, ignoreCase: true, result: out userType);

            // A Trusted user needs no stored username, and its password is decrypted when present,
            // otherwise it is empty.
            if (userType == EmpUserType.Trusted)
            {
                var decodedPass = string.Empty;
                if (passBytes != null)
                    decodedPass = decryptor.Decrypt(passBytes);
                return new OdbcUser(EmpUserType.Trusted, string.Empty, decodedPass);
            }

            // Other user types need both values. If either value is missing the result is null,
            // but a value that decrypts to null throws with the value name and instance.
            if (userBytes != null && passBytes != null)
            {
                var decodedUser = decryptor.Decrypt(userBytes);
                if (decodedUser == null)
                    throw new Exception("Unable to decrypt value of " + userKey + " for instance " + instanceName + ".");

                var decodedPass = decryptor.Decrypt(passBytes);
                if (decodedPass == null)
                    throw new Exception("Unable to decrypt value of " + passKey + " for instance " + instanceName + ".");

                return new OdbcUser(userType, decodedUser, decodedPass);
            }

            return null;
        }

        #endregion

        #endregion

        #region Normal Private OdbcUser Helpers

        /// <summary>
        /// Reads the value SetMaxEnvironmentId stores as text; e.g. "4" gives 4, while a missing or
        /// non-integer value or a read failure gives null.
        /// </summary>
        public int? LoadMaxEnvIdOrDefault(string instanceName)
        {
            if (string.IsNullOrEmpty(instanceName))
                throw new ArgumentNullException(nameof(instanceName));

            const string keyMaxEnvId = "epic.net_MaximumEnvironmentId";

            try
            {
                var registryKeyLocator = RegistryHelper.GetInstanceRegistryKeyLocator(instanceName);

                var value = RegistryHelper.GetValue(registryKeyLocator, keyMaxEnvId);

                if (!int.TryParse(value?.ToString(), out var envId))
                    return null;

                return envId;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null when the key value is missing or the registry read fails, but throws when a
        /// stored value cannot be decrypted.
        /// </summary>
        public string LoadAesEncryptionKey(string instanceName)
        {
            if (string.IsNullOrEmpty(instanceName))
                throw new ArgumentNullException(nameof(instanceName));

            const string keyAesKey = "AESEncryptionPassword";
            var decryptor = Constants.Registry.ProtectedUserEncryptor;

            byte[] encodedKey;
            try
            {
                var registryKeyLocator = RegistryHelper.GetInstanceRegistryKeyLocator(instanceName);

                encodedKey = RegistryHelper.GetValue(registryKeyLocator, keyAesKey) as byte[];
            }
            catch
            {
                return null;
            }

            if (encodedKey != null)
            {
                var decodedKey = decryptor.Decrypt(encodedKey);
                if (decodedKey == null)
                    throw new Exception("Unable to decrypt value of " + keyAesKey + " for instance " + instanceName + ".");
                return decodedKey;
            }

            return null;
        }

        #endregion

        /// <summary>
        /// The ACL is computed before the key is opened. If the instance key is absent, nothing is
        /// written; otherwise the encrypted key is stored and the ACL is applied to the instance
        /// key.
        /// </summary>
        internal void TrySetAesEncryptionKey(string instanceName, string website, string aesEncryptionKey)
        {
            var security = GetRegSecurity(instanceName, website);

            var registryKeyLocator = RegistryHelper.GetInstanceRegistryKeyLocator(instanceName);

            using (var instanceRegKey = RegistryHelper.GetKey(registryKeyLocator, true))
            {
                if (instanceRegKey == null)
                    return;

                var encryptor = Constants.Registry.ProtectedUserEncryptor;

                instanceRegKey.SetValue("AESEncryptionPassword", encryptor.Encrypt(aesEncryptionKey));
                instanceRegKey.SetAccessControl(security);
            }
        }

        #region Set ODBC User

        /// <summary>
        /// The primary user is always environment 1, so the override flag does not apply.
        /// </summary>
        internal void SetOdbcUser(string instanceName, string website, EmpUserType userType, string userName, string password)
        {
            SetOdbcUser(instanceName, website, environmentId: 1, userType: userType, userName: userName, password: password, isOverride: false);
        }

        /// <summary>
        /// Picks the writer by environment: 1 writes the EMP values, and any other id writes
        /// numbered values whose password prefix marks an explicit override or not.
        /// </summary>
        internal void SetOdbcUser(string instanceName, string website, int environmentId, EmpUserType userType, string userName, string password, bool isOverride)
        {
            Action<RegistryKey, int, EmpUserType, string, string> setOdbcUser;
            if (environmentId == 1)
            {
                setOdbcUser = SetPrimaryOdbcUser;
            }
            else
            {
                if (isOverride)
                    setOdbcUser = SetSecondaryOdbcUserOverride;
                else
                    setOdbcUser = SetSecondaryOdbcUserToDefault;
            }

            SetOdbcUser(instanceName, website, environmentId, userType, userName, password, setOdbcUser);
        }

        /// <summary>
        /// Only the instance key itself is needed, so the setting's value name "NotUsed" is just
        /// carried along; the ACL is applied after the writer has stored its values.
        /// </summary>
        private void SetOdbcUser(string instanceName, string website, int environmentId, EmpUserType userType, string userName, string password, Action<RegistryKey, int, EmpUserType, string, string> setOdbcUser)
        {
            var security = GetRegSecurity(instanceName, website);

            var registryKeyLocator = RegistryHelper.GetInstanceRegistryKeyLocator(instanceName);

            var setting = new RegistrySetting(registryKeyLocator, "NotUsed");
            using (var instanceRegKey = RegistryHelper.GetRegistryKey(setting))
            {
                setOdbcUser(instanceRegKey, environmentId, userType, userName, password);
                instanceRegKey.SetAccessControl(security);
            }
        }

        #region Set Odbc User Helpers

        /// <summary>
        /// For Trusted users, the username and password are blanked before encryption, so the
        /// stored values are encrypted empty strings and the reader ignores the username.
        /// </summary>
        private void SetPrimaryOdbcUser(RegistryKey instanceKey, int environmentId, EmpUserType userType, string username, string password)
        {
            var typeStr = userType.ToString();

            instanceKey.SetValue("EMPUserType", typeStr);
            if (userType == EmpUserType.Trusted)
            {
                username = string.Empty;
                password = string.Empty;
            }
            instanceKey.SetValue("EMPUserName", Constants.Registry.EmpEncryptor.Encrypt(username));
            instanceKey.SetValue("EMPPassword", Constants.Registry.EmpEncryptor.Encrypt(password));
        }

        private void SetSecondaryOdbcUserToDefault(RegistryKey instanceKey, int environmentId, EmpUserType userType, string username, string password)
        {
            const bool isOverride = false;
            SetSecondaryOdbcUser(instanceKey, environmentId, userType, username, password, isOverride);
        }

        private void SetSecondaryOdbcUserOverride(RegistryKey instanceKey, int environmentId, EmpUserType userType, string username, string password)
        {
            const bool isOverride = true;
            SetSecondaryOdbcUser(instanceKey, environmentId, userType, username, password, isOverride);
        }

        /// <summary>
        /// Uses the same value names and protected-user encryptor as the environment-specific
        /// LoadOdbcUserOrDefault, so the prefix written here decides whether that reader returns
        /// the user.
        /// </summary>
        private void SetSecondaryOdbcUser(RegistryKey instanceKey, int environmentId, EmpUserType userType, string username, string password, bool isOverride)
        {
            var passwordPrefix = isOverride ? '\u0001' : '\0';

            var userTypeKey = $"epic.net_EnvironmentOverride{environmentId}_UserType";
            var usernameKey = $"epic.net_EnvironmentOverride{environmentId}_Username";
            var passwordKey = $"epic.net_EnvironmentOverride{environmentId}_Password";

            // The prefix is still added after blanking, so a Trusted entry's stored password is
            // the single prefix character.
            if (userType == EmpUserType.Trusted)
            {
                password = string.Empty;
                username = string.Empty;
            }

            instanceKey.SetValue(userTypeKey, userType.ToString());
            instanceKey.SetValue(usernameKey, Constants.Registry.ProtectedUserEncryptor.Encrypt(username));
            instanceKey.SetValue(
                passwordKey,
                Constants.Registry.ProtectedUserEncryptor.Encrypt(
                    $"{passwordPrefix}{password}"
                )
            );

        }
        #endregion

        #endregion

        #region Set Max Env Id

        /// <summary>
        /// Stored as a string, and LoadMaxEnvIdOrDefault parses it back with int.TryParse.
        /// </summary>
        internal void SetMaxEnvironmentId(string instanceName, string website, int maxEnvId)
        {
            var security = GetRegSecurity(instanceName, website);

            var registryKeyLocator = RegistryHelper.GetInstanceRegistryKeyLocator(instanceName);

            var setting = new RegistrySetting(registryKeyLocator, "NotUsed");
            using (var instanceRegKey = RegistryHelper.GetRegistryKey(setting))
            {
                instanceRegKey.SetValue("epic.net_MaximumEnvironmentId", maxEnvId.ToString());
                instanceRegKey.SetAccessControl(security);
            }
        }

        #endregion

        /// <summary>
        /// Grants ExecuteKey (read) to the service account, converted by ConvertIdentityToSAM, and
        /// to the app pool user of website/"/"+instanceName, or IIS_IUSRS when none is found.
        /// </summary>
        private RegistrySecurity GetRegSecurity(string instanceName, string website)
        {
            string serviceUser = WindowsServiceHelper.GetIdentity(instanceName, RegistryView.Default);
            serviceUser = ConvertIdentityToSAM(serviceUser);
            string webUser = IisFunctions.FindAppPoolUser(website, "/" + instanceName);
            webUser = TranslateWebAccount(webUser);

            var security = new RegistrySecurity();
            try
            {
                // An account name that cannot be resolved throws, and the catch below swallows it;
                // if the first rule throws, the second is never added, so the ACL can hold one
                // rule or none.
                security.AddAccessRule(new RegistryAccessRule(new NTAccount(serviceUser).Value, RegistryRights.ExecuteKey, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
                security.AddAccessRule(new RegistryAccessRule(new NTAccount(webUser).Value, RegistryRights.ExecuteKey, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
            }
            catch
            {
                //This most likely means the NTAccount could not be found
            }

            return security;
        }

        /// <summary>
        /// Maps an empty name or "localsystem" to "SYSTEM", and replaces a leading "." with the
        /// machine name, e.g. ".\svc" on host HOST becomes "HOST\svc".
        /// </summary>
        internal static string TranslateServiceAccount(string serviceUser)
        {
            if (string.IsNullOrEmpty(serviceUser) || string.Equals(serviceUser, "localsystem", StringComparison.OrdinalIgnoreCase))
            {
                return "SYSTEM";
            }

            return serviceUser.StartsWith(".") ? Environment.MachineName + serviceUser.Substring(1) : serviceUser;
        }

        /// <summary>
        /// An empty app pool user falls back to the IIS_IUSRS group.
        /// </summary>
        internal static string TranslateWebAccount(string webUser)
        {
            if (string.IsNullOrEmpty(webUser))
            {
                return "IIS_IUSRS";
            }

            return webUser;
        }

        /// <summary>
        /// Splits the identity into domain and account, replaces a domain-local domain with
        /// LocalNetBios, and rejoins the parts with DomainAndSamToDL.
        /// </summary>
        private static string ConvertIdentityToSAM(string serviceUser)
        {
            var domain = Release.Security.AccountNameHelper.ToDomainAndSam(serviceUser, out string account);
            if (Release.Security.AccountNameHelper.IsDomainLocal(domain))
                domain = Release.Security.AccountNameHelper.LocalNetBios;

            return Release.Security.AccountNameHelper.DomainAndSamToDL(domain, account);
        }
    }
}
