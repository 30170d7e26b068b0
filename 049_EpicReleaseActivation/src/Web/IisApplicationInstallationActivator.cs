using System;
using Epic.Release.Administration.Web;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation.Web
{
    /// <summary>
    /// Performs an IIS application installation activation based on the configured settings.
    /// </summary>
    public class IisApplicationInstallationActivator : InstallationActivatorAdapterBase
    {
        private readonly IIisApplicationInstallationActivatorConfiguration _configuration;

        /// <summary>
        /// Instantiates an instance of <see cref="IisApplicationInstallationActivator"/>
        /// with the specified <paramref name="configuration"/>.
        /// </summary>
        /// <param name="configuration">
        /// The configuration for this activator instance.
        /// </param>
        public IisApplicationInstallationActivator(IIisApplicationInstallationActivatorConfiguration configuration)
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
            // Subscribing to the builder forwards errors raised during Build to this activator.
            // There the base class observes them and avoids reporting a second, generic error.
            var builder = GetInstallerBuilder();

            using (SubscribeTo(builder))
            {
                return builder.Build();
            }
        }

        /// <summary>
        /// This is virtual so the builder can be replaced. The settings are read from the
        /// configuration on each call.
        /// </summary>
        internal virtual IisApplicationInstallerBuilder GetInstallerBuilder()
        {
            return new IisApplicationInstallerBuilder(_configuration.ApplicationSettings);
        }
    }
}
