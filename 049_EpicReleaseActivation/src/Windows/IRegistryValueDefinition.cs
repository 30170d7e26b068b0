using Microsoft.Win32;

namespace Epic.Release.Activation.Windows
{
	/// <summary>
	/// Defines a Windows registry value definition.
	/// </summary>
	public interface IRegistryValueDefinition
	{
		/// <summary>
		/// Gets the name of the registry entry variable to set.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets a boolean value indicating whether this value should be removed if it already exists.
		/// </summary>
		bool RemoveValue { get; }

		/// <summary>
		/// Gets the value to be set for this variable.
		/// </summary>
		object Value { get; }

		/// <summary>
		/// Gets the ValueKind of this entry.
		/// </summary>
		RegistryValueKind ValueKind { get; }
	}
}
