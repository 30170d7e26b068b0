using System.Collections.Generic;
using System.Net.Cache;
using Epic.Release.Deployment.WindowsInstaller;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// An interface representing a configuration to check if a specific version of the client pack is installed
    /// </summary>
    public interface IMsiSeriesFeatureCheckConfiguration
    {
        /// <summary>
        /// A set of Release and patch codes to check if any are installed
        /// </summary>
        IReadOnlyCollection<IMsiSeriesDefinition> SeriesDefinitions { get; }
    }
}
