using Epic.Release.Xml;
using System;

namespace Epic.EnterpriseServices.Deployment.ConfigurationDocuments
{
    /// <summary>
    /// Represents the ConfigEditor.exe.config file in a deployment's System directory.
    /// </summary>
    internal class ConfigEditorExeConfigurationDocument : XmlConfigurationDocument, IConfigEditorExeConfigurationDocument
    {
        /// <summary>
        /// Initialize a new instance of the <see cref="ConfigEditorExeConfigurationDocument" /> class based on the
        /// specified configuration document file.
        /// </summary>
        /// <param name="fileName">
        /// The file name of the XML configuration document.
        /// </param>
        public ConfigEditorExeConfigurationDocument(string fileName) : base(fileName) { }

        /// <summary>
        /// Reads the RestrictFeatures configuration flag.
        /// </summary>
        /// <returns>
        /// A bool the RestrictFeatures flag is true <see cref="ReadRestrictedFeaturesFlag"/>.
        /// </returns>
        public bool ReadRestrictedFeaturesFlag()
        {
            string configValue = this.GetElementAttribute("configuration/epic.configuration/RestrictFeatures", "enabled");

            bool enabled;
            // TryParse accepts "true" or "false" in any case, with surrounding whitespace. A
            // missing attribute, an empty value, or text such as "1" or "yes" leaves features
            // unrestricted.
            if (Boolean.TryParse(configValue, out enabled))
            {
                return enabled;
            }
            else
            {
                return false;
            }
        }
    }
}
