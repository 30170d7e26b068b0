/*
 * Turns a redirector deployment model into one call to the redirector installer. Execute copies
 * the model's values into a new installer, supplies freshly created IIS, file-system, XML and
 * rewrite-rule helpers, and then runs Install. The model is kept from construction but read only
 * when Execute runs, so property changes made before then take effect.
 */
using System;
using DorroRio.Shell.Deployment;
using Epic.Release.Administration.Web;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Xml;

namespace DorroRio.Shell.Distributed.Actions
{
    public class DeployHyperspaceWebRedirector : ObservableOperationBase
    {
        private readonly DeployHyperspaceWebRedirectorModel _configuration;

        public DeployHyperspaceWebRedirector(DeployHyperspaceWebRedirectorModel configuration)
        {
            // A null model is rejected here so Execute can read its properties without checks;
            // empty property values are not rejected at this point.
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        /// <inheritdoc />
        public override void Execute()
        {
            // Arguments are positional, and the literal true sits between the moniker name and the
            // .NET Core flag, so any reordering must match the installer constructor's signature
            // exactly.
            var redir = new HyperspaceWebRedirectorInstaller(_configuration.WebsiteName,
                                                             _configuration.IisApplicationPath,
                                                             _configuration.IisApplicationPoolName,
                                                             _configuration.RootPhysicalDirectoryPath,
                                                             _configuration.TargetPath,
                                                             _configuration.CustomizedRedirectorName,
                                                             _configuration.MonikerApplicationName,
                                                             true,
                                                             _configuration.IsNetCorePackage,
                                                             new ApplicationPoolOperations(),
                                                             new IisPathOperations(),
                                                             new HyperspaceWebRedirectorRuleFactory(),
                                                             new SystemFileSystemInfoFactory(),
                                                             new WebConfigurationDocumentFactory(),
                                                             new XmlConfigurationDocumentFactory(),
                                                             new HyperspaceWebRewriteRulePathMatcher());
            // The subscription is held only while Install runs, and the using block disposes it
            // even if Install throws.
            using (SubscribeTo(redir))
            {
                redir.Install();
            }
        }
    }
}
