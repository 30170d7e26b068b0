using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
///     Deployment package file level data model
/// </summary>
[Serializable]
public class DeploymentExtensionPackageFileModel
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DeploymentExtensionPackageFileModel"/> class.
    /// </summary>
    /// <param name="locations">The locations to list.</param>
    /// <param name="version">The version of the file.</param>
    /// <param name="releaseAuthorizations">The release authorizations to apply to the file.</param>
    public DeploymentExtensionPackageFileModel(IReadOnlyList<string> locations, Version version,
        IReadOnlyList<int> releaseAuthorizations)
    {
        // ToArray copies both lists, so later changes to the caller's collections do not reach
        // this model. A null locations or releaseAuthorizations list throws ArgumentNullException
        // from LINQ before any property is set.
        Locations = locations.ToArray();
        Version = version;
        ReleaseAuthorizations = releaseAuthorizations.ToArray();
    }

    /// <summary>
    ///     Main/Composition/Intake path prefix for each package
    /// </summary>
    public string[] Locations { get; set; }

    /// <summary>
    ///     Package Version
    /// </summary>
    [JsonConverter(typeof(VersionConverter))]
    public Version Version { get; set; }

    /// <summary>
    /// Gets or sets the release authorizations for the file.
    /// </summary>
    public int[] ReleaseAuthorizations { get; set; }
}
