using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Interface that checks the installed system to determine of provided Windows feature is present.
    /// </summary>
    public interface IFeatureCheck: IAutomationObservable
    {
        /// <summary>
        /// Checks if the feature is installed.
        /// </summary>
        /// <returns>
        /// A set of structured data that contains information about the feature.
        /// </returns>
        IFeatureResult CheckFeature();
    }
}
