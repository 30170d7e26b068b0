using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Deployment.Package;
using Epic.Release.Versioning;

namespace DorroRio.Shell.Deployment
{
	/// <summary>
	/// Options read by HyperspaceWebPackageBuilder when it creates the package and its
	/// configuration settings.
	/// </summary>
	public class HyperspaceWebPackageConfiguration:DeploymentPackageConfiguration, IHyperspaceWebPackageConfiguration
	{
		/// <summary>
		/// Environment configuration
		/// </summary>
		public OdbEnvironment EnvironmentConfiguration { get; set; }

		/// <summary>
		/// Flag for whether to deny users standalone login access
		/// </summary>
		public bool DenyStandaloneLoginAccess { get; set; }

		/// <summary>
		/// Flag for whether to deny OAuth2 authorization
		/// </summary>
		public bool DenyOAuth2Authorization { get; set; }

		/// <summary>
		/// Flag for whether to set sessions to external only
		/// </summary>
		public bool SetSessionsExternalOnly { get; set; }

		/// <summary>
		/// Flag for whether to allow URL rewrite rules
		/// </summary>
		public bool AllowUrlRewriteRules { get; set; }

		/// <summary>
		/// Flag for whether the session migration configuration will be set
		/// </summary>
		public bool SetSessionMigrationConfiguration { get; set; }

		/// <summary>
		/// If the session migration configuration is to be set, this flag defines whether session migration is enabled
		/// </summary>
		public bool SessionMigrationEnabled { get; set; }

		/// <summary>
		/// If the session migration configuration is to be set, this value determines the initial delay in seconds
		/// </summary>
		public int InitialDelayInSeconds { get; set; }

		/// <summary>
		/// If the session migration configuration is to be set, this value determines the load balancer cookie name
		/// </summary>
		public string LoadBalancerCookieName { get; set; }

		/// <summary>
		/// If provided, configures Hyperspace to connect to state using this session store pipe name
		/// </summary>
		public string SessionStorePipeName { get; set; }
		/// <summary>
		/// Source for the access settings evaluator. Leave it null when the version is unknown.
		/// </summary>
		public PackageVersion Version { get; set; }
		/// <summary>
		/// Returns false with a null evaluator when Version is unset. Otherwise it builds a new
		/// evaluator from Version on every call.
		/// </summary>
		public bool TryGetAccessSettingsVersionEvaluator(out IAccessSettingsVersionEvaluator accessSettingsVersionEvaluator)
		{
			if (Version == null)
			{
				accessSettingsVersionEvaluator = null;
				return false;
			}

			accessSettingsVersionEvaluator = new AccessSettingsVersionEvaluator(Version);
			return true;
		}

		/// <summary>
		/// Determines if configuration is for a standalone Hyperspace Server perimeter webserver.
		/// </summary>
		public bool IsPerimeterServer { get; set; }

		/// <summary>
		/// Certificate name pattern used to create SSL binding
		/// </summary>
		public string CertificateNamePattern { get; set; }

		/// <summary>
		/// Is package built for NetCore
		/// </summary>
		public bool IsNetCorePackage { get; set; }

		/// <summary>
		/// Passed, together with the first web application's pool user, to the diagnostics
		/// settings. It is used only for .NET Core packages.
		/// </summary>
		public string TraceXDirectory { get; set; }
	}
}
