namespace Epic.Release.Xml
{
    /// <summary>
    /// Creates XML configuration documents for files, as IWebConfigurationDocumentFactory does for web.config files.
    /// </summary>
    public interface IXmlConfigurationDocumentFactory
    {
        IXmlConfigurationDocument CreateXmlConfigurationDocument(string filePath);
    }
}
