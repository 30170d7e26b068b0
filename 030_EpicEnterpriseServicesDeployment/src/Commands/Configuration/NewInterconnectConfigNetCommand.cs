/*
 * Assembles a complete net configuration object from a set of deployment-info entries and writes
 * it to the pipeline without touching disk. The entries are of the type that
 * New-InterconnectConfigItemNetDeploymentInfo outputs. The result is of the type that
 * Set-InterconnectConfigNet takes as its Value.
 */
using System.Xml.XPath;
using System.Security.Permissions;
using System;
using System.Collections.Generic;
using System.Management.Automation;
using Epic.Release;
using Epic.Release.Versioning;
using Environment = System.Environment;
using Epic.Release.Automation;
using Epic.EnterpriseServices.ManagedDeployment;
using Epic.EnterpriseServices.ManagedDeployment.Configuration;
using Epic.Release.Diagnostics;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    [Cmdlet("New", CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(EpicNetConfiguration))]
    public class NewInterconnectConfigNetCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = "New";
        private const string CmdletNoun = "InterconnectConfigNet";
        private const string Alias = "ncnet";

        public static string CommandName
        {
            get
            {
                return CmdletVerb + "-" + CmdletNoun;
            }
        }

        /// <summary>
        /// Starting from an empty array means that leaving DeploymentInfo out gives a configuration
        /// with an empty list rather than a null one.
        /// </summary>
        public NewInterconnectConfigNetCommand()
        {
            DeploymentInfo = new EpicNetConfiguration.DeploymentInfo[0];
        }

        [PSDefaultValue(Value = false)]
        [ValidateNotNull]
        [Parameter]
        public EpicNetConfiguration.DeploymentInfo[] DeploymentInfo { get; set; }

        protected sealed override void ProcessRecord()
        {
            EpicNetConfiguration doc = new EpicNetConfiguration();
            // The list is a copy, so later changes to the bound array do not reach the
            // configuration.
            doc.DeploymentInfoList = new List<EpicNetConfiguration.DeploymentInfo>(this.DeploymentInfo);

            WriteObject(doc);
        }

        #region IModuleAssemblyInitializer Members

        public void OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }

        #endregion
    }
}
