using Epic.Release.Versioning;
using Epic.Release.Security;
using Microsoft.Win32;
using Microsoft.Web.Administration;
using System.Collections.Generic;
using System.Linq;
using System.Security;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Used to define the more general Iis settings used by the installer and
    /// settings loaders
    /// </summary>
    public interface IIisApplicationInstallerGeneralSettings
    {
        /// <summary>
        /// Gets the name of the IIS website the application is being installed into
        /// </summary>
        string WebsiteName { get; }

        /// <summary>
        /// Gets the combination of website name virtual directory that this application will eventually
        /// become.  Path does not include the website name.  If no application path is configured then the
        /// application that will result from this configuration will be the root application of the
        /// given website.
        /// </summary>
        string ApplicationPath { get; }

        /// <summary>
        /// Gets the name of the application pool that will be used to host the configured
        /// application.  If an application pool with this name doesn't already exist then a new
        /// one will be creaed with defaults.  Application pools require credentials in most cases
        /// so if the ApplicationPoolUserName and Password aren't configured then we associate the
        /// application pool with the NetworkService
        /// </summary>
        string ApplicationPoolName { get; }

        /// <summary>
        /// Gets the virtual paths for this application.  These paths will be matched to the
        /// path related configuration files that should be copied to each of these paths.  If these
        /// don't exist then a default set of virtual paths will be used to configure what would be
        /// considered the single virtual path.  This field is configured via the
        /// VirtualPathOptionsLoader.  It's not recommended that it be set through powershell.
        /// </summary>
        VirtualPathMap VirtualPaths { get; }

        /// <summary>
        /// Gets the default documents that should be configured for this application.  If
        /// these values aren't specified then a default set is provided as a connivence for the
        /// user.  These default settings contain subsets of the old EPIC.UpdateManager default
        /// documents.  At the time of writing all of these were more or less moot because we have
        /// a web.config.
        /// </summary>
        IReadOnlyList<string> DefaultDocuments { get; }

        /// <summary>
        /// Gets a list of virtual paths that will require basic authentication.  This basic
        /// authentication setting will be added to the list of things we do when we configure authorization.
        /// </summary>
        IReadOnlyList<string> BasicAuthPaths { get; }

        /// <summary>
        /// Gets a listing of custom headers to add to the virtual paths.  The caller should specify
        /// both the path and the header pair.
        /// </summary>
        IReadOnlyDictionary<string, string> CustomHeaders { get; }

        /// <summary>
        /// Gets the identity type to use for the application pool.
        /// </summary>
        ProcessModelIdentityType ApplicationPoolIdentityType { get; }

        /// <summary>
        /// Gets the user to use for anonymous access
        /// </summary>
        string AnonymousUserName { get; }

        /// <summary>
        /// Indicates if SSL should be required for all virtual paths.
        /// </summary>
        SslFlagOptions SslFlagOption { get; }

        /// <summary>
        /// Indicates if the app pool should be set to 32 bit mode
        /// </summary>
        bool Use32BitAppPool { get; }

        /// <summary>
        /// Adds the ability to stop/start the app pool explicitly add the end
        /// of the operation so that changes to the security and configuration 
        /// so that those settings are loaded into the app pool when it comes back
        /// online.
        /// </summary>
        bool StartAppPoolAfterModification { get; }

        /// <summary>
        /// Indicates if a user profile should be loaded for the application pool
        /// </summary>
        bool LoadUserProfile { get; }

        /// <summary>
        /// Skips the nst permissions that are normally set by the application installer
        /// </summary>
        bool SkipNtfsPermissionSetup { get; }

        /// <summary>
        /// Disables the normal behavior in IIS for when websites are left running in memory for 1740
        /// minutes without any execution.  This could be helpful for sites that need to be kept in
        /// memory on a more constant basis.
        /// 
        /// The default value/behavior in IIS7 is to leave this disabled.
        /// </summary>
        bool DisableAppPoolRecycle { get; }

        /// <summary>
        /// Gets the time interval (in minutes) after which to recycle the application pool if
        /// <see cref="DisableAppPoolRecycle" /> is false.
        /// </summary>
        int AppPoolRecycleTime { get; }

        /// <summary>
        /// Sets the private memory limit for the application pool.
        /// </summary>
        int? ApplicationPoolPrivateMemoryLimitKB { get; }

        /// <summary>
        /// Sets the max crashes before rapid fail protection disables an application pool.
        /// </summary>
        int? ApplicationPoolRapidFailProtectionMaxCrashes { get; }

        /// <summary>
        /// Gets the list of web configuration settings to set forcibly.
        /// </summary>
        IReadOnlyList<IWebConfigurationSetting<IWebConfigurationDocument>> WebConfigurationSettings { get; }

        /// <summary>
        /// Gets the default handler that we allow this installation to go after
        /// </summary>
        IContentHandler ContentHandler { get; }

        /// <summary>
        /// Gets whether to force the install to suppress all logging about new and updated web configuration.  
        /// </summary>
        bool Force { get; }

        /// <summary>
        /// Gets the authentication settings that we need to enforce on this application
        /// </summary>
        IAuthenticationSettings AuthenticationSettings { get; }

        /// <summary>
        /// Gets whether allowSubDirConfig should be set on the installed application.
        /// If the value is default, this setting will not be changed.
        /// </summary>
        bool? AllowSubDirConfig { get; }
    }
}
