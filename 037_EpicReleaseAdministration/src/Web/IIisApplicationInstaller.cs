using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Security;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Security;
using Epic.Release.Versioning;
using Microsoft.Win32;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Used to define the operations required during an <see cref="IisApplicationInstaller" /> operation.
    /// </summary>
    internal interface IIisApplicationInstaller : IIisApplicationInstallerSettingsWithPSCredential,
        IInstallable,
        IAutomationObservable
    {
        /// <summary>
        /// Gets or sets the name of the IIS website the application is being installed into
        /// </summary>
        string WebsiteName { get; set; }

        /// <summary>
        /// Gets or sets the combination of website name virtual directory that this application will eventually
        /// become.  Path does not include the website name.  If no application path is configured then the
        /// application that will result from this configuration will be the root application of the
        /// given website.
        /// </summary>
        string ApplicationPath { get; set; }

        /// <summary>
        /// Gets or sets the name of the application pool that will be used to host the configured
        /// application.  If an application pool with this name doesn't already exist then a new
        /// one will be creaed with defaults.  Application pools require credentials in most cases
        /// so if the ApplicationPoolUserName and Password aren't configured then we associate the
        /// application pool with the NetworkService
        /// </summary>
        string ApplicationPoolName { get; set; }

        /// <summary>
        /// Gets or sets the virtual paths for this application.  These paths will be matched to the
        /// path related configuration files that should be copied to each of these paths.  If these
        /// don't exist then a default set of virtual paths will be used to configure what would be
        /// considered the single virtual path.  This field is configured via the
        /// VirtualPathOptionsLoader.  It's not recommended that it be set through powershell.
        /// </summary>
        VirtualPathMap VirtualPaths { get; set; }

        /// <summary>
        /// Gets or sets the default documents that should be configured for this application.  If
        /// these values aren't specified then a default set is provided as a connivence for the
        /// user.  These default settings contain subsets of the old EPIC.UpdateManager default
        /// documents.  At the time of writing all of these were more or less moot because we have
        /// a web.config.
        /// </summary>
        IReadOnlyList<string> DefaultDocuments { get; set; }

        /// <summary>
        /// Gets or sets a list of virtual paths that will require basic authentication.  This basic
        /// authentication setting will be added to the list of things we do when we configure authorization.
        /// </summary>
        IReadOnlyList<string> BasicAuthPaths { get; set; }

        /// <summary>
        /// Gets or sets a listing of custom headers to add to the virtual paths.  The caller should specify
        /// both the path and the header pair.
        /// </summary>
        IReadOnlyDictionary<string, string> CustomHeaders { get; set; }

        /// <summary>
        /// Gets or sets and encapsulated identity reference containing a username/password if a generic user must be defined.
        /// Examples: MyDomain\MyUser or MyServer\MyUser
        /// NOTE: This kind of credential should NOT be used on a cluster.
        /// </summary>
        PSCredential ApplicationPoolCredential { get; set; }

        /// <summary>
        /// Gets or sets the identity type to use for the application pool.
        /// </summary>
        ProcessModelIdentityType ApplicationPoolIdentityType { get; set; }

        /// <summary>
        /// Gets or sets the user to use for anonymous access
        /// </summary>
        string AnonymousUserName { get; set; }

        /// <summary>
        /// Indicates if SSL should be required for all virtual paths.
        /// </summary>
        SslFlagOptions SslFlagOption { get; set; }

        /// <summary>
        /// Indicates if the app pool should be set to 32 bit mode
        /// </summary>
        bool Use32BitAppPool { get; set; }

        /// <summary>
        /// Adds the ability to stop/start the app pool explicitly add the end
        /// of the operation so that changes to the security and configuration 
        /// so that those settings are loaded into the app pool when it comes back
        /// online.
        /// </summary>
        bool StartAppPoolAfterModification { get; set; }

        /// <summary>
        /// Indicates if a user profile should be loaded for the application pool
        /// </summary>
        bool LoadUserProfile { get; set; }

        /// <summary>
        /// Skips the nst permissions that are normally set by the application installer
        /// </summary>
        bool SkipNtfsPermissionSetup { get; set; }

        /// <summary>
        /// Disables the normal behavior in IIS for when websites are left running in memory for 1740
        /// minutes without any execution.  This could be helpful for sites that need to be kept in
        /// memory on a more constant basis.
        /// 
        /// The default value/behavior in IIS7 is to leave this disabled.
        /// </summary>
        bool DisableAppPoolRecycle { get; set; }

        /// <summary>
        /// Sets application pool recycle time
        /// <remarks>This is only effective if the DisableAppPoolRecycle flag is false</remarks>
        /// </summary>
        int AppPoolRecycleTime { get; set; }

        /// <summary>
        /// Sets the private memory limit for the application pool.
        /// </summary>
        int? ApplicationPoolPrivateMemoryLimitKB { get; set; }

        /// <summary>
        /// Sets the max crashes before rapid fail protection disables an application pool.
        /// </summary>
        int? ApplicationPoolRapidFailProtectionMaxCrashes { get; set; }

        /// <summary>
        /// Gets the list of web configuration settings to set forcibly.
        /// </summary>
        IList<IWebConfigurationSetting<IWebConfigurationDocument>> WebConfigurationSettings { get; }

        /// <summary>
        /// Gets or sets the default handler that we allow this installation to go after
        /// </summary>
        IContentHandler ContentHandler { get; set; }

        /// <summary>
        /// Gets or sets whether to force the install to suppress all logging about new and updated web configuration.  
        /// </summary>
        bool Force { get; set; }

        /// <summary>
        /// Gets or sets the authentication settings that we need to enforce on this application
        /// </summary>
        IAuthenticationSettings AuthenticationSettings { get; set; }

        /// <summary>
        /// Gets or sets whether allowSubDirConfig should be set on the installed application.
        /// If the value is default, this setting will not be changed.
        /// </summary>
        bool? AllowSubDirConfig { get; set; }

        /// <summary>
        /// Gets or sets whether to ignore difference in physical paths and
        /// application pools of existing applications.
        /// </summary>
        bool IgnorePhysicalPathAndAppPoolDifferences { get; set; }
    }
}
