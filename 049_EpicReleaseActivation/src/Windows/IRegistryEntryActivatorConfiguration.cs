using System.Collections.Generic;

namespace Epic.Release.Activation.Windows
{
	/// <summary>
	/// Defines the configuration of a RegistryEntryActivator activator.
	/// </summary>
	public interface IRegistryEntryActivatorConfiguration
	{
		/// <summary>
		/// Gets a list of definitions about the registry keys to set.
		/// </summary>
		IReadOnlyCollection<IRegistryKeyDefinition> KeyDefinitions { get; }
	}
}
