using System;
using Epic.Release.Administration.Web;

namespace Epic.Release.Activation.Web
{
    /// <summary>
    /// Represents the configuration for an <see cref="IisApplicationInstallationActivator"/> instance.
    /// </summary>
    public class IisApplicationInstallationActivatorConfiguration : IIisApplicationInstallationActivatorConfiguration
    {
        /// <summary>
        /// Instantiates an instance of <see cref="IisApplicationInstallationActivatorConfiguration"/>
        /// with the specified <paramref name="applicationSettings"/>.
        /// </summary>
        /// <param name="applicationSettings">
        /// The settings used for this activator's installation actions.
        /// </param>
        public IisApplicationInstallationActivatorConfiguration(IIisApplicationInstallerSettings applicationSettings)
        {
            // Settings are required here. The activator reads them only when it builds the
            // installer, so a null would otherwise fail later, at activation.
            if (applicationSettings == null)
            {
                throw new ArgumentNullException(nameof(applicationSettings));
            }
            
            ApplicationSettings = applicationSettings;
        }

        /// <summary>
        /// The settings used for this activator's installation actions.
        /// </summary>
        public IIisApplicationInstallerSettings ApplicationSettings { get; }
    }
}
