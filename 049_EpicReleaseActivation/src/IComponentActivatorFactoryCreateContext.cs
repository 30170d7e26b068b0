namespace Epic.Release.Activation
{
	/// <summary>
	/// Defines the create context for instantiating a component activator factory.
	/// </summary>
	public interface IComponentActivatorFactoryCreateContext
	{
		/// <summary>
		/// Gets a value indicating whether or not the machine is out of service.
		/// </summary>
		bool IsMachineOutOfService { get; }
	}
}
