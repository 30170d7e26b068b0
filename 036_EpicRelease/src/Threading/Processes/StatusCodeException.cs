using System;

namespace Epic.Release.Threading.Processes
{
	/// <summary>
	/// A process ended with an exit code its input does not count as success.
	/// </summary>
	[Serializable]
	public class StatusCodeException : Exception
	{
		public StatusCodeException(string processPath, IProcessOutput output)
			: base("\"" + processPath + "\" exited with code " + output.ExitCode + "." + (string.IsNullOrWhiteSpace(output.StandardError) ? string.Empty : " " + output.StandardError.Trim()))
		{
			ProcessPath = processPath;
			ExitCode = output.ExitCode;
			Output = output;
		}

		public string ProcessPath { get; }

		public int ExitCode { get; }

		[field: NonSerialized]
		public IProcessOutput Output { get; }
	}
}
