using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Microsoft.Web.Administration;
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;

namespace Epic.Release.Administration.Web.Commands
{
    /// <summary>
    /// Returns a new IIS application installer object with the supplied settings.
    /// </summary>
    [Cmdlet(CommandVerb, CommandNoun, RemotingCapability = RemotingCapability.SupportedByCommand)]
    [OutputType(typeof(IisApplicationInstaller))]
    public class NewEcsmIisApplicationInstallerCommand : Cmdlet, IModuleAssemblyInitializer, IIisApplicationInstallerSettingsWithPSCredential, IIisApplicationInstallerGeneralSettings
    {
        private const string CommandVerb = VerbsCommon.New;

        private const string CommandNoun = "ECSMIISApplicationInstaller";

        public const string CommandName = CommandVerb + "-" + CommandNoun;

        private const string CommandAlias = "neiisapp";

        /// <summary>
        /// The name of the website into which to install the IIS application.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        public string WebsiteName { get; set; }

        /// <summary>
        /// The path (virtual or absolute) at which to host the IIS application. Will create nonexistent
        /// elements in the path as virtual directories. Cannot be overridden by a virtual path in <see cref="VirtualPath"/>.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        public string ApplicationPath { get; set; }

        /// <summary>
        /// The name of the application pool for the application.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        public string ApplicationPoolName { get; set; }

        /// <summary>
        /// The non-standard virtual paths to be backed by the specified file paths.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        public IDictionary VirtualPath { get; set; }
        /// <summary>
        /// Rebuilt from VirtualPath on every read. Each caller gets a fresh map that reflects the
        /// hashtable's current contents.
        /// </summary>
        VirtualPathMap IIisApplicationInstallerGeneralSettings.VirtualPaths
        {
            get
            {
                return GetPathMap();
            }
        }

        /// <summary>
        /// Set the default documents for this IIS application.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public string[] DefaultDocument { get; set; } = new string[0];
        /// <summary>
        /// A string array already satisfies IReadOnlyList, so the bound array itself is returned.
        /// </summary>
        IReadOnlyList<string> IIisApplicationInstallerGeneralSettings.DefaultDocuments =>
           GetDefaultDocuments();

        /// <summary>
        /// Paths that should be additionally configured for Basic authentication.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public string[] BasicAuthPath { get; set; } = new string[0];
        IReadOnlyList<string> IIisApplicationInstallerGeneralSettings.BasicAuthPaths => GetBasicAuthPaths();

        /// <summary>
        /// Custom HTTP headers configuration to add to the IIS Application.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public IDictionary CustomHeader { get; set; }
        /// <summary>
        /// Never null. An absent CustomHeader gives an empty map.
        /// </summary>
        IReadOnlyDictionary<string, string> IIisApplicationInstallerGeneralSettings.CustomHeaders => GetCustomHeaders();

        /// <summary>
        /// The credentials for the application pool.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        [Credential]
        public PSCredential ApplicationPoolCredential { get; set; }

        /// <summary>
        /// The user name to serve for the anonymous user for this IIS application.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public string AnonymousUserName { get; set; }

        /// <summary>
        /// Determines whether ApplicationPoolName will be configured as a system preset user,
        /// "random" custom user, "custom" user managed by IIS, or as a custom user with given credentials. Defaults
        /// to ApplicationPoolIdentity.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public ProcessModelIdentityType ApplicationPoolIdentityType { get; set; } = ProcessModelIdentityType.ApplicationPoolIdentity;

        /// <summary>
        /// The requirements and fallback logic used for establishing an SSL connection with client web browsers
        /// for this IIS application.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SslFlagOptions SslFlagOption { get; set; }

        /// <summary>
        /// Indicates whether the application pool is consuming 32-bit only applications in a 64-bit environment.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter Use32BitAppPool { get; set; }
        bool IIisApplicationInstallerGeneralSettings.Use32BitAppPool => Use32BitAppPool;

        /// <summary>
        /// Indicates whether application pool should be started after modifying its properties.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter SkipStartAppPoolAfterModification { get; set; }
        /// <summary>
        /// The switch is phrased as a skip so that leaving it out means the pool is started. The
        /// interface exposes the positive sense.
        /// </summary>
        bool IIisApplicationInstallerGeneralSettings.StartAppPoolAfterModification => !SkipStartAppPoolAfterModification;

        /// <summary>
        /// Indicates whether the user profile of the application pool's identity should be loaded.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter SkipLoadingUserProfile { get; set; }
        /// <summary>
        /// Same inversion as the start setting: no switch means the user profile is loaded.
        /// </summary>
        bool IIisApplicationInstallerGeneralSettings.LoadUserProfile => !SkipLoadingUserProfile;

        /// <summary>
        /// Indicates whether to skip NTFS permission setup for the application pool identity.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter SkipNtfsPermissionSetup { get; set; }
        bool IIisApplicationInstallerGeneralSettings.SkipNtfsPermissionSetup => SkipNtfsPermissionSetup;

