using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DorroRio.Shell.Deployment.KnowledgebaseEx;
using Epic.Release.Administration.Web;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment
{
	/// <summary>
	/// Component that installs and configures the IIS components that comprise the Hyperspace web redirector.
	/// </summary>
	public class HyperspaceWebRedirectorInstaller : AutomationObservableBase
	{
		#region Fields
		private readonly string _websiteName;
		private readonly string _iisApplicationPath;
		private readonly string _iisApplicationPoolName;
		private readonly string _rootPhysicalDirectoryPath;
		private readonly string _redirectorTarget;
		private readonly string _customizedRedirectorName;
		private readonly string _monikerApplicationName;
		private readonly bool _isNetCorePackage;
		private readonly bool _force;
		private readonly IApplicationPoolOperations _appPoolOps;
		private readonly IIisPathOperations _iisPathOperations;
		private readonly IHyperspaceWebRedirectorRuleFactory _ruleFactory;
		private readonly IFileSystemInfoFactory _fileSystemInfoFactory;
		private readonly IWebConfigurationDocumentFactory _webConfigurationDocumentFactory;
		private readonly IXmlConfigurationDocumentFactory _xmlConfigurationDocumentFactory;
		private readonly IRewriteRulePathMatcher _rewriteRulePathMatcher;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the HyperspaceWebRedirectorInstaller class.
		/// </summary>
		/// <param name="website">The name of the WebSite in IIS that will host the Hyperspace web redirector.</param>
		/// <param name="iisAppPath">The IIS application path as known to IIS ("/" for IIS root application).</param>
		/// <param name="iisAppPoolName">The name of the IIS application pool associated with the Hyperspace web redirector.</param>
		/// <param name="rootPhysicalDirectory">The root physical directory where the Hyperspace web redirector will be installed.</param>
		/// <param name="redirectorTarget">The Hyperspace web handler application path that requests will be redirected to.</param>
		/// <param name="customizedRedirectorName">The name of the redirector if applications are accessed via customized redirector paths. For example, "diag" in ".../Diag/...". If not null and different from iisAppPath, rules will be created to redirect from this path to iisAppPath.</param>
		/// <param name="monikerApplicationName">The name of the version-independent Interconnect Moniker application (e.g., "Interconnect" in ".../Interconnect/LP/...").</param>
		/// <param name="force">When specified, requests that the IIS resources be upgraded even if versions match.</param>
		/// <param name="isNetCorePackage">True if the package being installed is built on .Net Core, false if it's built on .Net Framework.</param>
		/// <param name="appPoolOps">The IApplicationPoolOperations implementation that will be used to perform operations on IIS application pools.</param>
		/// <param name="iisPathOperations">The IIisPathOperations implementation that will be used to perform operations on IIS paths.</param>
		/// <param name="ruleFactory">The rule factory for redirector rules.</param>
		/// <param name="fileSystemInfoFactory">The file system info factory for disk-related operations.</param>
		/// <param name="webConfigurationDocumentFactory">The web configuration document ffactory for web.config-related operations.</param>
		/// <param name="xmlConfigurationDocumentFactory">The factory for XML configuration documents.</param>
		/// <param name="rewriteRulePathMatcher">The path matcher for URL rewrite rules.</param>
		public HyperspaceWebRedirectorInstaller(string website, string iisAppPath, string iisAppPoolName, string rootPhysicalDirectory, string redirectorTarget, string customizedRedirectorName, string monikerApplicationName, bool force, bool isNetCorePackage,
			IApplicationPoolOperations appPoolOps, IIisPathOperations iisPathOperations, IHyperspaceWebRedirectorRuleFactory ruleFactory, IFileSystemInfoFactory fileSystemInfoFactory, IWebConfigurationDocumentFactory webConfigurationDocumentFactory,
			IXmlConfigurationDocumentFactory xmlConfigurationDocumentFactory, IRewriteRulePathMatcher rewriteRulePathMatcher)
		{
			if (string.IsNullOrEmpty(website))
			{
				throw new ArgumentNullException("website");
			}
			if (string.IsNullOrEmpty(iisAppPath))
			{
				throw new ArgumentNullException("iisAppPath");
			}
			if (string.IsNullOrEmpty(iisAppPoolName))
			{
				throw new ArgumentNullException("iisAppPoolName");
			}
			if (string.IsNullOrEmpty(rootPhysicalDirectory))
			{
				throw new ArgumentNullException("rootPhysicalDirectory");
			}

			_websiteName = website;
			_iisApplicationPath = iisAppPath;
			_iisApplicationPoolName = iisAppPoolName;
			_rootPhysicalDirectoryPath = rootPhysicalDirectory;
			_redirectorTarget = redirectorTarget;
			_customizedRedirectorName = customizedRedirectorName;
			_monikerApplicationName = monikerApplicationName;
			_force = force;
			_isNetCorePackage = isNetCorePackage;
			_appPoolOps = appPoolOps ?? throw new ArgumentNullException(nameof(appPoolOps));
			_iisPathOperations = iisPathOperations ?? throw new ArgumentNullException(nameof(iisPathOperations));
			_ruleFactory = ruleFactory ?? throw new ArgumentNullException(nameof(ruleFactory));
			_fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
			_webConfigurationDocumentFactory = webConfigurationDocumentFactory ?? throw new ArgumentNullException(nameof(webConfigurationDocumentFactory));
			_xmlConfigurationDocumentFactory = xmlConfigurationDocumentFactory ?? throw new ArgumentNullException(nameof(xmlConfigurationDocumentFactory));
			_rewriteRulePathMatcher = rewriteRulePathMatcher ?? throw new ArgumentNullException(nameof(rewriteRulePathMatcher));
		}
		#endregion

		#region Methods
		/// <summary>
		/// Installs the Hyperspace web redirector components into IIS.
		/// </summary>
		/// <returns>An installation status reflecting the result of the installation request.</returns>
		public InstallationStatus Install()
		{
			// Order matters: stale root rules are cleared first so they cannot intercept requests.
			// Each step returns its own non-Installed status unchanged. The redirector's own pool
			// is recycled only after every step has succeeded.
			if (!RemoveConflictingOrphanedCustomRedirectorRules())
			{
				return InstallationStatus.Broken;
			}

			var customizeNameResult = InstallCustomizedName();
			if (customizeNameResult != InstallationStatus.Installed)
			{
				return customizeNameResult;
			}

			var installResult = InstallRedirector();
			if (installResult != InstallationStatus.Installed)
			{
				return installResult;
			}

			RecycleAppPool(_iisApplicationPoolName);
			return installResult;
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Returns false only when a matching rule either has no parsable target or targets an
		/// application that still exists. A missing root application, a missing rewriteRules.config
		/// or a missing rules element all count as success.
		/// </summary>
		private bool RemoveConflictingOrphanedCustomRedirectorRules()
		{
			// a previous installation may have added custom redirector rules at root level. if those rules are orphaned (i.e., they redirect to omitted WebApis),
			// those rules will fire before IIS has a chance to return 404. therefore, any such orphaned rules must be removed.
			// one additional restriction is that we can only remove the rules without recycling the app pool if the website is still running. otherwise, the rules
			// will be removed by the deployment pipeline later since the rewrite rule file location is the same for redirectors and WebApis when no moniker is used.
			if (!TryGetRootConfigurationDocument(out var configurationDocument))
			{
				return true;
			}

			var rulesElement = configurationDocument.GetElement("rules");
			if (rulesElement == null)
			{
				return true;
			}

			// The matcher gets the normalized form of the application path, which the warning
			// message also uses.
			string normalizedAppPath;
			using (SubscribeTo(_iisPathOperations))
			{
				normalizedAppPath = _iisPathOperations.EnsureValidPathString(_iisApplicationPath);
			}

			bool deletedAnyRule = false;
			// The snapshot is needed because calling rule.Remove() on a live Elements() sequence
			// would end the loop early and skip later rules.
			foreach (var rule in rulesElement.Elements().ToList())
			{
				var ruleName = rule.Attribute("name")?.Value;
				if (_rewriteRulePathMatcher.RuleMatchesPath(new RewriteRulePathMatchInput(rule, normalizedAppPath)))
				{
					// found potential installer-placed rule. attempt to extract the target path to verify that it's an orphaned 'redirector-to-old-webapi' rule.
					var targetPath = ExtractRuleTargetApplicationPath(rule);
					// A matching rule whose target cannot be parsed cannot be proven orphaned, so
					// installation fails rather than deleting it.
					if (string.IsNullOrEmpty(targetPath))
					{
						OnError(new HSWebConflictingRedirectorRuleErrorData(_iisApplicationPath, ruleName, this));
						return false;
					}

					bool apiSubtreeExists;
					using (SubscribeTo(_iisPathOperations))
					{
						apiSubtreeExists = _iisPathOperations.ExistsApplicationWithChildren(_websiteName, targetPath);
					}

					if (!apiSubtreeExists)
					{
						OnWarning($"Removing orphaned custom redirector rule '{ruleName}' that redirects '{normalizedAppPath}' to non-existent target '{targetPath}'");
						rule.Remove();
						deletedAnyRule = true;
					}
					else
					{
						// if the webapi subtree still exists, don't remove the rules and just fail installation.
						OnError(new HSWebConflictingRedirectorRuleErrorData(_iisApplicationPath, ruleName, targetPath, this));
						return false;
					}
				}
			}

			// The file is committed once, and only when something was removed. The root pool is
			// then recycled so it drops the removed rules. If that pool cannot be found, no
			// recycle happens and the step still succeeds.
			if (deletedAnyRule)
			{
				configurationDocument.Commit();
				if (TryGetRootAppPoolName(out var rootAppPoolName))
				{
					RecycleAppPool(rootAppPoolName);
				}
			}

			return true;
		}

		/// <summary>
		/// Writes site-root rules only when a customized name that differs from the application
		/// path is set, or when a moniker is set. Otherwise it succeeds without touching anything.
		/// </summary>
		private InstallationStatus InstallCustomizedName()
		{
			var setMoniker = !string.IsNullOrWhiteSpace(_monikerApplicationName);
			// Unlike the moniker, only null turns this off. An empty name still goes through
			// normalization and comparison below.
			var setCustomizedRedirectorName = _customizedRedirectorName != null;
			using (SubscribeTo(_iisPathOperations))
			{
				// Only the customized name is normalized before the case-insensitive comparison;
				// the application path is used as given.
				setCustomizedRedirectorName = setCustomizedRedirectorName && !string.Equals(_iisPathOperations.EnsureValidPathString(_customizedRedirectorName), _iisApplicationPath,
					StringComparison.OrdinalIgnoreCase);
			}
			if (!setCustomizedRedirectorName && !setMoniker)
			{
				// redirector is not operating in a name customized scenario and will not be used to route WebApi traffic
				return InstallationStatus.Installed;
			}

			// Here a missing root application is an error, unlike in the orphan-rule step where it
			// just means there is nothing to clean.
			if (!TryGetRootIisApplicationPhysicalPath(out var rootPhysicalPath))
			{
				OnError(IisApplicationHelper.GetIisWebSiteNotFoundError(_websiteName, this));
				return InstallationStatus.Broken;
			}
			if (!TryGetRootAppPoolName(out var appPoolName))
			{
				OnError(IisApplicationHelper.GetIisAppPoolNotFoundForAppError(_websiteName, "/", this));
				return InstallationStatus.Broken;
			}
			var webConfig = FileSystemOperations.CombinePath(rootPhysicalPath, "web.config");

			// create the web.config file if it doesn't exist; UrlRewriteExternalRuleFileSetting fails without it
			CreateWebConfigFileIfNeeded(webConfig);

			// The same external file name is used at the site root and in the Redirector folder.
			IWebConfigurationSetting<IWebConfigurationDocument> setting = new UrlRewriteExternalRuleFileSetting("rewriteRules.config");
			using (SubscribeTo(setting))
			{
				var config = _webConfigurationDocumentFactory.CreateWebConfigurationDocument(webConfig);
				// This must be read before SetConfiguration below. Once the external file is
				// referenced, CheckConfiguration passes and inline web.config rules would no
				// longer be carried over.
				var webConfigRulesElement = GetWebConfigRulesElement(setting, config);
				// Setters run in list order: the custom rule, then the load balancer pair, then
				// the moniker pair.
				var ruleSetters = new List<Func<IUrlRewriteRuleSetter>>();
				if (setCustomizedRedirectorName)
				{
					ruleSetters.Add(() =>
						_ruleFactory.GetCustomRuleSetter(_customizedRedirectorName, _iisApplicationPath));
				}
				if (_isNetCorePackage)
				{
					ruleSetters.AddRange(GetNetCoreWebSiteLevelRuleSetters(setCustomizedRedirectorName));
				}

				CreateOrUpdateExternalConfigFile(rootPhysicalPath, ruleSetters, webConfigRulesElement);
				setting.SetConfiguration(config, "/", false);
			}

			// NOTE: This recycle is required in the case where there is a moniker and the IIS root path doesn't exist.
			//       In that case, the light-weight IisApplicationInstaller won't request a recycle (as it has nothing to do).
			//       The currenht web.config will not yet have the moniker changes, so we need to recycle to get those changes applied.
			RecycleAppPool(appPoolName);

			return InstallationStatus.Installed;
		}

		/// <summary>
		/// The load balancer pair is added only when the custom rule is required. The moniker pair
		/// is added whenever the moniker is not blank. Each pair is added HTTPS first, then HTTP.
		/// </summary>
		private IReadOnlyList<Func<IUrlRewriteRuleSetter>> GetNetCoreWebSiteLevelRuleSetters(bool customizedRedirectorNameSetAndRuleRequired)
		{
			var ruleSetters = new List<Func<IUrlRewriteRuleSetter>>();
			if (customizedRedirectorNameSetAndRuleRequired)
			{
				ruleSetters.Add(() => 
					_ruleFactory.GetCustomLoadBalancerHttpsRuleSetter(_customizedRedirectorName, _iisApplicationPath));
				ruleSetters.Add(() =>
					_ruleFactory.GetCustomLoadBalancerHttpRuleSetter(_customizedRedirectorName, _iisApplicationPath));
			}
			if (!string.IsNullOrWhiteSpace(_monikerApplicationName))
			{
				ruleSetters.Add(() =>
					_ruleFactory.GetVersionIndependentToRedirectorHttpsRuleSetter(_monikerApplicationName, _iisApplicationPath));
				ruleSetters.Add(() =>
					_ruleFactory.GetVersionIndependentToRedirectorHttpRuleSetter(_monikerApplicationName, _iisApplicationPath));
			}
			else
			{
				OnVerbose("Moniker application name is not set. Skipping setting version-independent to redirector rule.");
			}
		
			return ruleSetters;
		}

		/// <summary>
		/// Returns null when the external file is already referenced. It may also be null when
		/// web.config has no rewrite rules section.
		/// </summary>
		private static XElement GetWebConfigRulesElement(IWebConfigurationSetting<IWebConfigurationDocument> configSetting,
			IWebConfigurationDocument webConfiguration)
		{
			//If the external rule file is already referenced, there are no web.config rules to transfer.
			return !configSetting.CheckConfiguration(webConfiguration)
				? ((IXmlConfigurationDocument) webConfiguration).GetElement("configuration/system.webServer/rewrite/rules")
				: null;
		}

		private bool TryGetRootIisApplicationPhysicalPath(out string path)
		{
			using (SubscribeTo(_iisPathOperations))
			{
				// An empty application path addresses the site's root application. The physical
				// path is expanded because IIS paths may hold variables such as %SystemDrive%.
				if (_iisPathOperations.GetApplicationPhysicalPath(_websiteName, string.Empty, out path))
				{
					path = Environment.ExpandEnvironmentVariables(path);
					return true;
				}
				return false;
			}
		}

		private bool TryGetRootAppPoolName(out string appPoolName)
		{
			using (SubscribeTo(_appPoolOps))
			{
				return _appPoolOps.TryGetAppPoolOfApplication(_websiteName, string.Empty, out appPoolName);
			}
		}

		/// <summary>
		/// An existing web.config is never touched. The file is written only when it is absent.
		/// </summary>
		private void CreateWebConfigFileIfNeeded(string webConfig)
		{
			OnVerbose($"Checking web.config file at {webConfig}");
			var webConfigInfo = _fileSystemInfoFactory.GetFile(webConfig);
			if (!webConfigInfo.Exists)
			{
				OnVerbose($"Web.config file not found at {webConfig}. Attempting to create.");
				const string emptyConfigFileContent = "<?xml version=\"1.0\" encoding=\"UTF - 8\"?>" +
				                                      "<configuration><system.webServer></system.webServer></configuration>";
				var emptyWebConfigDoc = XDocument.Load(new StringReader(emptyConfigFileContent));
				using (var fileStream = webConfigInfo.Open(FileMode.Create, FileAccess.Write, FileShare.None))
				{
					emptyWebConfigDoc.Save(fileStream);
				}
			}
		}

		private InstallationStatus InstallRedirector()
		{
			// Redirector content always lives in a "Redirector" folder under the root directory.
			var redirectorPath = FileSystemOperations.CombinePath(_rootPhysicalDirectoryPath, "Redirector");

			// make sure the redirector path exists
			_fileSystemInfoFactory.GetDirectory(redirectorPath).Create();

			var virtualPath = new VirtualPath("/", redirectorPath);

			IisApplicationInstaller iisAppInstaller = new IisApplicationInstaller
			{
				WebsiteName = _websiteName,
				ApplicationPath = _iisApplicationPath,
				ApplicationPoolName = _iisApplicationPoolName,
				VirtualPaths = new VirtualPathMap(new[] {virtualPath}),
				Force = _force
			};

			// add the address rewrite rule
			if (_redirectorTarget != null)
			{
				// Runs only with a target. Without one, the application is installed with no
				// rules, no external-file setting and no content handler set here.
				var ruleSetters = new List<Func<IUrlRewriteRuleSetter>>
				{
					() => _ruleFactory.GetRedirectorRuleSetter(_iisApplicationPath, _redirectorTarget)
				};
				if (_isNetCorePackage)
				{
					ruleSetters.Add(() => _ruleFactory.GetLoadBalancerHttpsRuleSetter(_iisApplicationPath, _redirectorTarget));
					ruleSetters.Add(() =>
						_ruleFactory.GetLoadBalancerHttpRuleSetter(_iisApplicationPath, _redirectorTarget));
				}
				// The rules file is written before the application installer runs. No web.config
				// rules are transferred at this level.
				CreateOrUpdateExternalConfigFile(redirectorPath, ruleSetters);

				//Ensure that URL rewrite references the external config file.
				IWebConfigurationSetting<IWebConfigurationDocument> urlRewriteConfigSetting = new UrlRewriteExternalRuleFileSetting("rewriteRules.config");

				iisAppInstaller.WebConfigurationSettings.Add(urlRewriteConfigSetting);
				iisAppInstaller.ContentHandler = new HyperspaceWebRedirectorInstallerContentHandler();
			}

			using (SubscribeTo(iisAppInstaller))
			{
				return iisAppInstaller.AsInstallable().Install(false, false);
			}
		}

		/// <summary>
		/// Existing rules in the file are kept. Transferred web.config rules go in before any
		/// setter runs, so setters configure a section that already holds them.
		/// </summary>
		private void CreateOrUpdateExternalConfigFile(string physicalPath, IReadOnlyList<Func<IUrlRewriteRuleSetter>> rulerSetters, XElement previousWebConfigRulesElement = null)
		{
			var externalConfigFilePath = FileSystemOperations.CombinePath(physicalPath, "rewriteRules.config");
			CreateExternalConfigFileIfNeeded(externalConfigFilePath);

			var doc = _xmlConfigurationDocumentFactory.CreateXmlConfigurationDocument(externalConfigFilePath);
			var rulesElement = doc.GetElement("rules");

			//Transfer existing rules before setting new rules
			if (previousWebConfigRulesElement?.HasElements == true)
			{
				// LINQ to XML copies elements that already have a parent, so the web.config
				// document keeps its own rules.
				rulesElement.Add(previousWebConfigRulesElement.Elements());
			}

			foreach (var ruleSetter in rulerSetters)
			{
				SetRulesElement(rulesElement, ruleSetter);
			}

			// A single commit is made after all setters have configured the section.
			doc.Commit();
		}

		private void CreateExternalConfigFileIfNeeded(string externalConfigFilePath)
		{
			OnVerbose($"Checking external rewrite config file at {externalConfigFilePath}.");
			var externalConfigFileInfo = _fileSystemInfoFactory.GetFile(externalConfigFilePath);
			if (!externalConfigFileInfo.Exists)
			{
				OnVerbose($"Rewrite rule configuration file not found at {externalConfigFilePath}. Attempting to create.");
				const string emptyConfigFileContent = "<?xml version=\"1.0\" encoding=\"UTF - 8\"?>" +
													  "<rules></rules>";
				var emptyExternalConfig = XDocument.Load(new StringReader(emptyConfigFileContent));
				using (var fileStream = externalConfigFileInfo.Open(FileMode.Create, FileAccess.Write, FileShare.None))
				{
					emptyExternalConfig.Save(fileStream);
				}
			}
		}

		private void SetRulesElement(XElement rulesElement, Func<IUrlRewriteRuleSetter> getRuleSetter)
		{
			// Setters are only built here, one at a time, so each is subscribed to while it
			// configures the section.
			var ruleSetter = getRuleSetter();
			using (SubscribeTo(ruleSetter))
			{
				ruleSetter.ConfigureRuleInSection(rulesElement);
			}
		}

		/// <summary>
		/// Returns false without reporting an error when the root application or its
		/// rewriteRules.config is missing.
		/// </summary>
		private bool TryGetRootConfigurationDocument(out IXmlConfigurationDocument configurationDocument)
		{
			if (!TryGetRootIisApplicationPhysicalPath(out var rootPhysicalPath))
			{
				// Root IIS application last known to have access to this redirector has been removed.
				configurationDocument = null;
				return false;
			}

			var externalConfigFilePath = FileSystemOperations.CombinePath(rootPhysicalPath, "rewriteRules.config");
			var externalDocFileInfo = _fileSystemInfoFactory.GetFile(externalConfigFilePath);
			if (!externalDocFileInfo.Exists)
			{
				// the external file doesn't exist yet
				configurationDocument = null;
				return false;
			}

			configurationDocument = _xmlConfigurationDocumentFactory.CreateXmlConfigurationDocument(externalConfigFilePath);
			return true;
		}

		private string ExtractRuleTargetApplicationPath(XElement rule)
		{
			var actionElement = rule.Element("action");
			if (actionElement == null)
			{
				return null;
			}
			var urlValue = actionElement.Attribute("url")?.Value;
			if (string.IsNullOrEmpty(urlValue))
			{
				return null;
			}

			// url value is in the form: {HTTP_HOST}/target_application_path?...; but potentially there are correlation IDs added in there, hence the following normalization.
			// we need to replace {HTTP_HOST} with "localhost" in order for Uri to parse it. To avoid removing HTTP_HOST from other important places, we initially split at the '{' character.
			var normalizedUrlValue = urlValue.Replace("{HTTP_HOST}", "localhost").Split('{')[0];
			if (Uri.TryCreate(normalizedUrlValue, UriKind.Absolute, out var redirectUri))
			{
				// the final '/' should be removed (if present) to match how other parts of the installation normalize target application paths
				return redirectUri.AbsolutePath.TrimEnd('/');
			}
			return null;
		}

		/// <summary>
		/// Recycles exactly the one named pool.
		/// </summary>
		private void RecycleAppPool(string appPoolName)
		{
			using (SubscribeTo(_appPoolOps))
			{
				_appPoolOps.Recycle(new[] {appPoolName});
			}
		}
		#endregion
	}
}
