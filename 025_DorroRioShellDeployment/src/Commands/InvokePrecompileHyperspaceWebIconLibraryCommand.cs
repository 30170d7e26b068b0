/*
 * Runs the executable given by CompilerPath as a child process through ProcessRunner, allowing up
 * to ten minutes, and writes its exit code to the pipeline as an int. The work happens in
 * BeginProcessing, so it runs once per invocation whatever the pipeline input.
 */
using System;
using System.Management.Automation;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using Epic.Release.Threading.Processes;

namespace DorroRio.Shell.Deployment.Commands
{
	/// <summary>
	/// Runs the aspnet_compiler.exe command to precompile the HyperspaceWeb Icon library.
	/// </summary>
	[Cmdlet(CmdletVerb, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
	[OutputType(typeof(int))]
	public class InvokePrecompileHyperspaceWebIconLibraryCommand : Cmdlet
	{
		private const string CmdletVerb = "Invoke";
		private const string CmdletNoun = "ECSMHSWebPrecompileIconLib";

		public static readonly string CmdletName = $"{CmdletVerb}-{CmdletNoun}";

		[Parameter(Mandatory = true, Position = 1)]
		[ValidateNotNull]
		public string CompilerPath
		{
			get;
			set;
		}

		protected override void BeginProcessing()
		{
			int exitCode = PrecompileIconLibrary();
			this.WriteObject(exitCode);
		}

		private int PrecompileIconLibrary()
		{
			IProcessRunnerInput compilerInput = new ProcessRunnerInput(CompilerPath) { Timeout = TimeSpan.FromMinutes(10) };
			ProcessRunner runner = new ProcessRunner();

			// The observer is created before Run and disposed only after the exit code is read, so
			// it spans the whole process run.
			using (new CmdletObserver(this, runner))
			{
				IProcessOutput compilerOutput = runner.Run(compilerInput);
				return compilerOutput.ExitCode;
			}
		}
	}
}
