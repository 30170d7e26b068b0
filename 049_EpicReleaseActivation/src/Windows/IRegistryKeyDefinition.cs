using System.Collections.Generic;
using Microsoft.Win32;

namespace Epic.Release.Activation.Windows
{
	/// <summary>
	/// Defines a Windows registry key configuration.
	/// </summary>
	public interface IRegistryKeyDefinition
	{
		/// <summary>
		/// Gets the registry hive to set.
		/// </summary>
		RegistryHive Hive { get; }

		/// <summary>
		/// Gets the registry view.
		/// </summary>
		RegistryView View { get; }

		/// <summary>
		/// Gets the path of the key to set, relative to the defined Hive.
		/// </summary>
		string Path { get; }

		/// <summary>
		/// Gets a value indicating whether this key should be removed if it already exists.
		/// </summary>
		bool RemoveKey { get; }

		/// <summary>
		/// Gets a list of values to set within the target registry key.
		/// </summary>
		IReadOnlyCollection<IRegistryValueDefinition> Values { get; }
	}
}
