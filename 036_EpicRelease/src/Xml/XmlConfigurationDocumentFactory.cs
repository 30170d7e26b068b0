namespace Epic.Release.Xml
{
    /// <summary>
    /// Creates a new XmlConfigurationDocument for each file asked for.
    /// </summary>
    public class XmlConfigurationDocumentFactory : IXmlConfigurationDocumentFactory
    {
        public IXmlConfigurationDocument CreateXmlConfigurationDocument(string filePath)
        {
            return new XmlConfigurationDocument(filePath);
        }
    }
}
