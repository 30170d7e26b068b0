using Epic.Release.Deployment;
using Epic.Release.Distributed.ActionData.Conditions;

namespace Epic.Release.Distributed.Deployment
{
    /// <summary>
    /// Configuration for conditional package install
    /// </summary>
    public class ConditionalDistributedPackageInstallerConfiguration
    {
        /// <summary>
        /// Gets or Sets the PackageInstaller configuration
        /// </summary>
        public PackageInstallerConfiguration PackageConfiguration { get; set; }

        /// <summary>
        /// Gets or sets the conditional data
        /// </summary>
        public ConditionData Conditional { get; set; }
    }
}
