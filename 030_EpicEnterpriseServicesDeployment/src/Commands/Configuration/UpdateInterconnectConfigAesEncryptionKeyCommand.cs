/*
 * Stores a new AES encryption key for an instance and website through SensitiveRegistryHelper. The
 * key is taken from the password part of a PSCredential, and the user name is not used. The write
 * is skipped when the password is empty or equals the key already stored for the trimmed instance
 * name. A failure during the write becomes a non-terminating error, with the stack trace sent to
 * debug output.
 */
using System;
using System.Management.Automation;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;
using Epic.Release.Automation;


namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    /// <summary>
    /// This cmdlet updates the AES encryption key in the instance specific location in the registry.
    /// </summary>
    [Cmdlet(CmdletVerb, CmdletNoun,
        RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(void))]
    public class UpdateInterconnectConfigAesEncryptionKeyCommand : InterconnectCmdletBase, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = VerbsData.Update;
        private const string CmdletNoun = "InterconnectConfigAesEncryptionKey";

        public static string CommandName => $"{CmdletVerb}-{CmdletNoun}";

        private const string Alias = "udicaes";

        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }

        [Parameter(Mandatory = true,
            ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string InstanceName { get; set; } = null!;

        [Parameter(Mandatory = true,
            ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string Website { get; set; } = null!;

        [Parameter(Mandatory = true,
            ValueFromPipelineByPropertyName = true)]
        [ValidateNotNull]
        public PSCredential Value { get; set; } = null!;

        protected sealed override void ProcessRecord()
        {
            // GetNetworkCredential returns the SecureString password as a plain string, which the
            // comparisons and the write below use.
            var aesEncryptionKeyNetworkCredential = this.Value.GetNetworkCredential();
            // An empty password means no key is configured, so the stored key is left as it is
            // rather than cleared.
            if (string.IsNullOrEmpty(aesEncryptionKeyNetworkCredential.Password))
            {
                WriteVerbose($"No instance specific AES encryption keys have been updated. " +
                    "The AES encryption key does not define a password in this configuration.");
                return;
            }

            // This applies the same trimming as the reader cmdlet, so a name with surrounding
            // spaces reads and writes the same entry.
            string currentInstanceName = this.InstanceName.Trim();

            var sensitiveRegistryHelper = new SensitiveRegistryHelper();
            // string.Equals compares ordinally and is case-sensitive. When the stored value is
            // null the result is false and the write goes ahead.
            if (aesEncryptionKeyNetworkCredential.Password.Equals(sensitiveRegistryHelper.LoadAesEncryptionKey(currentInstanceName)))
            {
                WriteVerbose($"No instance specific AES encryption key has been updated.");
                return;
            }

            try
            {
                sensitiveRegistryHelper.TrySetAesEncryptionKey(currentInstanceName, this.Website, aesEncryptionKeyNetworkCredential.Password);
                WriteVerbose($"Instance specific AES encryption key has been updated.");
            }
            catch (Exception e)
            {
                WriteError(PowerShellHelper.Translate(Knowledgebase.GetRegistrySettingsCmdletProcessingError(e, CommandName)));
                WriteDebug(e.StackTrace);
            }
        }        
    }
}
