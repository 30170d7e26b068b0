/*
 * Builds one deployment-info entry for the net configuration from its parameters and writes it to
 * the pipeline without saving anything. Name, DisplayName and the environment list are always
 * copied, while the two flags are copied only when supplied. The entry's maps are rebuilt from its
 * environments just before output. New-InterconnectConfigNet accepts an array of this type as its
 * DeploymentInfo parameter.
 */
using System.Management.Automation;
using Epic.Release.Automation;
using System;
using Environment = System.Environment;
using System.Collections.Generic;
using Epic.EnterpriseServices.ManagedDeployment;
using System.Security.Permissions;
using Epic.EnterpriseServices.ManagedDeployment.Configuration;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    [Cmdlet("New", CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(EpicNetConfiguration.DeploymentInfo))]
    public class NewInterconnectConfigItemNetDeploymentInfoCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = "New";
        private const string CmdletNoun = "InterconnectConfigItemNetDeploymentInfo";
        private const string Alias = "nicdi";

        public static string CommandName
        {
            get
            {
                return CmdletVerb + "-" + CmdletNoun;
            }
        }

        /// <summary>
        /// Unbound parameters keep these values: empty strings and an empty environment array, so
        /// ProcessRecord never copies from null. PSDefaultValue only feeds help text and does not
        /// set them.
        /// </summary>
        public NewInterconnectConfigItemNetDeploymentInfoCommand()
        {
            Name = "";
            DisplayName = "";
            Environment = new EpicNetConfiguration.Environment[0];
        }

        [Parameter]
        [PSDefaultValue(Value = null)]
        public string Name { get; set; }

        [Parameter]
        [PSDefaultValue(Value = null)]
        public string DisplayName { get; set; }

        /// <summary>
        /// Nullable so that leaving the parameter out can be told apart from passing false; when it
        /// is unbound, the entry's own initial value stays.
        /// </summary>
        [Parameter]
        [PSDefaultValue(Value = true)]
        public Nullable<bool> Enabled { get; set; }

        [Parameter]
        [PSDefaultValue(Value = true)]
        public Nullable<bool> ConnectionPooling { get; set; }

        [Parameter]
        [PSDefaultValue(Value = null)]
        [ValidateNotNull]
        public EpicNetConfiguration.Environment[] Environment { get; set; }

        protected sealed override void ProcessRecord()
        {
            EpicNetConfiguration.DeploymentInfo deploymentInfo = new EpicNetConfiguration.DeploymentInfo();

            deploymentInfo.Name = Name;
            deploymentInfo.DisplayName = DisplayName;

            if (Enabled.HasValue)
            {
                deploymentInfo.Enabled = this.Enabled.Value;
            }
            if (ConnectionPooling.HasValue)
            {
                deploymentInfo.ConnectionPooling = this.ConnectionPooling.Value;
            }

            // The copy keeps the entry independent of the bound array; with no Environment given
            // it becomes an empty list.
            deploymentInfo.Environments = new List<EpicNetConfiguration.Environment>(Environment);
            // Called after Environments is assigned, so the maps are built from this list.
            deploymentInfo.UpdateMapsFromFunctionalTypes();
            WriteObject(deploymentInfo);
        }

        #region IModuleAssemblyInitializer Members

        public void OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }

        #endregion
    }
}
