namespace Epic.Release.Threading.Processes
{
	/// <summary>
	/// What a finished process left: its exit code and what it wrote.
	/// </summary>
	public interface IProcessOutput
	{
		int ExitCode { get; }
		string StandardOutput { get; }
		string StandardError { get; }
	}
}
