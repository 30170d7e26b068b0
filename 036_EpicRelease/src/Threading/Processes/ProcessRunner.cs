using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;

namespace Epic.Release.Threading.Processes
{
	/// <summary>
	/// Runs a process hidden, capturing its output. A process that outlives its timeout is killed and a
	/// TimeoutException thrown; an exit code outside the input's success codes throws StatusCodeException.
	/// </summary>
	public class ProcessRunner : AutomationObservableBase, IProcessRunner
	{
		/// <summary>Runs on the calling thread from start to end, so its messages reach observers (a cmdlet) there.</summary>
		public IProcessOutput Run(IProcessRunnerInput input) => RunCore(input, synchronous: true).GetAwaiter().GetResult();

		public Task<IProcessOutput> RunAsync(IProcessRunnerInput input) => RunCore(input, synchronous: false);

		private async Task<IProcessOutput> RunCore(IProcessRunnerInput input, bool synchronous)
		{
			if (input == null)
			{
				throw new ArgumentNullException(nameof(input));
			}

			var startInfo = new ProcessStartInfo(input.ProcessPath, input.CommandArgs ?? string.Empty)
			{
				UseShellExecute = false,
				CreateNoWindow = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true
			};

			if (!string.IsNullOrEmpty(input.WorkingDirectoryPath))
			{
				startInfo.WorkingDirectory = input.WorkingDirectoryPath;
			}

			OnVerbose("Running \"" + input.ProcessPath + "\" " + input.CommandArgs);

			var standardOutput = new StringBuilder();
			var standardError = new StringBuilder();
			using (var process = new Process { StartInfo = startInfo, EnableRaisingEvents = true })
			{
				var exited = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
				process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (standardOutput) standardOutput.AppendLine(e.Data); };
				process.ErrorDataReceived += (sender, e) => { if (e.Data != null) lock (standardError) standardError.AppendLine(e.Data); };
				process.Exited += (sender, e) => exited.TrySetResult(true);

				process.Start();
				process.BeginOutputReadLine();
				process.BeginErrorReadLine();

				TimeSpan timeout = input.Timeout <= TimeSpan.Zero ? System.Threading.Timeout.InfiniteTimeSpan : input.Timeout;
				bool finished = synchronous ? exited.Task.Wait(timeout) : await Task.WhenAny(exited.Task, Task.Delay(timeout)) == exited.Task;
				if (!finished)
				{
					try
					{
						process.Kill();
					}
					catch (InvalidOperationException)
					{
						// it ended meanwhile
					}

					throw new TimeoutException("\"" + input.ProcessPath + "\" did not finish within " + timeout + " and was stopped.");
				}

				// drains the redirected streams
				process.WaitForExit();

				var output = new ProcessOutput(process.ExitCode, standardOutput.ToString(), standardError.ToString());
				OnDebug("\"" + input.ProcessPath + "\" exited with code " + output.ExitCode + ".");

				var successCodes = input.SuccessStatusCodes ?? new[] { 0 };
				if (!successCodes.Contains(output.ExitCode))
				{
					throw new StatusCodeException(input.ProcessPath, output);
				}

				return output;
			}
		}
	}
}
