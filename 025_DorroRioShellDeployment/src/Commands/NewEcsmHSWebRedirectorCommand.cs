/*
 * Installs a Hyperspace Web redirector by passing the site, IIS application path, application pool
 * and physical directory, plus an optional target, redirector name, moniker and two switches, into
 * a HyperspaceWebRedirectorInstaller together with freshly built IIS, file-system, XML and
 * rewrite-rule helpers. Every parameter can bind by property name from piped objects, so Install
 * runs once per pipeline record and each resulting InstallationStatus is written out. Module
 * import registers a short alias.
 */
using System.Management.Automation;
using Epic.Release.Administration.Web;
using Epic.Release.Automation;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment.Commands
{
	/// <summary>
	/// Installs a Hyperspace Web redirector at the specified location, or reports the installation status.
	/// </summary>
	[Cmdlet(VerbsCommon.New, NewEcsmHSWebRedirectorCommand.CmdletNoun, RemotingCapability = RemotingCapability.PowerShell, SupportsShouldProcess = true)]
	[OutputType(typeof(InstallationStatus))]
	public class NewEcsmHSWebRedirectorCommand : Cmdlet, IModuleAssemblyInitializer
	{
		private const string CmdletVerb = "New";
		private const string CmdletNoun = "ECSMHSWebRedirector";
		private const string Alias = "nehswrdr";

		public static string CommandName
		{
			get { return $"{CmdletVerb}-{CmdletNoun}"; }
		}

		#region Parameters

		[Parameter(ValueFromPipelineByPropertyName = true, Mandatory = true)]
		[ValidateNotNullOrEmpty]
		public string WebsiteName
		{
			get;
			set;
		}

		[Parameter(ValueFromPipelineByPropertyName = true, Mandatory = true)]
		[ValidateNotNullOrEmpty]
		public string IisApplicationPath
		{
			get;
			set;
		}

		[Parameter(ValueFromPipelineByPropertyName = true, Mandatory = true)]
		[ValidateNotNullOrEmpty]
		public string IisApplicationPoolName
		{
			get;
			set;
		}

		[Parameter(ValueFromPipelineByPropertyName = true, Mandatory = true)]
		[ValidateNotNullOrEmpty]
		public string RootPhysicalDirectoryPath
		{
			get;
			set;
		}

		/// <summary>
		/// Optional, like CustomizedRedirectorName and MonikerApplicationName; left null when not
		/// supplied and passed to the installer as is.
		/// </summary>
		[Parameter(ValueFromPipelineByPropertyName = true)]
		public string TargetPath
		{
			get;
			set;
		}

		[Parameter(ValueFromPipelineByPropertyName = true)]
		public string CustomizedRedirectorName
		{
			get;
			set;
		}

		/// <summary>
		/// Force and IsNetCorePackage go to the installer as SwitchParameter values; a switch that
		/// is not given is false.
		/// </summary>
		[Parameter(ValueFromPipelineByPropertyName = true)]
		public SwitchParameter Force
		{
			get;
			set;
		}

		[Parameter(ValueFromPipelineByPropertyName = true)]
		public SwitchParameter IsNetCorePackage
		{
			get;
			set;
		}

		[Parameter(ValueFromPipelineByPropertyName = true)]
		public string MonikerApplicationName
		{
			get;
			set;
		}

		#endregion

		#region Cmdlet overrides
		protected override void ProcessRecord()
		{
			IisPathOperations iisPathOperations = new IisPathOperations();

			// Argument order must match the installer's constructor: the four mandatory strings,
			// then TargetPath, CustomizedRedirectorName, MonikerApplicationName, the two switches,
			// then the helpers. Swapping adjacent string arguments would still compile but bind
			// the wrong values.
			var redirectorInstaller = new HyperspaceWebRedirectorInstaller(WebsiteName,
				IisApplicationPath,
				IisApplicationPoolName,
				RootPhysicalDirectoryPath,
				TargetPath,
				CustomizedRedirectorName,
				MonikerApplicationName,
				Force,
				IsNetCorePackage,
				new ApplicationPoolOperations(),
				iisPathOperations,
				new HyperspaceWebRedirectorRuleFactory(),
				new SystemFileSystemInfoFactory(),
				new WebConfigurationDocumentFactory(),
				new XmlConfigurationDocumentFactory(),
				new HyperspaceWebRewriteRulePathMatcher());

			using (new CmdletObserver(this, redirectorInstaller))
			{
				// A new installer is built for each record, so no installer state carries over
				// between piped inputs.
				InstallationStatus status = redirectorInstaller.Install();
				this.WriteObject(status);
			}
		}

		public void OnImport()
		{
			PowerShellHelper.CreateAlias(Alias, CommandName);
		}
		#endregion // Cmdlet overrides
	}
}
