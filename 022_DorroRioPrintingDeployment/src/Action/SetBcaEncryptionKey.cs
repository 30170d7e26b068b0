/*
 * Deployment operation that writes BCA key material through BcaEncryptionHelper: the encryption
 * key, the generic password and the LDAP report password, with their protected encryption keys.
 * Execute picks which writers run from the model's disconnect flag, and each writer returns early
 * when its inputs are empty. Exceptions inside a writer are caught and reported through OnError,
 * so the writers after it still run. The factory builds the operation from a model for the
 * operation framework, and Set-BcaEncryptionKey constructs it directly.
 */
using System;
using DorroRio.Printing.Deployment.Configuration;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;

namespace DorroRio.Printing.Deployment.Action
{
    public class SetBcaEncryptionKey : ObservableOperationBase
    {
        private readonly SetBcaEncryptionKeyModel _model;
        /// <summary>
        /// Required length in bytes of derived keys and password hashes. Input of any other length
        /// is skipped or reported as invalid.
        /// </summary>
        private const int KeySize = 48;

        public SetBcaEncryptionKey(SetBcaEncryptionKeyModel model)
        {
            _model = model;
        }

        public override void Execute()
        {
            // When the environment is disconnected, only a non-empty Encryption string is written.
            // A generic password is reported as an environment-disconnect error instead of being
            // written, and the LDAP report password is not touched.
            if (_model.SkipDueToEnvDisconnect)
            {
                if (!string.IsNullOrEmpty(_model.Encryption))
                {
                    SetEncryptionKey();
                }

                if (!string.IsNullOrEmpty(_model.GenericPassword))
                {
                    OnError(Knowledgebase.GetEnvironmentDisconnectError(new Exception("Skip setting generic password."), this));
                }
            }
            else
            {
                SetEncryptionKey();
                SetGenericKey();
                SetClientSpecificPassword(BcaEncryptionHelper.LdapReportPasswordRegistry, _model.LdapReportPasswordHash,
                    _model.LdapReportPasswordProtectedEncryptionKeys, _model.PreUpgradeAug21, "BCA LDAP Report Password");
            }

            // This runs on both branches, after every key write. It sits outside any try, so its
            // exceptions reach the caller.
            if (_model.RemoveUserPermission)
            {
                BcaEncryptionHelper.RemoveUsersPermission();
            }
        }

        /// <summary>
        /// A non-empty Encryption string takes precedence over DerivedKey. With neither, nothing is
        /// logged or written.
        /// </summary>
        private void SetEncryptionKey()
        {
            if (string.IsNullOrEmpty(_model.Encryption) && _model.DerivedKey == null)
            {
                return;
            }

            try
            {
                OnVerbose("Updating BCA Encryption Key");
                if (!string.IsNullOrEmpty(_model.Encryption))
                {
                    BcaEncryptionHelper.PutKey(_model.Encryption);
                }
                else
                {
                    // A DerivedKey of the wrong length, e.g. 32 bytes, returns without writing a
                    // key or reporting an error.
                    if (_model.DerivedKey.Length != KeySize)
                    {
                        return;
                    }

                    // Derived bytes go through GetEncryptionData before PutKey, while the
                    // Encryption string is passed unchanged.
                    BcaEncryptionHelper.PutKey(BcaEncryptionHelper.GetEncryptionData(_model.DerivedKey));
                }
                OnVerbose("Update BCA Encryption Key complete");
            }
            catch (Exception e)
            {
                OnError(Knowledgebase.GetUnexpectedBcaWebConfigurationDeploymentError(e, this));
            }
        }

