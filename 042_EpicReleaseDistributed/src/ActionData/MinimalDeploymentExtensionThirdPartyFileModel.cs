using System;

namespace Epic.Release.Distributed.ActionData
{
    /// <summary>
    /// Lightweight representation of a DeploymentExtensionThirdPartyFile needed for the DistributedActions
    /// </summary>
    [Serializable]
    public class MinimalDeploymentExtensionThirdPartyFileModel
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
        /// Gets or sets the hash of the executable used to check the executable being used to match what is defined in the DCE
        /// </summary>
        public string FileHash { get; set; }
    }
}
