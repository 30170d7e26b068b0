using System.Collections.Generic;

namespace Epic.Release.Activation.FileSystem
{
	/// <summary>
	/// Represents an INI file update activator configuration
	/// </summary>
	public interface IIniFileUpdateActivatorConfiguration
	{
		/// <summary>
		/// Gets the path of the INI file to update.
		/// </summary>
		string Path { get; }

		/// <summary>
		/// Gets the key-value pairs to set, grouped by the name of their section.
		/// </summary>
		IReadOnlyDictionary<string, IReadOnlyDictionary<string, string>> SectionPropertyValues { get; }
	}
}
