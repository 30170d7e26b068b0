using Epic.Release.Xml;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Encapsulates information contained in a PackageInfo.config file.
    /// </summary>
    public class PackageInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PackageInfo"/> class.
        /// </summary>
        protected PackageInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackageInfo"/> class.
        /// </summary>
        /// <param name="document">PackageInfo.config file as an XML document.</param>
        public PackageInfo(XmlConfigurationDocument document)
        {
            Core = new PackageInfoCoreXml(document);
            // Payload settings exist only from the XmlPayloadDirectoryMap schema onward. For older
            // schemas PayloadConfiguration stays null, so callers must check it.
            if (Core.Schema >= SchemaVersion.Payload)
            {
                PayloadConfiguration = new PackageInfoPayloadXml(document);
            }
        }

        /// <summary>
        /// Gets the core package information
        /// </summary>
        public virtual IPackageInfoCore Core { get; }

        /// <summary>
        /// Gets the package payload information.
        /// </summary>
        public virtual IPackageInfoPayload PayloadConfiguration { get; }
    }
}
