/*
 * Exposes a PowerShell command that asks a HyperspaceWebSessionCountGetter for the session count
 * of the named instance and writes that count to the pipeline. A CmdletObserver wraps the call to
 * the getter, and module import registers a short alias for the command.
 */
using System.Management.Automation;
using DorroRio.Shell.Deployment.KnowledgebaseEx;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;

namespace DorroRio.Shell.Deployment.Commands
{
	/// <summary>
	/// Returns the number of active Hyperspace web sessions that are registered with the specified instance.
	/// </summary>
	[Cmdlet(GetEcsmHSWebSessionCountCommand.CmdletVerb, GetEcsmHSWebSessionCountCommand.CmdletNoun, RemotingCapability = RemotingCapability.PowerShell, SupportsShouldProcess = true)]
	public class GetEcsmHSWebSessionCountCommand : Cmdlet, IModuleAssemblyInitializer
	{
		private const string CmdletVerb = "Get";
		private const string CmdletNoun = "ECSMHSWebSessionCount";
		private const string Alias = "gehswsncnt";

		public static string CommandName
		{
			// Yields "Get-ECSMHSWebSessionCount", the name the alias created in OnImport points
			// to.
			get { return $"{CmdletVerb}-{CmdletNoun}"; }
		}

		[Parameter(Mandatory = true)]
		[ValidateNotNullOrEmpty]
		public string InstanceName
		{
			get;
			set;
		}

		protected override void ProcessRecord()
		{
			HyperspaceWebSessionCountGetter sessionCountGetter = new HyperspaceWebSessionCountGetter(InstanceName);

			using (new CmdletObserver(this, sessionCountGetter))
			{
				int? sessionCount = sessionCountGetter.GetSessionCount();
				// A null count produces no output at all rather than a zero, so callers must treat
				// an empty result as no answer.
				if (sessionCount != null)
				{
					this.WriteObject(sessionCount.Value);
				}
			}
		}

		public void OnImport()
		{
			PowerShellHelper.CreateAlias(Alias, CommandName);
		}
	}
}
