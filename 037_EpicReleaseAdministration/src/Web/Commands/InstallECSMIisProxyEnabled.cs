using Epic.Release.Diagnostics;
using System.Management.Automation;

namespace Epic.Release.Administration.Web.Commands
{
    /// <summary>
    /// A Cmdlet that sets the IIS application request routing proxy to be enabled.
    /// </summary>
    [Cmdlet(VerbsLifecycle.Install, InstallECSMIisProxyEnabled.CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(PSObject))]
    public class InstallECSMIisProxyEnabled : Cmdlet
    {
        /// <summary>
        /// The noun of the command.
        /// </summary>
        public const string CmdletNoun = "ECSMIisProxyEnabled";

        /// <summary>
        /// The verb of the command.
        /// </summary>
        private const string CmdletVerb = VerbsLifecycle.Install;

        /// <summary>
        /// The IIS operations instance.
        /// </summary>
        private readonly IIisOperations _iisOperations = new IisOperations(() => new ServerManagerAdapter());

        /// <summary>
        /// Performs initialization of command execution.
        /// </summary>
        protected override void BeginProcessing()
        {
            // The observer wraps both the proxy change and the result output.
            using (new CmdletObserver(this, _iisOperations))
            {

                _iisOperations.EnableProxy();

                // The result always reports RebootRequired as false. It is written only if
                // EnableProxy returns without throwing.
                PSObject result = GenerateNoRebootResponse();
                WriteObject(result);
            }
        }

        /// <summary>
        /// Helper method to generate PSObejct that represents a "no reboot" result.
        /// </summary>
        /// <returns>PSObject that represents a "no reboot" result.</returns>
        private static PSObject GenerateNoRebootResponse()
        {
            // A bare PSObject with one note property, so callers read RebootRequired by name.
            var result = new PSObject();
            result.Properties.Add(new PSNoteProperty("RebootRequired", false));

            return result;
        }


    }
}
