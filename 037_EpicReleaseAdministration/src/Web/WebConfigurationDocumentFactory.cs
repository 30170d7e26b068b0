using Epic.Release.Xml;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Defines a factory instance for creating <see cref="IWebConfigurationDocument"/> objects
    /// </summary>
    public class WebConfigurationDocumentFactory : IWebConfigurationDocumentFactory
    {
        /// <summary>
        /// Creates a <see cref="IWebConfigurationDocument"/> instance based on the file path.
        /// </summary>
        /// <param name="filePath">
        /// Information about the  for a Web Configuration Document.
        /// </param>
        /// <returns>
        /// A <see cref="IWebConfigurationDocument"/> instance.
        /// </returns>
        public IWebConfigurationDocument CreateWebConfigurationDocument(string filePath)
        {
            // Each call returns a new document for the given path; nothing is cached between
            // calls.
            return new WebConfigurationDocument(filePath);
        }
    }
}
