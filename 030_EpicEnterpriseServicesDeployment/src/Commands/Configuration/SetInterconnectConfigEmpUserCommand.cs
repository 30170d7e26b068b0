/*
 * Implements Set-InterconnectConfigEmpUser, which writes an instance's default EMP ODBC user and
 * its per-environment users to the registry. ProcessRecord resolves the instance name, which may
 * be versioned, to a root folder and builds the default credentials from EmpUserType and Emp. It
 * stores those credentials under InstanceName and Website. It then reads the environments from the
 * instance's net configuration and, for each one, writes either the matching override or the
 * default. Finally it records the highest environment Id and touches the web net.config file. The
 * alias sicemp is registered when the module is imported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Net;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.EnterpriseServices.ManagedDeployment;
using Epic.EnterpriseServices.ManagedDeployment.Configuration;
using Epic.Release.Automation;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    [Cmdlet(VerbsCommon.Set, "InterconnectConfigEmpUser", RemotingCapability = RemotingCapability.SupportedByCommand)]
    [OutputType(typeof(void))]
    public class SetInterconnectConfigEmpUserCommand : InterconnectCmdletBase, IModuleAssemblyInitializer
    {
        /// <summary>
        /// Literal name that OnImport uses as the alias target.
        /// </summary>
        public static string CommandName = "Set-InterconnectConfigEmpUser";

        private const string CmdletVerb = VerbsCommon.Set,
                             CmdletNoun = "InterconnectConfigEmpUser",
                             Alias = "sicemp";

        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }

        #region Parameter Properties
        /// <summary>
        ///     Name of an existing Interconnect instance.
        /// </summary>
        [Parameter(Position = 0, Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [Alias("Name", "Instance")]
        public string InstanceName { get; set; }

        /// <summary>
        ///     Version of Interconnect
        ///     (Null indicates that no particular version is being pursued.)
        /// </summary>
        [Parameter(Position = 1, Mandatory = false, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [Alias("Version")]
        public Version InstanceVersion { get; set; }

        /// <summary>
        ///    Server name containing the database to log into
        /// </summary>
        [Parameter(Position = 2, Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string Website { get; set; }

        /// <summary>
        ///     The EMP credentials to use by caregivers.
        /// </summary>
        /// <remarks>
        ///     It is possible to specify attributes like this without a Parameter tag:
        ///         [Credential]
        ///         [AllowNull]
        ///     However this explicit version works just as well without requiring extra
        ///     references and probably provides greater control and maintainability.
        /// </remarks>
        [Parameter(Position = 3, Mandatory = false, ValueFromPipelineByPropertyName = true)]
        [AllowNull]
        public PSCredential Emp { get; set; }

        /// <summary>
        /// Mandatory, but may be bound to null or an empty array; SetOverrides treats null as
        /// having no overrides.
        /// </summary>
        [Parameter(Position = 4, Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [AllowNull]
        [AllowEmptyCollection]
        [PSDefaultValue(Value = null)]
        public OdbcUserOverride[] EmpOverrides { get; set; }

        /// <summary>
        ///      Indicates whether to use shared or per-user EMP credentials.
        /// </summary>
        [Parameter(Position = 5, Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNull]
        public EmpUserType EmpUserType { get; set; }
        #endregion

        protected sealed override void ProcessRecord()
        {
            // When InstanceVersion is set, the folder lookup uses the versioned name, while the
            // registry writes below still use the plain InstanceName.
            var fullInstanceName = ParseInstance();
            var folderPath = ParseFolderPath(fullInstanceName);
            // With user type None, or Trusted without Emp, empty strings are stored as name and
            // password. Other types need Emp.
            NetworkCredential empCredentials = new NetworkCredential { UserName = string.Empty, Password = string.Empty };
            // Type None keeps the empty name and password even when Emp is supplied.
            if (EmpUserType != EmpUserType.None)
            {
                // When Emp is missing, every type other than None and Trusted stops with
                // EmpCredentialRequired.
                if (Emp == null && EmpUserType != EmpUserType.Trusted)
                {
                    ThrowTerminatingError(new ErrorRecord(new ArgumentNullException(nameof(Emp)),
                        "EmpCredentialRequired", ErrorCategory.InvalidArgument, EmpUserType));
                }
                // Trusted with Emp uses the supplied credentials instead of empty strings.
                if (Emp != null)
                    empCredentials = ParseCredentials(Emp);
            }

            var regHelper = new SensitiveRegistryHelper();
            // Writes the default user; each environment then gets these same credentials unless an
            // override matches it.
            regHelper.SetOdbcUser(InstanceName, Website, EmpUserType, empCredentials.UserName, empCredentials.Password);

            var environments = GetEnvironments(folderPath);
            SetOverrides(environments, EmpUserType, empCredentials, regHelper);
            // Skipped when no environments were read; for Ids 1, 2 and 5, the stored maximum is 5.
            if (environments.Count > 0)
                regHelper.SetMaxEnvironmentId(InstanceName, Website, environments.Max(env => env.Id));
            // Runs last, after all registry writes are done.
            UpdateNetConfig(folderPath, fullInstanceName);
        }

        private string ParseInstance()
        {
            string fullInstanceName;
            // Without a version, the name is used as given; otherwise DeploymentConstants builds
            // the versioned form.
            if (InstanceVersion == null)
            {
                fullInstanceName = InstanceName;
            }
            else
            {
                fullInstanceName = DeploymentConstants.GetVersionedInstanceName(InstanceName, InstanceVersion);
            }

            return fullInstanceName;
        }

        private string ParseFolderPath(string fullInstanceName)
        {
            if (!TryGetInstance(fullInstanceName, out var instance))
            {
                WriteDebug("InstanceName: " + fullInstanceName);
                ThrowTerminatingError(Knowledgebase.InstanceDoesNotExistError(
                    new DirectoryNotFoundException($"Instance {fullInstanceName} does not exist."), fullInstanceName).Translate());
            }

            var rootPath = instance.RootFolderPath;
            // A missing root folder is only a non-terminating error; the path is still returned
            // and processing continues.
            if (!Directory.Exists(rootPath))
                WriteError(Knowledgebase.GetUnexpectedInterconnectConfigurationError(
                    new DirectoryNotFoundException($"\"{rootPath}\" does not exist."), fullInstanceName, rootPath)
                    .Translate());

            return rootPath;
        }

        private static NetworkCredential ParseCredentials(PSCredential credential)
        {
            // GetNetworkCredential exposes the SecureString password as plain text for the
            // registry write.
            return credential.GetNetworkCredential();
        }

        private void UpdateNetConfig(string rootPath, string instance)
        {
            const string configFolder = @"Web\App_Data\Config";
            // For rootPath C:\Inst, this is C:\Inst\Web\App_Data\Config followed by the
            // configuration's default file name.
            var filePath = Path.Combine(rootPath, configFolder, EpicNetConfiguration.DefaultFilename);

            //update the last modified timestamp on net.config to force reload of environment configurations
            try
            {
                File.SetLastWriteTime(filePath, DateTime.Now);
            }
            catch (Exception e)
            {
                // A failed touch only warns; the registry changes stay in place.
                WriteWarning("Updating timestamp to file to " + filePath + " failed. The instance " + instance + " may need to be restarted for changes to take effect.");
                WriteDebug(e.ToString());
            }
        }

        private void SetOverrides(List<EpicNetConfiguration.Environment> environments, EmpUserType defaultUserType, NetworkCredential defaultEmp, SensitiveRegistryHelper regHelper)
        {
            foreach (var environment in environments)
            {
                // Names match ignoring case; SingleOrDefault throws InvalidOperationException if
                // two overrides name the same environment, and overrides naming no read
                // environment are never applied.
                var overrideInfo = (
                    from o in EmpOverrides ?? new OdbcUserOverride[0]
                    where string.Equals(o.EnvironmentName, environment.Name, StringComparison.OrdinalIgnoreCase)
                    select o).SingleOrDefault();

                // An override supplies its own type, name and password, and its write passes true
                // as the last argument, where the default write passes false.
                if (overrideInfo != null)
                {
                    regHelper.SetOdbcUser(InstanceName, Website, environment.Id, overrideInfo.UserType, overrideInfo.UserName, overrideInfo.Password, true);
                }
                else
                {
                    regHelper.SetOdbcUser(InstanceName, Website, environment.Id, defaultUserType, defaultEmp.UserName, defaultEmp.Password, false);
                }
            }
        }

        private List<EpicNetConfiguration.Environment> GetEnvironments(string rootPath)
        {
            var configHelper = new ConfigurationHelper<EpicNetConfiguration>(rootPath, EpicNetConfiguration.DefaultFilename);

            // Any exception from Load, or a missing first deployment or environment list, yields
            // an empty list, so no per-environment writes happen.
            try
            {
                var config = configHelper.Load();
                var environmentsList = config?.DeploymentInfoList?.FirstOrDefault()?.Environments;

                return environmentsList ?? Enumerable.Empty<EpicNetConfiguration.Environment>().ToList();
            }
            catch (Exception)
            {
                return Enumerable.Empty<EpicNetConfiguration.Environment>().ToList();
            }
        }
    }
}
