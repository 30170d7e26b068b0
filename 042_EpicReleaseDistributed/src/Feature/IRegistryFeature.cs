using Epic.Release.Windows;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Interface representing a registry feature
    /// </summary>
    public interface IRegistryFeature
    {
        /// <summary>
        /// Location in the registry to check the specified feature
        /// </summary>
        IRegistryEntryLocation EntryLocation { get; }
    }
}
