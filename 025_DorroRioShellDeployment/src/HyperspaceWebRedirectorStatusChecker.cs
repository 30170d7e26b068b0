using System;
using System.Xml.Linq;
using Epic.Release.Administration.Web;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Checks if supplementary settings required for the web package deployment is installed
    /// </summary>
    /// <remarks>
    /// This class provides the functionality to check if the load balancer health check rewrite rule is configured in the Hyperspace Web Redirector rewrite rule configuration.
    /// Also, it provides the functionality to check if the Hyperspace Web Redirector IIS application is installed.
    /// </remarks>
    public class HyperspaceWebRedirectorStatusChecker : AutomationObservableBase
    {
        private readonly string _websiteName;
        private readonly string _iisApplicationPath;
        private readonly string _iisApplicationPoolName;
        private readonly string _rootPhysicalDirectoryPath;
        private readonly string _redirectorTarget;
        private readonly bool _isNetCorePackage;

        private readonly IIisOperations _iisOperations;
        private readonly IHyperspaceWebRedirectorRuleFactory _ruleFactory;
        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;
        private readonly IXmlConfigurationDocumentFactory _xmlConfigurationDocumentFactory;
        private readonly IRedirectorIisApplicationInstallerFactory _installerFactory;

        /// <summary>
        ///Initializes a new instance of <see cref="HyperspaceWebRedirectorStatusChecker"/>
        /// </summary>
        /// <param name="website">IIS website name</param>
        /// <param name="iisAppPath">Virtual path of the IIS application</param>
        /// <param name="iisAppPoolName">Identifier of an IIS application pool</param>
        /// <param name="rootPhysicalDirectory">Physical path of the root application directory</param>
        /// <param name="redirectorTarget">An alternative node, if the redirector should point anywhere other than the root node of the Hyperspace Web Application</param>
        /// <param name="isNetCorePackage">Specifies whether the package to be deployed is built on .Net Core</param>
        /// <param name="iisOperations">Provides methods to retrieve information from the IIS web server.</param>
        /// <param name="ruleFactory">Provides methods required for the creation of HyperspaceWebRedirector related rewrite rules.</param>
        /// <param name="fileSystemInfoFactory">Provides methods to monitor the file system.</param>
        /// <param name="xmlConfigurationDocumentFactory">Provides methods to operate on the xml configuration elements.</param>
        /// <param name="installerFactory">Provides methods required for creating installer to install the Hyperspace Web Redirector IIS application.</param>
        public HyperspaceWebRedirectorStatusChecker(string website, string iisAppPath, string iisAppPoolName, string rootPhysicalDirectory,
            string redirectorTarget, bool isNetCorePackage, IIisOperations iisOperations, IHyperspaceWebRedirectorRuleFactory ruleFactory,
            IFileSystemInfoFactory fileSystemInfoFactory, IXmlConfigurationDocumentFactory xmlConfigurationDocumentFactory,
            IRedirectorIisApplicationInstallerFactory installerFactory)
        {
            // Empty strings are rejected too, though the exception type says null.
            if (string.IsNullOrEmpty(website))
            {
                throw new ArgumentNullException(nameof(website));
            }
            if (string.IsNullOrEmpty(iisAppPath))
            {
                throw new ArgumentNullException(nameof(iisAppPath));
            }
            if (string.IsNullOrEmpty(iisAppPoolName))
            {
                throw new ArgumentNullException(nameof(iisAppPoolName));
            }
            if (string.IsNullOrEmpty(rootPhysicalDirectory))
            {
                throw new ArgumentNullException(nameof(rootPhysicalDirectory));
            }

            _websiteName = website;
            _iisApplicationPath = iisAppPath;
            _iisApplicationPoolName = iisAppPoolName;
            _rootPhysicalDirectoryPath = rootPhysicalDirectory;
            // redirectorTarget may be null or empty. GetLoadBalancerRedirectorRuleStatus then
            // treats the rules as installed because the redirector targets the root.
            _redirectorTarget = redirectorTarget;
            _isNetCorePackage = isNetCorePackage;

            _iisOperations = iisOperations ?? throw new ArgumentNullException(nameof(iisOperations));
            _ruleFactory = ruleFactory ?? throw new ArgumentNullException(nameof(ruleFactory));
            _fileSystemInfoFactory = fileSystemInfoFactory ?? throw new ArgumentNullException(nameof(fileSystemInfoFactory));
            _xmlConfigurationDocumentFactory = xmlConfigurationDocumentFactory ?? throw new ArgumentNullException(nameof(xmlConfigurationDocumentFactory));
            _installerFactory = installerFactory ?? throw new ArgumentNullException(nameof(installerFactory));
        }

        /// <summary>
        /// Gets the load balancer health check rewrite rule status for the Hyperspace Web Redirector IIS application.
        /// </summary>
        /// <remarks>
        /// If the load balancer health check rule is configured in the Hyperspace Web Redirector's rewrite rule configuration file, it returns installed status. 
        /// If the rule is not installed, but the Hyperspace Web Redirector IIS application is installed, then it returns partial installed status.
        /// If the Hyperspace Web Redirector IIS application is not installed, then it returns not installed status. 
        /// This check is only performed for .Net Core package and if the WARP IIS module is installed.
        /// </remarks>
        public InstallationStatus GetLoadBalancerRuleStatus()
        {
            if (!_isNetCorePackage) // The load balancer health check is only performed for .Net Core package.
            {
                return InstallationStatus.Absent;
            }

            // Without proxy support reported by IIS, the status is Absent whatever files
            // exist.
            if (!IsProxyEnabled())
            {
                return InstallationStatus.Absent;
            }

            // The rewrite rules are only inspected once the redirector application is fully
            // installed; InstalledInDifferentConfiguration or Absent is returned as is.
            InstallationStatus status = GetRedirectorIisApplicationStatus();

            if (status != InstallationStatus.Installed)
            {
                return status;
            }

            return GetLoadBalancerRedirectorRuleStatus();
        }

        private InstallationStatus GetRedirectorIisApplicationStatus()
        {
            // The redirector's physical folder is "<root>\Redirector", mapped as the application's
            // "/" virtual directory.
            string rootPath = FileSystemOperations.CombinePath(_rootPhysicalDirectoryPath, HyperspaceWebRedirectorConstants.RedirectorRelativePath);
            VirtualPath rootVirtualPath = new VirtualPath(HyperspaceWebRedirectorConstants.RootVirtualDirectory, rootPath);

            // The installer is only queried for status here; nothing is installed.
            IInstallable redirectorIisApplicationInstaller = _installerFactory.CreateInstaller(_websiteName, _iisApplicationPath, _iisApplicationPoolName, new VirtualPathMap(new[] { rootVirtualPath }));
            using(SubscribeTo(redirectorIisApplicationInstaller))
            {
                return redirectorIisApplicationInstaller.GetStatus();
            }
        }

        private InstallationStatus GetLoadBalancerRedirectorRuleStatus()
        {
            string physicalRoot = FileSystemOperations.CombinePath(_rootPhysicalDirectoryPath, HyperspaceWebRedirectorConstants.RedirectorRelativePath);
            if (string.IsNullOrEmpty(_redirectorTarget)) // When targeting the root directory, no load balancer rule needs to exist
            {
                return InstallationStatus.Installed;
            }

            bool isLoadBalancerHttpsRuleInstalled = IsLoadBalancerRuleInstalled(physicalRoot, () => _ruleFactory.GetLoadBalancerHttpsRuleSetter(_iisApplicationPath, _redirectorTarget));
            bool isLoadBalancerHttpRuleInstalled = IsLoadBalancerRuleInstalled(physicalRoot, () => _ruleFactory.GetLoadBalancerHttpRuleSetter(_iisApplicationPath, _redirectorTarget));

            // Installed requires both the HTTPS and HTTP rules.
            if (isLoadBalancerHttpsRuleInstalled && isLoadBalancerHttpRuleInstalled)
            {
                return InstallationStatus.Installed;
            }

            bool isOlderVersionLoadBalancerRuleInstalled = false;
            // There is no early exit, so every older setter is checked. Each check reads
            // rewriteRules.config again.
            foreach (IUrlRewriteRuleSetter olderVersionSetter in _ruleFactory.GetOlderVersionLoadBalancerRuleSetters(_iisApplicationPath, _redirectorTarget))
            {
                if (IsLoadBalancerRuleInstalled(physicalRoot, () => olderVersionSetter))
                {
                    isOlderVersionLoadBalancerRuleInstalled = true;
                }
            }

            // Any single current or older rule is enough for InstalledInDifferentConfiguration.
            if (isLoadBalancerHttpsRuleInstalled || isLoadBalancerHttpRuleInstalled || isOlderVersionLoadBalancerRuleInstalled)
            {
                return InstallationStatus.InstalledInDifferentConfiguration;
            }

            return InstallationStatus.Absent;
        }

        private bool IsLoadBalancerRuleInstalled(string physicalPath, Func<IUrlRewriteRuleSetter> getLoadBalancerRuleSetter)
        {
            string path = FileSystemOperations.CombinePath(physicalPath, HyperspaceWebRedirectorConstants.RewriteRuleFileName);

            IFileInfo rewriteRulesFile = _fileSystemInfoFactory.GetFile(path);
            // A missing rewriteRules.config counts as "rule not installed", so with no file the
            // result is Absent.
            if (!rewriteRulesFile.Exists)
            {
                OnVerbose($"{HyperspaceWebRedirectorConstants.RewriteRuleFileName} configuration file not found at {path}.");
                return false;
            }

            IXmlConfigurationDocument xmlConfig = _xmlConfigurationDocumentFactory.CreateXmlConfigurationDocument(path);
            XElement rootNode = xmlConfig.GetElement("rules");

            // The setter is built only after the file is found, so no setter is created when it is
            // missing.
            IUrlRewriteRuleSetter loadBalancerRuleSetter = getLoadBalancerRuleSetter();
            using (SubscribeTo(loadBalancerRuleSetter))
            {
                return loadBalancerRuleSetter.IsRuleInstalled(rootNode);
            }
        }

        private bool IsProxyEnabled()
        {
            using (SubscribeTo(_iisOperations))
            {
                return _iisOperations.IsProxyEnabled();
            }
        }
    }
}
