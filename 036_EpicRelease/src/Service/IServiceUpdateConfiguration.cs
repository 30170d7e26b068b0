namespace Epic.Release.Service
{
	/// <summary>
	/// Which service a service operator works on.
	/// </summary>
	public interface IServiceUpdateConfiguration
	{
		string ServiceName { get; }
	}
}
