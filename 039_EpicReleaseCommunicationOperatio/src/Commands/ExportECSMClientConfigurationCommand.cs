/*
 * Defines the Export-ECSMClientConfiguration cmdlet, which copies its bound parameters into a
 * CreateClientConfigurationModel and runs a CreateClientConfiguration operation for each pipeline
 * record. The model always gets a null ClientId and UseClientTimezone false. The operation runs
 * inside a CmdletObserver bound to this cmdlet, and the observer is disposed once Execute returns
 * or throws. When PowerShell imports the module assembly, OnImport registers a short alias for the
 * cmdlet.
 */
using System.Management.Automation;
using Epic.Release.Automation;
using Epic.Release.Communication.OperationalDatabase.Configuration;
using Epic.Release.Diagnostics;

namespace Epic.Release.Communication.OperationalDatabase.Commands
{
    [Cmdlet(VerbsData.Export, CmdletNoun, RemotingCapability = RemotingCapability.OwnedByCommand)]
    public class ExportECSMClientConfigurationCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletAlias = "epenvcon";
        private const string CmdletNoun = "ECSMClientConfiguration";
        /// <summary>
        /// With VerbsData.Export equal to "Export", this resolves to
        /// "Export-ECSMClientConfiguration", the name the alias points at.
        /// </summary>
        public const string Cmdlet = VerbsData.Export + "-" + CmdletNoun;

        [OdbEnvironmentTransformation(IsArray = true)]
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [Alias("Configuration")]
        public OdbEnvironment[] EnvironmentConfiguration { get; set; }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        [Alias("RemoveExisting")]
        public SwitchParameter Overwrite { get; set; }

        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [Alias("EnvConfigFilePath")]
        public string[] Path { get; set; }

        [Parameter(ValueFromPipelineByPropertyName = true)]
        [Alias("DefaultEnvironmentId")]
        public string DefaultEnvId { get; set; }

        /// <summary>
        /// PowerShell calls this through IModuleAssemblyInitializer when the module is imported, so
        /// the alias exists before any script uses it.
        /// </summary>
        public void OnImport()
        {
            PowerShellHelper.CreateAlias(CmdletAlias, Cmdlet);
        }

        /// <summary>
        /// Runs once per input record, because every parameter can bind by property name from the
        /// pipeline.
        /// </summary>
        protected sealed override void ProcessRecord()
        {
            IObservableOperation configurationProvider = new CreateClientConfiguration(
                new CreateClientConfigurationModel
                {
                    EnvironmentConfiguration = this.EnvironmentConfiguration,
                    Overwrite = this.Overwrite,
                    Paths = this.Path,
                    DefaultEnvId = this.DefaultEnvId,
                    ClientId = null,
                    UseClientTimezone = false
                });
            // The observer is created before Execute and disposed right after it, even when
            // Execute throws.
            using (new CmdletObserver(this, configurationProvider))
            {
                configurationProvider.Execute();
            }
        }
    }
}