        /// <summary>
        /// Indicates whether application pool recycling on regular time intervals should be disabled.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter DisableAppPoolRecycle { get; set; }
        bool IIisApplicationInstallerGeneralSettings.DisableAppPoolRecycle => DisableAppPoolRecycle;

        [Parameter(ValueFromPipelineByPropertyName = true)]
        public int AppPoolRecycleTime { get; set; } = 0;

        /// <summary>
        /// The memory limit to set on an application pool, in KB.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        [ValidateNotNull]
        public int? ApplicationPoolPrivateMemoryLimitKB { get; set; }

        /// <summary>
        ///  The maximum number of application pool failures to allow within <see cref="Microsoft.Web.Administration.ApplicationPoolFailure.RapidFailProtectionInterval"/>.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        [ValidateNotNull]
        public int? ApplicationPoolRapidFailProtectionMaxCrashes { get; set; }

        /// <summary>
        /// Comes from a virtual hook. This class supplies an empty list, and derived commands can
        /// add settings.
        /// </summary>
        IReadOnlyList<IWebConfigurationSetting<IWebConfigurationDocument>> IIisApplicationInstallerGeneralSettings.WebConfigurationSettings =>
            GetWebConfigurationSettings();

        /// <summary>
        /// This class supplies no content handler. Derived commands may override GetContentHandler
        /// to provide one.
        /// </summary>
        IContentHandler IIisApplicationInstallerGeneralSettings.ContentHandler => GetContentHandler();

        /// <summary>
        /// Whether or not to clean preexisting IIS messages. Default is false.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true)]
        public SwitchParameter Force { get; set; }
        bool IIisApplicationInstallerGeneralSettings.Force => Force;

        /// <summary>
        /// A new AuthenticationSettings object is created on every read.
        /// </summary>
        IAuthenticationSettings IIisApplicationInstallerGeneralSettings.AuthenticationSettings => new AuthenticationSettings();

        /// <summary>
        /// Always null here, because this command offers no parameter for sub-directory
        /// configuration.
        /// </summary>
        bool? IIisApplicationInstallerGeneralSettings.AllowSubDirConfig => null;

        protected override void ProcessRecord()
        {
            // The builder reads every setting through the interfaces this command implements, so
            // the command itself is passed in.
            var builder = new IisApplicationInstallerBuilder(this);

            IisApplicationInstaller installer;

            using (new CmdletObserver(this, builder))
            using (var errorWatcher = new ErrorObserver(builder))
            {
                // If Build reported an error, nothing is written, even when it returned an
                // installer.
                installer = builder.Build();
                if (errorWatcher.HasError) return;
            }

            WriteObject(installer);
        }

        /// <summary>
        /// Converts each key and value with ToString, so a PowerShell hashtable of any types
        /// becomes a string map. For example, @{ '/bin' = 'D:\bin' } gives one entry. Null values
        /// stay null. Keys whose text coincides, such as 1 and "1", make Add throw. A null
        /// VirtualPath is rejected earlier by mandatory binding.
        /// </summary>
        private VirtualPathMap GetPathMap()
        {
            var map = new Dictionary<string, string>();
            foreach (DictionaryEntry row in VirtualPath)
            {
                map.Add(row.Key?.ToString(), row.Value?.ToString());
            }

            return new VirtualPathMap(map);
        }

        /// <summary>
        /// DefaultDocument starts as an empty array, but $null can still be bound explicitly. That
        /// case yields an empty list instead.
        /// </summary>
        private IReadOnlyList<string> GetDefaultDocuments()
        {
            if (DefaultDocument == null)
            {
                return new List<string>();
            }

            return DefaultDocument;
        }

        private IReadOnlyList<string> GetBasicAuthPaths()
        {
            if (BasicAuthPath == null)
            {
                return new List<string>();
            }

            return BasicAuthPath;
        }

        /// <summary>
        /// Each header is copied as text. For example, @{ 'X-Frame-Options' = 'DENY' } becomes one
        /// entry. Keys with the same text make Add throw.
        /// </summary>
        private IReadOnlyDictionary<string, string> GetCustomHeaders()
        {
            var headers = new Dictionary<string, string>();

            if (CustomHeader == null)
            {
                return headers;
            }

            foreach (DictionaryEntry row in CustomHeader)
            {
                headers.Add(row.Key?.ToString(), row.Value?.ToString());
            }

            return headers;
        }

        protected virtual IContentHandler GetContentHandler()
        {
            return null;
        }

        protected virtual IReadOnlyList<IWebConfigurationSetting<IWebConfigurationDocument>> GetWebConfigurationSettings()
        {
            return new IWebConfigurationSetting<IWebConfigurationDocument>[0];
        }

        /// <summary>
        /// Registers the short alias on module import, so either name invokes this command.
        /// </summary>
        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias(CommandAlias, CommandName);
        }
    }
}
