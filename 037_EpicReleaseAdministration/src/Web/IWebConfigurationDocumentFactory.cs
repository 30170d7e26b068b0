namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Instantiates new <see cref="IWebConfigurationDocument"/>
    /// </summary>
    public interface IWebConfigurationDocumentFactory
    {
        /// <summary>
        /// Creates a new <see cref="IWebConfigurationDocument"/> from a physical web.config file.
        /// </summary>
        /// <param name="filePath">The file path to load the <see cref="IWebConfigurationDocument"/> from.</param>
        /// <returns>A new <see cref="IWebConfigurationDocument"/>.</returns>
        IWebConfigurationDocument CreateWebConfigurationDocument(string filePath);
    }
}
