using System;

namespace Epic.Release.Distributed.ActionData
{
    /// <summary>
    /// Representation of a DeploymentExtensionThirdPartyFile needed for the DistributedActions
    /// </summary>
    [Serializable]
    public class DeploymentExtensionThirdPartyFileModel
    {
        /// <summary>
        /// Gets or sets the identifier unique to a DeploymentExtensionThirdPartyFile
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the name of the DeploymentExtensionThirdPartyFile
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the hash of the executable
        /// </summary>
        public string FileHash { get; set; }

        /// <summary>
        /// Gets or sets the location the file is downloaded from
        /// </summary>
        public string DownloadLocation { get; set; }
    }
}
