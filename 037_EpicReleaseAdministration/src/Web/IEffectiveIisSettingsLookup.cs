namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Gets IIS configuration settings based on hierarchy rules
    /// </summary>
    public interface IEffectiveIisSettingsLookup
    {
        /// <summary>
        /// Gets the machine key (ReEnableValidation and DecryptionKey) for a given website
        /// This checks for settings in the browser and then checks for settings at web.config
        /// </summary>
        /// <param name="website">The target IIS site</param>
        /// <param name="virtualPath">The virtual path we're searching for - And empty string (not null) for the root</param>
        /// <returns>Parsed machine key settings for the application</returns>
        MachineKeysInfo GetMachineKeys(string website, string virtualPath);
    }
}
