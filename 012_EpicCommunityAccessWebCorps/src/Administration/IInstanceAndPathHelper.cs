namespace Epic.CommunityAccess.WebCorps.Administration
{
    /// <summary>
    /// Interface for a class that provides a consistent way of obtaining an instance's file paths.
    /// </summary>
    /// <typeparam name="TInstance">An instance type.</typeparam>
    public interface IInstanceAndPathHelper<TInstance>
        where TInstance : IIisInstance
    {
        /// <summary>
        /// Gets the path to the configuration status file for a given instance.
        /// </summary>
        /// <returns>The path to the configuration status file.</returns>
        string GetConfigurationStatusFilePath();

        /// <summary>
        /// Gets the directory that contains all DA data for a given instance. (i.e. data directory path).
        /// </summary>
        /// <returns>The Kuiper data directory path.</returns>
        string GetKuiperConfigurationDataDirectoryPath();

        /// <summary>
        /// Gets the path to the Kuiper file for a given instance.
        /// </summary>
        /// <returns>The path to the Kuiper file.</returns>
        string GetKuiperConfigurationFilePath();

        /// <summary>
        /// Gets the path to the installation directory.
        /// </summary>
        /// <returns>The path to the installation directory.</returns>
        string GetInstallationDirectoryPath();

        /// <summary>
        /// Returns the directory of the related IIS application.
        /// </summary>
        /// <returns>A string containing the directory of the associated IIS application.</returns>
        string GetIisApplicationPhysicalPath(TInstance instance);

        /// <summary>
        /// Gets the IIS application pool name.
        /// </summary>
        /// <param name="instance">An IIS instance.</param>
        /// <returns>A name for an application on the configured IIS host.</returns>
        string GetAppPoolName(TInstance instance);

        /// <summary>
        /// Returns the directory where the kuiper backups will be stored.
        /// </summary>
        /// <returns>A string containing the directory to use for kuiper backups.</returns>
        string GetKuiperBackupDirectory();

        /// <summary>
        /// Gets the IIS application name.
        /// </summary>
        /// <param name="instance">An IIS instance.</param>
        /// <returns>A IIS friendly string containing the name of the IIS application.</returns>
        string GetApplicationName(TInstance instance);
    }
}
