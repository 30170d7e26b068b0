using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// An interface representing a configuration to check if a specific MSI package is installed
    /// </summary>
    public interface IMsiFeatureCheckConfiguration
    {
        /// <summary>
        /// The product code to check
        /// </summary>
        Guid ProductCode { get; }

        /// <summary>
        /// The package code to check
        /// </summary>
        Guid? PackageCode { get; }

        /// <summary>
        /// Whether or not the client pack used to be 3rd party client pack or is currently
        /// </summary>
        bool IsThirdParty { get; }

        /// <summary>
        /// The list of feature identifiers that are required in Msi Feature Check for a pass
        /// </summary>
        IReadOnlyCollection<string> RequiredFeatures { get; }
    }
}
