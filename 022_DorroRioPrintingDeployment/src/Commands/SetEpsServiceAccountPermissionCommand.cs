using System.Management.Automation;

using Epic.Release.Administration.Service;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;

namespace DorroRio.Printing.Deployment.Commands
{
    /// <summary>
    /// Cmdlet for Setting Epic Printing Service Account's Login As service right.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "EcsmEpsServiceAccountPermission", RemotingCapability = RemotingCapability.OwnedByCommand)]
    public class SetEpsServiceAccountPermissionCommand : Cmdlet
    {
        // Cmdlet and Alias
        private const string CmdletVerb = VerbsCommon.Set;
        private const string CmdletNoun = "EcsmEpsServiceAccountPermission";

        /// <summary>
        /// Cmdlet name
        /// </summary>
        public const string Cmdlet = CmdletVerb + "-" + CmdletNoun;

        /// <summary>
        /// Name of EPS service account to set permission
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string EpsServiceAccountName { get; set; }  
           
        /// <summary>
        /// Runs once per record. PowerShell rejects a null or empty account name before this method
        /// is called.
        /// </summary>
        protected override void ProcessRecord()
        {
            ServiceAccountHelper helper = new ServiceAccountHelper();

            // The helper is observed only while the grant runs. An exception from the grant
            // escapes as a terminating error.
            using (new CmdletObserver(this, helper))
            {
                helper.GrantUserLogOnAsServiceRight(EpsServiceAccountName, false);
            }
        }
    }
}
