using System.Management.Automation;
using Epic.Release.Commands;

namespace DorroRio.Shell.Deployment.Commands
{
	/// <summary>
	/// Repair the application pool used by the specified Hyperspace Web ECSM package.
	/// </summary>
	[Cmdlet("Repair", CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
	[OutputType(typeof(void))]
	public class RepairHyperspaceWebEcsmApplicationPoolCommand : EcsmCommandBase
	{
		/// <summary>
		/// Declares only its name. Any behavior comes from EcsmCommandBase. The verb must match the
		/// attribute literal.
		/// </summary>
		private const string CmdletVerb = "Repair";
		private const string CmdletNoun = "HyperspaceWebEcsmApplicationPool";

		/// <summary>
		/// <see cref="Cmdlet"/> name.
		/// </summary>
		public static readonly string CommandName = $"{CmdletVerb}-{CmdletNoun}";
	}
}
