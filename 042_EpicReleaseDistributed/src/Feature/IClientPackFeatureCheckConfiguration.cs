using System;
using Epic.Release.Distributed.Deployment;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// An interface representing a configuration to check if a specific version of the client pack is installed
    /// </summary>
    public interface IClientPackFeatureCheckConfiguration
    {
        /// <summary>
        /// Msi Product Code
        /// </summary>
        Guid ProductCode { get; }

        /// <summary>
        /// Msi Package Code of the base package
        /// </summary>
        Guid? BasePackageCode { get; }

        /// <summary>
        /// Msi Patch Code
        /// </summary>
        Guid PatchCode { get; }
    }
}
