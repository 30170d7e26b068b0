namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Interface representing a window feature. Contains basic information necessary to report back feature requirement fails
    /// </summary>
    public interface IWindowsFeature
    {
        /// <summary>
        /// Gets the name of the windows feature
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the display name of the window feature
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Gets whether or not the feature is installed
        /// </summary>
        bool Installed { get; }
    }
}
