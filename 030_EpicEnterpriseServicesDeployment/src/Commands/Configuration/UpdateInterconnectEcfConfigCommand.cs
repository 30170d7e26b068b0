/*
 * Rewrites an instance's ECF configuration file through EcfConfigFileUpdater. The workstation is
 * identified either by the computer name or by an explicit WorkstationId. The updater is built
 * from the instance name and version and runs inside a CmdletObserver scope. If both identifiers
 * are missing, or the update throws, the cmdlet writes a non-terminating error and ends the
 * record.
 */
using System;
using System.Management.Automation;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    [Cmdlet(
        CmdletVerb,
        CmdletNoun,
        RemotingCapability = RemotingCapability.PowerShell)]
    public class UpdateInterconnectEcfConfigCommand : Cmdlet
    {
        private const string CmdletVerb = VerbsData.Update;
        private const string CmdletNoun = "InterconnectEcfConfig";

        public static string CommandName => $"{CmdletVerb}-{CmdletNoun}";
        
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string InstanceName { get; set; } = null!;

        [Parameter(Mandatory = true)]
        [ValidateNotNull]
        public Version InstanceVersion { get; set; } = null!;

        [Parameter]
        public SwitchParameter UseComputerName { get; set; }

        [Parameter]
        public string? WorkstationId { get; set; }

        protected override void ProcessRecord()
        {
            // The caller may pass both. This check rejects only the case where the switch is off
            // and WorkstationId is null, empty or whitespace, such as -WorkstationId " " with no
            // switch.
            if (!UseComputerName && string.IsNullOrWhiteSpace(WorkstationId))
            {
                WriteError(new ErrorRecord(
                        new ArgumentException(
                            "Either UseComputerName or WorkstationId must be passed as parameters for this cmdlet."),
                        "ArguementException",
                        ErrorCategory.InvalidArgument,
                        this));

                return;
            }

            EcfConfigFileUpdater ecfConfigFileUpdater = new EcfConfigFileUpdater(InstanceName, InstanceVersion);

            using (new CmdletObserver(this, ecfConfigFileUpdater))
            {
                try
                {
                    // Both values are passed on as given, so the updater decides what happens when
                    // the switch and a WorkstationId are supplied together.
                    ecfConfigFileUpdater.Update(UseComputerName, WorkstationId);
                }
                catch (Exception e)
                {
                    WriteError(PowerShellHelper.Translate(Knowledgebase.UpdateEcfConfigFileError(e)));
                    WriteDebug(e.ToString());
                }
            }
        }
    }
}
