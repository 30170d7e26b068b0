namespace Epic.Release.Service
{
	/// <summary>
	/// The SC_ACTION_TYPE values the service control manager stores.
	/// </summary>
	public enum ServiceFailureActionType
	{
		None = 0,
		Restart = 1,
		Reboot = 2,
		RunCommand = 3
	}
}
