namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Interface to adapt the Configuration object from the Microsoft Web Administration
    /// namespace.  This interface defines a subset of its functionality.
    /// </summary>
    public interface IConfigurationSectionAdapter
    {
        /// <summary>
        /// Gets an attribute from the configuration section
        /// </summary>
        /// <param name="attributeName">The name of the attribute to get</param>
        /// <returns>The value of the attribute in question</returns>
        object GetAttributeValue(string attributeName);

        /// <summary>
        /// Sets an attribute from the configuration section
        /// </summary>
        /// <param name="attributeName">The name of the attribute to set</param>
        /// <param name="value">The value of the attribute in question</param>
        void SetAttributeValue(string attributeName, string value);
    }
}
