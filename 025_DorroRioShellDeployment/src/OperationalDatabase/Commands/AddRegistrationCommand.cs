using Epic.Release.Administration;
using Epic.Release.Automation;
using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Communication.OperationalDatabase.Commands;
using Epic.Release.Deployment.Package;
using Epic.Release.Diagnostics;
using System;
using System.IO;
using System.Management.Automation;

namespace DorroRio.Shell.Deployment.OperationalDatabase.Commands
{
    /// <summary>
    /// Defines the PowerShell cmdlet that registers a web application with the system.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "ECSMHSWebRegistration", DefaultParameterSetName = "Properties")]
    public sealed class AddRegistrationCommand : OdbCmdletBase, IModuleAssemblyInitializer
    {
        /// <summary>
        /// Gets or sets the URI for accessing the application over the internal network.
        /// </summary>
        [Parameter]
        [Alias("Url")]
        public string InternalUrl { get; set; }

        /// <summary>
        /// Gets or sets the URI for accessing the application over the external network.
        /// </summary>
        [Parameter]
        public string ExternalUrl { get; set; }

        /// <summary>
        /// Gets or sets the path to a package or package information (PackageInfo) file.
        /// </summary>
        [Parameter(Mandatory = true)]
        public string Path { get; set; }

        /// <summary>
        /// Reads the package (or package information) and submits a registration request to the server.
        /// </summary>
        protected override void ProcessRecord()
        {
            // Only an existing file named PackageInfo.config (any case), or one ending in
            // .epicpack or .epicbase, is accepted. A directory path fails Exists and is rejected.
            var fileInfo = new FileInfo(Path);

            // Make sure we can read the input
            if (!fileInfo.Exists || (!fileInfo.Name.Equals("PackageInfo.config", StringComparison.OrdinalIgnoreCase)
                && !fileInfo.Name.EndsWith(".epicpack", StringComparison.OrdinalIgnoreCase)
                && !fileInfo.Name.EndsWith(".epicbase", StringComparison.OrdinalIgnoreCase)))
            {
                throw Knowledgebase.HSWRegisterAppInvalidFile(fileInfo.FullName);
            }

            // The parser is chosen from the file name alone, while the full Path is what gets
            // read.
            IPackageInfoCore config = this.GetConfig(fileInfo.Name);

            // Make the request
            RegisterRequest request = this.GetRequest(config);

            // Submit the request
            SiteMaintenanceResponse response = Command.Register(_connection, request);
            // A failed registration becomes a terminating error that carries the server's error
            // text.
            if (!response.Success)
            {
                throw Knowledgebase.HSWRegisterAppResponseError(response.Error);
            }
        }

        /// <summary>
        /// Retrieves package information from the specified directory or file.
        /// </summary>
        /// <param name="fileName">The name of the file to receive the configuration from.</param>
        /// <returns>A <see cref="IPackageInfoCore"/> containing information about the package.</returns>
        private IPackageInfoCore GetConfig(string fileName)
        {
            // If the input is just a PackageInfo file, use the repo parser to get that info.
            if (fileName.Equals("PackageInfo.config", StringComparison.OrdinalIgnoreCase))
            {
                // A bare PackageInfo.config is read directly, without opening a package.
                PackageInfoFactory packageInfoFactory = new PackageInfoFactory();
                return packageInfoFactory.GetCoreFromFile(this.Path);
            }

            // Input must be a package file. Parse it, directing its messages to this CmdLet.
            IPackageParser parser = new PackageParserFactory().CreatePackageParser(this.Path);
            new CmdletObserver(this, parser as IAutomationObservable);
            return parser.PackageInfo.Core;
        }

        /// <summary>
        /// Builds a <see cref="RegisterRequest"/> from a package configuration.
        /// </summary>
        /// <param name="config">The package configuration to turn into a <see cref="RegisterRequest"/>.</param>
        /// <returns>A <see cref="RegisterRequest"/> derived from the given package configuration.</returns>
        private RegisterRequest GetRequest(IPackageInfoCore config)
        {
            RegisterRequest request = new RegisterRequest
            {
                Url = ValidateAndNormalizeUrl(this.InternalUrl),
                ExternalUrl = ValidateAndNormalizeUrl(this.ExternalUrl),
                Version = config.BuildVersion,
                ServerDependencies = new System.Collections.Generic.List<string>(config.RequiredServerSUs),
                AllClientDependencies = new System.Collections.Generic.List<UpdateData>(),
                WebSUs = new System.Collections.Generic.List<string>()
            };

            // Since ValidateAndNormalizeUrl throws on bad input, reaching this check means any URL
            // that was given already parsed as absolute.
            if (string.IsNullOrEmpty(request.Url) && string.IsNullOrEmpty(request.ExternalUrl))
            {
                throw Knowledgebase.HSWRegisterAppUrlNotSpecified();
            }

            // Only the keys of IncludedWebSUs are sent. Each client dependency is wrapped in an
            // UpdateData.
            foreach (var dependency in config.RequiredClientSUs)
            {
                request.AllClientDependencies.Add(new UpdateData(dependency));
            }

            foreach (var websu in config.IncludedWebSUs.Keys)
            {
                request.WebSUs.Add(websu);
            }

            return request;
        }

        /// <summary>
        /// Validates the URI input by checking that it is of valid string format for an absolute URI.
        /// </summary>
        /// <param name="url">A string with a URI.</param>
        /// <returns>The normalized absolute URI string.</returns>
        private static string ValidateAndNormalizeUrl(string url)
        {
            // An omitted URL becomes null rather than a parse failure. Whitespace-only text is not
            // caught here, so it reaches Uri and is rejected.
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }

            try
            {
                return new Uri(url, UriKind.Absolute).AbsoluteUri;
            }
            catch (Exception e)
            {
                // Any parse failure is rethrown as KB 23290 with the original exception kept as
                // the inner exception.
                throw Knowledgebase.HSWRegisterAppInvalidUrl(url, e);
            }
        }

        #region IModuleAssemblyInitializer Members
        void IModuleAssemblyInitializer.OnImport()
        {
            // The short alias is registered when the module is imported.
            PowerShellHelper.CreateAlias("aehswreg", "Add-ECSMHSWebRegistration");
        }
        #endregion
    }
}