        /// <summary>
        /// Uses the same precedence as SetEncryptionKey: GenericPassword wins over
        /// DerivedGenericPassword. Both paths pass the model's protected keys and the
        /// PreUpgradeAug21 flag to the generic password registry editor.
        /// </summary>
        private void SetGenericKey()
        {
            if (string.IsNullOrEmpty(_model.GenericPassword) && _model.DerivedGenericPassword == null)
            {
                return;
            }

            try
            {
                OnVerbose("Updating BCA Generic Password");

                if (!string.IsNullOrEmpty(_model.GenericPassword))
                {
                    BcaEncryptionHelper.GenericPasswordRegistry.UpdatePasswordAndProtectedEncryptionKeys(_model.GenericPassword, _model.GenericPasswordProtectedEncryptionKeys, _model.PreUpgradeAug21);
                }
                else
                {
                    // A wrong length is reported here. For example, 47 bytes produces an
                    // invalid-key error with the message "must be a byte array with size of 48".
                    if (_model.DerivedGenericPassword.Length != KeySize)
                    {
                        OnError(Knowledgebase.GetInvalidEncryptionKeyError(new ArgumentException($"The BCA Generic Password must be a byte array with size of {KeySize}"), this, "BCA Generic Password"));
                        return;
                    }

                    BcaEncryptionHelper.GenericPasswordRegistry.UpdatePasswordAndProtectedEncryptionKeys(_model.DerivedGenericPassword, _model.GenericPasswordProtectedEncryptionKeys, _model.PreUpgradeAug21);
                }
                OnVerbose("Update BCA Generic Password complete");
            }
            catch (Exception e)
            {
                OnError(Knowledgebase.GetUnexpectedBcaWebConfigurationDeploymentError(e, this));
            }
        }

        /// <summary>
        /// Writes one hashed credential through the given registry editor; credentialName is used
        /// only in log and error text. The method returns quietly when the model's LDAP report hash
        /// is null or empty. Otherwise passwordHash must be exactly KeySize bytes before the editor
        /// is called.
        /// </summary>
        private void SetClientSpecificPassword(BcaPasswordRegistryEditor passwordRegistryEditor, byte[] passwordHash, byte[][] protectedKeys, bool isPreUpgrade2021, string credentialName)
        {
            if (_model.LdapReportPasswordHash == null || _model.LdapReportPasswordHash.Length == 0)
            {
                return;
            }

            try
            {
                OnVerbose($"Updating {credentialName}");
                if (passwordHash.Length != KeySize)
                {
                    OnError(Knowledgebase.GetInvalidEncryptionKeyError(new ArgumentException($"The {credentialName} must be a byte array with size of {KeySize}"), this, credentialName));
                    return;
                }

                passwordRegistryEditor.UpdatePasswordAndProtectedEncryptionKeys(passwordHash, protectedKeys, isPreUpgrade2021);
                OnVerbose($"Update {credentialName} complete");
            }
            catch (Exception e)
            {
                OnError(Knowledgebase.GetUnexpectedBcaWebConfigurationDeploymentError(e, this));
            }
        }
    }

    public class SetBcaEncryptionKeyFactory : ObservableOperationFactoryBase<SetBcaEncryptionKeyModel>
    {
        protected override IObservableOperation Create(SetBcaEncryptionKeyModel configuration)
        {
            return new SetBcaEncryptionKey(configuration);
        }
    }

    /// <summary>
    /// Settable inputs whose defaults are null and false. Leaving a string or hash null skips that
    /// credential.
    /// </summary>
    public class SetBcaEncryptionKeyModel
    {
        public string Encryption { get; set; }
        public byte[] DerivedKey { get; set; }
        public string GenericPassword { get; set; }
        public byte[] DerivedGenericPassword { get; set; }
        public byte[][] GenericPasswordProtectedEncryptionKeys { get; set; }
        public byte[] LdapReportPasswordHash { get; set; }
        public byte[][] LdapReportPasswordProtectedEncryptionKeys { get; set; }
        public bool RemoveUserPermission { get; set; }
        public bool SkipDueToEnvDisconnect { get; set; }
        public bool PreUpgradeAug21 { get; set; }
    }
}
