using System;

namespace Epic.Release.Activation.Web
{
    /// <summary>
    /// Represents the configuration for an <see cref="UpdateMonikerIisApplicationActivator"/> instance.
    /// </summary>
    public class UpdateMonikerIisApplicationConfiguration : IUpdateMonikerIisApplicationConfiguration
    {
        /// <summary>
        /// Instantiates an instance of <see cref="UpdateMonikerIisApplicationConfiguration"/>
        /// with the specified <paramref name="websiteName"/>, <paramref name="monikerApplicationPath"/>,
        /// and <paramref name="baseApplicationPath"/>.
        /// </summary>
        /// <param name="websiteName">
        /// The name of the target IIS website.
        /// </param>
        /// <param name="monikerApplicationPath">
        /// The moniker application path.
        /// </param>
        /// <param name="baseApplicationPath">
        /// The moniker path to the base application (e.g. production).
        /// </param>
        public UpdateMonikerIisApplicationConfiguration(string websiteName, string monikerApplicationPath, string baseApplicationPath)
        {
            // Empty strings are rejected as well as null, all with ArgumentNullException. The
            // values are not checked in any other way, so their format is left to the installer.
            if (string.IsNullOrEmpty(websiteName))
            {
                throw new ArgumentNullException(nameof(websiteName));
            }

            if (string.IsNullOrEmpty(monikerApplicationPath))
            {
                throw new ArgumentNullException(nameof(monikerApplicationPath));
            }

            if (string.IsNullOrEmpty(baseApplicationPath))
            {
                throw new ArgumentNullException(nameof(baseApplicationPath));
            }

            // All three values are copied unchanged onto the installer when activation builds it.
            WebsiteName = websiteName;
            MonikerApplicationPath = monikerApplicationPath;
            BaseApplicationPath = baseApplicationPath;
        }

        /// <summary>
        /// The name of the target IIS website.
        /// </summary>
        public string WebsiteName { get; }

        /// <summary>
        /// The moniker application path.
        /// </summary>
        public string MonikerApplicationPath { get; }

        /// <summary>
        /// The moniker path to the base application (e.g. production).
        /// </summary>
        public string BaseApplicationPath { get; }
    }
}
