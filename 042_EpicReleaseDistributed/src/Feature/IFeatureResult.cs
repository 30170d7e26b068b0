namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// The result of checking a feature.
    /// </summary>
    public interface IFeatureResult
    {
        /// <summary>
        /// Gets whether or not the feature is installed.
        /// </summary>
        bool IsInstalled { get; }

        /// <summary>
        /// Gets whether or not the installed feature is compatible.
        /// </summary>
        bool IsCompatible { get; }

        /// <summary>
        /// Gets the display name of the feature.
        /// </summary>
        string DisplayName { get; }
    }
}
