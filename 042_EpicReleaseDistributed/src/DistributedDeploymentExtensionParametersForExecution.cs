using System;
using System.Collections.Generic;
using Epic.Release.Distributed.ActionData;

namespace Epic.Release.Distributed
{
#pragma warning disable CS1591 //xml docs
    /// <summary>
    /// Contains the parameters passed to the DeploymentExtension when using this parameter.
    /// </summary>
    public class DistributedDeploymentExtensionParametersForExecution
    {
        /// <summary>
        /// The group name being deployed (name of the extension).  <br/>
        /// Item1 - true of the group is being deployed
        /// Item2 - group name being deployed
        /// </summary>
        public Tuple<string, string> GroupName { get; set; }

        /// <summary>
        /// The developer package being deployed.
        /// Item1 - true if the developer packaged
        /// Item2 - the contents of the required IPackageFiles
        /// </summary>
        public Tuple<string, IReadOnlyCollection<DeploymentExtensionPackageFileModel>> DeploymentPackageFile { get; set; }

        /// <summary>
        /// The package with the workbench file being 
        /// deployed by the group.
        /// Item1 - true if the group packaged
        /// Item2 - the contents of the required IPackageFiles
        /// </summary>
        public Tuple<string, IReadOnlyCollection<DeploymentExtensionPackageFileModel>> GroupPackageFile { get; set; }

        /// <summary>
        /// The contents of the environment files from this action
        /// Item1 - true if the environment existed
        /// Item2 - the contents of the required environment files
        /// </summary>
        public Tuple<string, IReadOnlyCollection<DeploymentExtensionEnvironmentModel>> Environment { get; set; }

        /// <summary>
        /// The list of third party files provided on an install
        /// Item1 - true if third party files were provided
        /// Item2 - the contents of the required third party files
        /// </summary>
        public Tuple<string, IReadOnlyCollection<DeploymentExtensionThirdPartyFileModel>> ThirdPartyFiles { get; set; }

        /// <summary>
        /// A value to indicate the request is an uninstall
        /// Item1 - true if it exists
        /// Item2 - true if the value is uninstall request
        /// </summary>
        public Tuple<string, bool> IsUninstall { get; set; }
    }
}
