using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
///     Data class to be used as parameters for a distributed Deployment extension.
/// </summary>
[Serializable]
public class DistributedDeploymentExtensionParameters
{
    /// <summary>
    /// The group name variable name and value.
    /// </summary>
    public Tuple<string, string> GroupName { get; set; }

    /// <summary>
    /// The deployment package file variable name and value.
    /// </summary>
    public Tuple<string, IReadOnlyCollection<DeploymentExtensionPackageFileModel>> DeploymentPackageFile { get; set; }

    /// <summary>
    /// The group package file variable name and value.
    /// </summary>
    public Tuple<string, IReadOnlyCollection<DeploymentExtensionPackageFileModel>> GroupPackageFile { get; set; }

    /// <summary>
    /// The environment variable name and value.
    /// </summary>
    public Tuple<string, IReadOnlyCollection<DeploymentExtensionEnvironmentModel>> Environment { get; set; }

    /// <summary>
    /// The third party files variable name and value.
    /// </summary>
    public Tuple<string, IReadOnlyCollection<MinimalDeploymentExtensionThirdPartyFileModel>> ThirdPartyFiles
    {
        // As with the other properties, Item1 holds the variable name and Item2 its value. Here
        // the value collection holds the minimal third-party model, not
        // DeploymentExtensionPackageFileModel.
        get;
        set;
    }

    /// <summary>
    /// Whether or not this is a an uninstall.
    /// </summary>
    public Tuple<string, bool> IsUninstall { get; set; }
}
