/*
 * Provides a cmdlet that asks IIS whether proxying is enabled and writes the answer as a
 * PowerShell object.
 */
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using System.Management.Automation;

namespace Epic.Release.Administration.Web.Commands
{
    [Cmdlet(VerbsDiagnostic.Test, "ECSMIisProxyEnabled", RemotingCapability = RemotingCapability.SupportedByCommand)]
    [OutputType(typeof(PSObject))]
    public class TestECSMIisProxyEnabled : Cmdlet
    {
        private const string CmdletVerb = VerbsDiagnostic.Test;

        /// <summary>
        /// Built once per cmdlet instance and given a factory delegate that creates a new
        /// ServerManagerAdapter.
        /// </summary>
        private readonly IIisOperations _iisOperations = new IisOperations(() => new ServerManagerAdapter());

        protected override void BeginProcessing()
        {
            using (new CmdletObserver(this, _iisOperations))
            {
                var isEnabled = _iisOperations.IsProxyEnabled();
                var resultObject = GeneratePdiResponse(isEnabled);

                WriteObject(resultObject);
            }
        }

        private static PSObject GeneratePdiResponse(bool isEnabled)
        {
            PSObject result = new PSObject();
            // The answer is exposed under the property name IsInstalled, so callers must read
            // IsInstalled, not a property named after the proxy check.
            result.Properties.Add(new PSNoteProperty("IsInstalled", isEnabled));

            return result;
        }
    }
}
