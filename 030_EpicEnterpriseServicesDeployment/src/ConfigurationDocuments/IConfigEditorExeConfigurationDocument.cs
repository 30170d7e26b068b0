using Epic.Release.Xml;

namespace Epic.EnterpriseServices.Deployment.ConfigurationDocuments
{
    /// <summary>
    /// Adds a single flag read on top of the shared XML document contract.
    /// </summary>
    internal interface IConfigEditorExeConfigurationDocument : IXmlConfigurationDocument
    {
        /// <summary>
        ///     Reads the value of the RestrictedFeatures flag
        /// </summary>
        /// <returns>The value of the flag</returns>
        bool ReadRestrictedFeaturesFlag();
    }
}
