/*
 * Adds each named value from a deployment-extension parameter set onto the last command queued on
 * a PowerShell object, using each tuple's first item as the parameter name and its second as the
 * value, and skipping any tuple that is null or has an empty name; it must be called after the
 * target command is added, and commandParameters itself must not be null.
 */
using Epic.Release.Distributed.ActionData;
using System;
using System.Collections.Generic;
using System.Management.Automation;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Helper class for setting up parameters in PowerShell scripts.
    /// </summary>
    public class PowerShellParameterHelper : IPowerShellParameterHelper
    {
        /// <summary>
        /// Sets up parameters to be used in PowerShell scripts.
        /// </summary>
        /// <param name="psObject">PowerShell object where script is being run.</param>
        /// <param name="commandParameters">List of parameters to be setup in PowerShell object.</param>
        public void AddParameters(PowerShell psObject, DistributedDeploymentExtensionParametersForExecution commandParameters)
        {
            if (!IsParameterNull<string>(commandParameters.GroupName))
            {
                psObject.AddParameter(commandParameters.GroupName.Item1, commandParameters.GroupName.Item2);
            }

            if (!IsParameterNull<IReadOnlyCollection<DeploymentExtensionEnvironmentModel>>(commandParameters.Environment))
            {
                // The collections are wrapped with PSObject.AsPSObject so the script receives them
                // as PowerShell objects.
                psObject.AddParameter(commandParameters.Environment.Item1, PSObject.AsPSObject(commandParameters.Environment.Item2));
            }

            if (!IsParameterNull<IReadOnlyCollection<DeploymentExtensionPackageFileModel>>(commandParameters.DeploymentPackageFile))
            {
                psObject.AddParameter(commandParameters.DeploymentPackageFile.Item1, PSObject.AsPSObject(commandParameters.DeploymentPackageFile.Item2));
            }

            if (!IsParameterNull<IReadOnlyCollection<DeploymentExtensionPackageFileModel>>(commandParameters.GroupPackageFile))
            {
                psObject.AddParameter(commandParameters.GroupPackageFile.Item1, PSObject.AsPSObject(commandParameters.GroupPackageFile.Item2));
            }

            if (!IsParameterNull<bool>(commandParameters.IsUninstall))
            {
                // The flag is passed as lowercase text rather than as a Boolean, so true becomes
                // "true" and false becomes "false".
                psObject.AddParameter(commandParameters.IsUninstall.Item1, commandParameters.IsUninstall.Item2.ToString().ToLower());
            }

            if (!IsParameterNull<IReadOnlyCollection<DeploymentExtensionThirdPartyFileModel>>(commandParameters.ThirdPartyFiles))
            {
                psObject.AddParameter(commandParameters.ThirdPartyFiles.Item1, PSObject.AsPSObject(commandParameters.ThirdPartyFiles.Item2));
            }
        }

        /// <summary>
        /// Only the tuple and its name are checked, so a tuple with a name but a null value still
        /// counts as present and is added.
        /// </summary>
        private bool IsParameterNull<T2>(Tuple<string, T2> parameter)
        {
            if (parameter == null || string.IsNullOrEmpty(parameter.Item1))
            {
                return true;
            }

            return false;
        }
    }
}
