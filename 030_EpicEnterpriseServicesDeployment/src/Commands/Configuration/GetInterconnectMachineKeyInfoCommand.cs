/*
 * Looks up the effective machine key settings that IIS applies to a site path and writes them to
 * the pipeline as a preserialized property bag. IisPathOperations first turns the instance name
 * into a path string, which is then passed with the site name to EffectiveIisSettingsLookup. The
 * work runs in BeginProcessing, so it happens once per invocation even when input is piped. Any
 * exception from either step becomes a terminating error.
 */
using System.Management.Automation;
using Epic.Release.Automation;
using Epic.Release.Administration.Web;
using Epic.Release.Diagnostics;
using Epic.Release.Remoting;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    /// <summary>
    /// Grabs the Machine Key information from the ASP.Net settings in the IIS website configuration for an Interconnect website.
    /// </summary>
    [Cmdlet(
        CmdletVerb,
        CmdletNoun,
        RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(MachineKeysInfo))]
    public class GetInterconnectMachineKeyInfoCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = VerbsCommon.Get;
        private const string CmdletNoun = "InterconnectMachineKeyInfo";

        public static string CommandName => $"{CmdletVerb}-{CmdletNoun}";

        private const string Alias = "gicmki";

        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string WebsiteName { get; set; }

        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string InstanceName { get; set; }

        protected sealed override void BeginProcessing()
        {
            var effectiveIisSettingsLookup = new EffectiveIisSettingsLookup();
            var iisPathOperations = new IisPathOperations();

            try
            {
                string fullQualityCheckPath;
                // The observer is disposed as soon as the path is built, so it covers only the
                // path validation and not the settings lookup.
                using (new CmdletObserver(this, iisPathOperations))
                {
                    fullQualityCheckPath = iisPathOperations.EnsureValidPathString(InstanceName);
                }

                var machineKeysInfo =
                    effectiveIisSettingsLookup.GetMachineKeys(
                        WebsiteName,
                        fullQualityCheckPath);

                WriteObject(RehydrationHelper.PreserializeObject(machineKeysInfo, MaxSerializationDepth.ObjectPropertyBag));
            }
            catch (System.Exception ex)
            {
                // ThrowTerminatingError stops the whole pipeline, not just this record.
                ThrowTerminatingError(PowerShellHelper.Translate(Knowledgebase.GetFailedToGetMachineKeysError(ex)));
            }
        }
        
        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }
    }
}
