using Epic.Release.Xml;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Properties and Methods specific to <see cref="IWebConfigurationDocument"/>, a wrapper around a web.config.
    /// </summary>
    public interface IWebConfigurationDocument : IXmlConfigurationDocument
    {
        /// <summary>
        /// Used to retrieve the name of the section that has the given type.
        /// </summary>
        /// <param name="typeName">The full name of the type that represents the type to look for..</param>
        /// <returns>The name of the section that has the given type or empty string if not found.</returns>
        string GetConfigSectionName(string typeName);

        /// <summary>
        /// Gets the XPath expression for the section that has a given type name.
        /// </summary>
        /// <param name="typeName">The .net type to represent the type to look for..</param>
        /// <param name="expressionFormat">The XPath expression format into which to insert the name of section.</param>
        /// <returns>The requested XPath expression.</returns>
        string GetExpressionForConfigSection(string typeName, string expressionFormat);

        /// <summary>
        /// Gets the XPath expression for the section that has a given type name.
        /// </summary>
        /// <param name="typeName">The .net type to represent the type to look for..</param>
        /// <param name="expressionFormat">The XPath expression format into which to insert the name of section.</param>
        /// <param name="autoCreate">Whether to automatically create a section if not found</param>
        /// <returns>The requested XPath expression.</returns>
        string GetExpressionForConfigSection(string typeName, string expressionFormat, bool autoCreate);

        /// <summary>
        /// Determines if machine key in web.Config is valid
        /// </summary>
        /// <param name="useStaticKeys">New value for use of static keys</param>
        /// <param name="decryptionKeyValue">New value of decryption keys</param>
        /// <param name="validationAlgorithm">Defined keyed hashing algorithm</param>
        /// <param name="validationKeyValue">New value of validation keys</param>
        /// <returns>True if machine key matches new inputs</returns>
        bool CheckMachineKey(bool useStaticKeys, string decryptionKeyValue, MachineKeyValidationAlgorithm validationAlgorithm, string validationKeyValue);

        /// <summary>
        /// Sets the 'machineKey' tag decryption and validation key in web.config.
        /// Uses KeyedHashing AES:
        /// http://msdn.microsoft.com/en-us/library/cc668202.aspx
        /// </summary>
        /// <param name="decryptionKeyValue">A new value to be added as the decryption key</param>
        /// <param name="validationKeyValue">A new value to be added as the validation key</param>
        void SetMachineKey(string decryptionKeyValue, string validationKeyValue);

        /// <summary>
        /// Sets the 'machineKey' values in web.config
        /// </summary>
        /// <param name="useStaticKeys">Whether to apply the provided keys to web.config</param>
        /// <param name="decryptionKeyValue">What to set web.config 'machineKey' decryptionKey attribute to</param>
        /// <param name="validationAlgorithm">What to set web.config 'machineKey' validation attribute to</param>
        /// <param name="validationKeyValue">What to set web.config 'machineKey' validationKey attribute to</param>
        void SetMachineKey(bool useStaticKeys, string decryptionKeyValue, MachineKeyValidationAlgorithm validationAlgorithm, string validationKeyValue);
    }
}
