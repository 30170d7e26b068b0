using Epic.Release.Xml;

namespace Epic.EnterpriseServices.Deployment.ConfigurationDocuments
{
    /// <summary>
    /// Represent the facade.config file in a deployment's System directory.
    /// </summary>
    internal class FacadeConfigurationDocument : XmlConfigurationDocument, IFacadeConfigurationDocument
    {
        #region Constructors...
        public FacadeConfigurationDocument(string filePath) : base(filePath)
        {
        }
        #endregion

        #region Methods...
        /// <summary>
        /// Gets the Deployment Name from the Facade.Config Configuration Documents
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> containing the deployment name or an empty string if no deployment name is specified.
        /// </returns>
        public string GetDeploymentName()
        {
            // The name is returned as read, with no trimming and no environment-variable
            // expansion. The path is relative to the document root.
            return this.GetElementAttribute("configuration/epic.enterpriseservices.facade/communications/deployment", "name");
        }
        #endregion
    }
}
