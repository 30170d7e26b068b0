namespace Epic.Release.Activation
{
	/// <summary>
	/// Defines a factory for creating a component activator.
	/// </summary>
	public interface IComponentActivatorFactory
	{
		/// <summary>
		/// Creates a component activator based on the configuration and its create context.
		/// </summary>
		/// <param name="configuration">The configuration to use in creating the activator.</param>
		/// <param name="componentActivatorFactoryCreateContext">The create context to use in creating the activator.</param>
		/// <returns>The created component activator.</returns>
		IComponentActivator Create(
			object configuration,
			IComponentActivatorFactoryCreateContext componentActivatorFactoryCreateContext);
	}
}
