/*
 * Implements the Get-InterconnectConfigEmpUser cmdlet, which reports the EMP ODBC user stored in
 * the registry for an Interconnect instance, along with its per-environment overrides.
 * ProcessRecord first checks that the instance exists and that its root folder is present, and
 * stops the pipeline with a terminating error if either check fails. It then loads the default
 * user through the SensitiveRegistryHelper. Only when that user exists does it read the
 * environments from the instance's net configuration and look up a registry user for each one,
 * attaching those as overrides.
 */
using System.IO;
using System.Linq;
using System.Management.Automation;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;
using Epic.EnterpriseServices.ManagedDeployment;
using Epic.EnterpriseServices.ManagedDeployment.Configuration;
using Epic.Release.Automation;
using Epic.Release.Remoting;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    [Cmdlet(VerbsCommon.Get, "InterconnectConfigEmpUser", RemotingCapability = RemotingCapability.SupportedByCommand)]
    [OutputType(typeof(OdbcUser))]
    public class GetInterconnectConfigEmpUserCommand : InterconnectCmdletBase, IModuleAssemblyInitializer
    {
        /// <summary>
        /// Shared by ProcessRecord and TryLoadOdbcUserOverrides, so the default user and every
        /// override come from the same registry reader.
        /// </summary>
        private readonly SensitiveRegistryHelper _registryHelper = new SensitiveRegistryHelper();

        private const string CmdletVerb = VerbsCommon.Get,
                             CmdletNoun = "InterconnectConfigEmpUser",
                             Alias = "gicemp";

        public static string CommandName => CmdletVerb + "-" + CmdletNoun;

        /// <summary>
        ///     Name of an existing Interconnect instance.
        /// </summary>
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [Alias("Name", "Instance")]
        public string InstanceName { get; set; }

        protected sealed override void ProcessRecord()
        {
            // Trimming writes back to the property, so lookups, registry keys and error messages
            // all use the trimmed name; for example, " Prod " becomes "Prod".
            InstanceName = InstanceName.Trim();
            if (!TryGetInstance(InstanceName, out var instance))
            {
                WriteDebug("InstanceName: " + InstanceName);
                ThrowTerminatingError(Knowledgebase.InstanceDoesNotExistError(
                    new DirectoryNotFoundException($"Instance {InstanceName} does not exist."), InstanceName).Translate());
            }

            var rootPath = instance.RootFolderPath;
            if (!Directory.Exists(rootPath))
                ThrowTerminatingError(
                    Knowledgebase.GetUnexpectedInterconnectConfigurationError(
                        new DirectoryNotFoundException($"\"{rootPath}\" does not exist."), InstanceName, rootPath)
                        .Translate());

            var defaultEmpUser = _registryHelper.LoadOdbcUserOrDefault(InstanceName);
            // When the default user is null, nothing is written to the pipeline and no overrides
            // are read.
            if (defaultEmpUser != null)
            {
                defaultEmpUser.Overrides = TryLoadOdbcUserOverrides(InstanceName, rootPath);
                WriteObject(defaultEmpUser.PreserializeObject(3));
            }
        }

        private OdbcUserOverride[] TryLoadOdbcUserOverrides(string instanceName, string folder)
        {
            var tmp = new System.Collections.Generic.List<OdbcUserOverride>();

            var configHelper = new ConfigurationHelper<EpicNetConfiguration>(folder, EpicNetConfiguration.DefaultFilename);
            var config = configHelper.Load();
            // Only the first deployment entry is consulted; a missing config or environment list
            // yields an empty override array.
            var environments = config?.DeploymentInfoList?[0].Environments;
            if (environments == null)
            {
                return new OdbcUserOverride[0];
            }

            foreach (var environment in environments)
            {
                // Environments with Id 1 or lower are skipped; for Ids 1, 2 and 3, only 2 and 3
                // are looked up in the registry.
                if (environment.Id > 1)
                {
                    var empUser = _registryHelper.LoadOdbcUserOrDefault(instanceName, environment.Id);
                    // An environment with no registry user adds no override entry.
                    if (empUser != null)
                    {
                        tmp.Add(new OdbcUserOverride { UserType = empUser.UserType, UserName = empUser.UserName, Password = empUser.Password, EnvironmentName = environment.Name });
                    }
                }
            }

            return tmp.ToArray();
        }

        public void OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }
    }
}
