namespace Epic.Release.Threading.Processes
{
	public class ProcessOutput : IProcessOutput
	{
		public ProcessOutput(int exitCode, string standardOutput, string standardError)
		{
			ExitCode = exitCode;
			StandardOutput = standardOutput;
			StandardError = standardError;
		}

		public int ExitCode { get; }
		public string StandardOutput { get; }
		public string StandardError { get; }
	}
}
