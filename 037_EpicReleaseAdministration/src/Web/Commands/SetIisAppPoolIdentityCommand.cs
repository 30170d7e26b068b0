/*
 * Provides a cmdlet that updates an IIS application pool's identity from an install path, a
 * built-in account type and optional credentials. It also registers a short alias when the module
 * is imported.
 */
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Microsoft.Web.Administration;
using System.Management.Automation;

namespace Epic.Release.Administration.Web.Commands
{
    [Cmdlet(VerbsCommon.Set, CmdletNoun, RemotingCapability = RemotingCapability.SupportedByCommand)]
    public class SetIisAppPoolIdentityCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletAlias = "siisapi";

        private const string CmdletNoun = "IisAppPoolIdentity";

        public const string Cmdlet = VerbsCommon.Set + "-" + CmdletNoun;

        [Parameter(Mandatory = false)]
        [Alias("Cred")]
        public PSCredential Credentials { get; set; }

        [Parameter(Mandatory = true)]
        [Alias("BuiltIn")]
        public ProcessModelIdentityType BuiltInAccount { get; set; }

        [Parameter(Mandatory = true)]
        [Alias("Path")]
        public string InstallPath { get; set; }

        /// <summary>
        /// Sealed so subclasses cannot replace this flow; each pipeline record builds a fresh
        /// updater and runs Update inside the observer's scope.
        /// </summary>
        protected sealed override void ProcessRecord()
        {
            var updater = new ApplicationPoolUpdater(InstallPath, BuiltInAccount, Credentials);

            using (new CmdletObserver(this, updater))
            {
                updater.Update();
            }
        }

        /// <summary>
        /// This method is public rather than an explicit interface member, so OnImport can also be
        /// called directly on the class.
        /// </summary>
        public void OnImport()
        {
            PowerShellHelper.CreateAlias(CmdletAlias, Cmdlet);
        }
    }
}
