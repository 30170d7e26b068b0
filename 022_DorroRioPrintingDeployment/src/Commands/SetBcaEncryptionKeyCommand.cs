/*
 * PowerShell cmdlet Set-BcaEncryptionKey. For each pipeline record it copies its parameters into a
 * SetBcaEncryptionKeyModel and runs SetBcaEncryptionKey. A CmdletObserver relays the operation's
 * messages to the cmdlet while Execute runs. Importing the module registers a short alias.
 */
using System.Management.Automation;
using DorroRio.Printing.Deployment.Action;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;

namespace DorroRio.Printing.Deployment.Commands
{
    /// <summary>
    /// No parameter names a parameter set, so every parameter belongs to all sets, including the
    /// default one.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BcaEncryptionKey", RemotingCapability = RemotingCapability.OwnedByCommand, DefaultParameterSetName = "SetPermission")]
    public class SetBcaEncryptionKeyCommand : Cmdlet, IModuleAssemblyInitializer
    {
        public const string Cmdlet = "Set-BcaEncryptionKey";
        private const string CmdletAlias = "sbcaenckey";
        private const string CmdletVerb = "Set";
        private const string CmdletNoun = "BcaEncryptionKey";

        /// <summary>
        /// Every parameter is optional and accepts pipeline input. An unbound value stays null, or
        /// false for switches, which the operation treats as skipping that item.
        /// </summary>
        [Parameter(ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public string Encryption { get; set; }

        [Parameter(ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public byte[] DerivedKey { get; set; }

        [Parameter(ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public string GenericPassword { get; set; }

        [Parameter(ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public byte[] DerivedGenericPassword { get; set; }

        [Parameter(ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public byte[][] GenericPasswordProtectedEncryptionKeys { get; set; }

        /// <summary>
        /// Maps to the model's RemoveUserPermission, so supplying it removes users' permissions
        /// after the keys are written.
        /// </summary>
        [Parameter(ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public SwitchParameter SetPermission { get; set; }

        [Parameter(ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public byte[] LdapReportPasswordHash { get; set; }

        [Parameter(ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public byte[][] LdapReportPasswordProtectedEncryptionKeys { get; set; }

        [Parameter(ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public SwitchParameter PreUpgradeAug21 { get; set; }

        protected sealed override void ProcessRecord()
        {
            // SkipDueToEnvDisconnect is not set and stays false, so the connected branch of
            // Execute runs.
            IObservableOperation producer = new SetBcaEncryptionKey(new SetBcaEncryptionKeyModel
            {
                Encryption = Encryption,
                DerivedKey = DerivedKey,
                GenericPassword = GenericPassword,
                DerivedGenericPassword = DerivedGenericPassword,
                GenericPasswordProtectedEncryptionKeys = GenericPasswordProtectedEncryptionKeys,
                LdapReportPasswordHash = LdapReportPasswordHash,
                LdapReportPasswordProtectedEncryptionKeys = LdapReportPasswordProtectedEncryptionKeys,
                RemoveUserPermission = SetPermission
            });

            // Disposing the observer after Execute ends the relay of messages to this cmdlet.
            using (new CmdletObserver(this, producer))
            {
                producer.Execute();
            }
        }

        /// <summary>
        /// PowerShell calls this when the module assembly is imported, which registers the alias.
        /// </summary>
        public void OnImport()
        {
            PowerShellHelper.CreateAlias(CmdletAlias, Cmdlet);
        }
    }
}
