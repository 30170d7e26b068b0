/*
 * Reads an instance's stored AES encryption key string through SensitiveRegistryHelper and writes
 * it to the pipeline after preserializing it at string depth. ProcessRecord runs once for each
 * piped input and trims the name before the lookup. Nothing is written when the stored value is
 * null or empty. The short alias is registered when PowerShell imports the module assembly and
 * calls OnImport.
 */
using System.Management.Automation;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;
using Epic.Release.Automation;
using Epic.Release.Remoting;


namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    /// <summary>
    /// This cmdlet gets the AES encryption key at the instance specific location in the registry.
    /// </summary>
    [Cmdlet(
        CmdletVerb,
        CmdletNoun,
        RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(byte[]))]
    public class GetInterconnectConfigAesEncryptionKeyCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = VerbsCommon.Get;
        private const string CmdletNoun = "InterconnectConfigAesEncryptionKey";

        public static string CommandName => $"{CmdletVerb}-{CmdletNoun}";

        private const string Alias = "gicaes";

        [Parameter(Position = 0, Mandatory = true,
            ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string InstanceName { get; set; } = null!;

        protected sealed override void ProcessRecord()
        {
            // Because of this trim, " Prod " and "Prod" read the same entry.
            // ValidateNotNullOrEmpty has already rejected null, so Trim cannot fail here.
            InstanceName = InstanceName.Trim();

            var sensitiveRegistryHelper = new SensitiveRegistryHelper();
            var multiAesEncryptionKeysInfo = sensitiveRegistryHelper.LoadAesEncryptionKey(InstanceName);
            if (!string.IsNullOrEmpty(multiAesEncryptionKeysInfo))
            {
                WriteObject(RehydrationHelper.PreserializeObject(multiAesEncryptionKeysInfo, MaxSerializationDepth.String));
            }
        }

        public void OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }

    }
}
