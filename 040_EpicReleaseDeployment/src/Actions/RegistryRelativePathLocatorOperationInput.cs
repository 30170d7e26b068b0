using System;
using Epic.Release.Windows;

namespace Epic.Release.Deployment.Actions
{
    /// <summary>
    ///     The operation input model.
    /// </summary>
    [Serializable]
    public class RegistryRelativePathLocatorOperationInput
    {
        /// <summary>
        ///     The <see cref="RegistryKeyLocation" /> of the Registry key.
        /// </summary>
        public RegistryKeyLocation RegistryKeyLocation { get; set; }

        /// <summary>
        ///     The name of the Registry Key Entry containing the full install directory of the program.
        /// </summary>
        public string InstallDirectoryRegistryEntryName { get; set; }

        /// <summary>
        ///     The name of the Registry Key Entry containing the instance name of the program.
        /// </summary>
        public string SubfolderRegistryEntryName { get; set; }

        /// <summary>
        ///     The path of the file to locate.
        /// </summary>
        public string RelativeFilePath { get; set; }
    }
}
