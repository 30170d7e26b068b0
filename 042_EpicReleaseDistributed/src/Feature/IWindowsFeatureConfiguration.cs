using System.Collections.Generic;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Inteface representing inputs necessary to install a window feature or series of features
    /// </summary>
    public interface IWindowsFeatureConfiguration
    {
        /// <summary>
        /// Gets a collection of feature names
        /// </summary>
        IReadOnlyCollection<string> FeatureIdentifiers { get; }
    }
}
