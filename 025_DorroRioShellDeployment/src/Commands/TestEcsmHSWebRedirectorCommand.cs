/*
 * Reports the state of a Hyperspace Web redirector by building a
 * HyperspaceWebRedirectorStatusChecker from the site, IIS application, pool, physical directory,
 * optional target and the .NET Core switch, along with IIS, rule, file-system, XML and installer
 * factories. It writes out the InstallationStatus that GetLoadBalancerRuleStatus returns. It
 * shares its noun and most parameter names with the New command, so the same piped objects can
 * feed both.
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
	[Cmdlet(VerbsDiagnostic.Test, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell, SupportsShouldProcess = true)]
	[OutputType(typeof(InstallationStatus))]
	public class TestEcsmHSWebRedirectorCommand : Cmdlet, IModuleAssemblyInitializer
	{
		private const string CmdletVerb = "Test";
		private const string CmdletNoun = "ECSMHSWebRedirector";
		private const string Alias = "tehswrdr";

		public static readonly string CommandName = $"{CmdletVerb}-{CmdletNoun}";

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

		[Parameter(ValueFromPipelineByPropertyName = true)]
		public string TargetPath
		{
			get;
			set;
		}

		/// <summary>
		/// Unlike the New command, IsNetCorePackage is mandatory here, so it must be bound on every
		/// call, explicitly or from a piped property.
		/// </summary>
		[Parameter(ValueFromPipelineByPropertyName = true, Mandatory = true)]
		public SwitchParameter IsNetCorePackage
		{
			get;
			set;
		}

		protected override void ProcessRecord()
		{
			HyperspaceWebRedirectorStatusChecker checker = new HyperspaceWebRedirectorStatusChecker(WebsiteName,
				IisApplicationPath,
				IisApplicationPoolName,
				RootPhysicalDirectoryPath,
				TargetPath,
				IsNetCorePackage,
				new IisOperations(() => new ServerManagerAdapter()),
				new HyperspaceWebRedirectorRuleFactory(),
				new SystemFileSystemInfoFactory(),
				new XmlConfigurationDocumentFactory(),
				new RedirectorIisApplicationInstallerFactory());

			using (new CmdletObserver(this, checker))
			{
				// One checker is built per record, and its status is written inside the observer
				// scope.
				InstallationStatus status = checker.GetLoadBalancerRuleStatus();
				this.WriteObject(status);
			}
		}

		public void OnImport()
		{
			PowerShellHelper.CreateAlias(Alias, CommandName);
		}
	}
}
