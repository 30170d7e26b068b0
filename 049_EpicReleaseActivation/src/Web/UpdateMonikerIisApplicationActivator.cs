using System;
using Epic.Release.Administration.Web;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation.Web
{
    /// <summary>
    /// Activates an IIS website's moniker application so that it is handled by the configured base application.
    /// </summary>
    public class UpdateMonikerIisApplicationActivator : InstallationActivatorAdapterBase
    {
        private readonly IUpdateMonikerIisApplicationConfiguration _configuration;

        /// <summary>
        /// Instantiates an instance of <see cref="UpdateMonikerIisApplicationActivator"/>
        /// with the specified <paramref name="configuration"/>.
        /// </summary>
        /// <param name="configuration">
        /// The configuration for this activator instance.
        /// </param>
        public UpdateMonikerIisApplicationActivator(IUpdateMonikerIisApplicationConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            _configuration = configuration;
        }

        /// <summary>
        /// Gets the installable object that should be used for the activation operations.
        /// </summary>
        /// <returns>The installable object.</returns>
        protected internal override IInstallable GetInstaller()
        {
            var installer = CreateNewInstaller();

            // Installer property setters may report errors instead of throwing. The observer
            // catches them so an installer holding rejected values is never returned.
            using (SubscribeTo(installer))
            using (var errorObserver = new ErrorObserver(this))
            {
                installer.WebsiteName = _configuration.WebsiteName;
                installer.MonikerApplicationPath = _configuration.MonikerApplicationPath;
                installer.BaseApplicationPath = _configuration.BaseApplicationPath;

                if (errorObserver.HasError)
                {
                    // Returning null after an error has been observed makes the base class skip
                    // its generic error, since one was already reported.
                    return null;
                }
            }

            return installer;
        }

        /// <summary>
        /// This is virtual so a subclass can supply the installer.
        /// </summary>
        internal virtual MonikerIisApplicationInstaller CreateNewInstaller()
        {
            return new MonikerIisApplicationInstaller();
        }
    }
}
