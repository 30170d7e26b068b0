using System.Management.Automation;
using Epic.Release.Commands;

namespace DorroRio.Shell.Deployment.Commands
{
	/// <summary>
	/// Tests the connectivity and status of the Hyperspace Web redirector application.
	/// </summary>
	[Cmdlet("Test", CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
	[OutputType(typeof(void))]
	public class TestHyperspaceWebRedirectorConnectivityCommand : EcsmCommandBase
	{
		/// <summary>
		/// Declares only its name and inherits all behavior from EcsmCommandBase. The verb matches
		/// the attribute literal.
		/// </summary>
		private const string CmdletVerb = "Test";
		private const string CmdletNoun = "HyperspaceWebRedirectorConnectivity";

		public static readonly string CommandName = $"{CmdletVerb}-{CmdletNoun}";
	}
}
