using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// An interface representing the registry requirements to verify a software installation 
    /// </summary>
    public interface IRegistryFeatureInstallationDefinition
    {
        /// <summary>
        /// Gets a collection of entries of the registry that require specific Integer values 
        /// </summary>
        IReadOnlyCollection<IRegistryValueFeature<System.Int64>> SpecificIntegerValueEntries { get; }

        /// <summary>
        /// Gets a collection of entries of the registry to evaluate for a required minimum integer version
        /// </summary>
        IReadOnlyCollection<IRegistryVersionFeature<Int64>> IntegerVersionEntries { get; }

        /// <summary>
        /// Gets a collection of entries of the registry to evaluate for a required minimum dotted version
        /// </summary>
        IReadOnlyCollection<IRegistryVersionFeature<Version>> DottedVersionEntries { get; }

        /// <summary>
        /// Gets a collection of entries of the registry that require specific String Values 
        /// </summary>
        IReadOnlyCollection<IRegistryValueFeature<string>> SpecificStringValueEntries { get; }
    }
}
