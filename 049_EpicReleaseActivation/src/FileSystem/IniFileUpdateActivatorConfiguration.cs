using System;
using System.Collections.Generic;

namespace Epic.Release.Activation.FileSystem
{
	/// <summary>
	/// Configuration which defines the entry configuration to be set by the IniFileUpdateActivator.
	/// </summary>
	[Serializable]
	public class IniFileUpdateActivatorConfiguration : IIniFileUpdateActivatorConfiguration
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="path"> The path to the INI file to edit.</param>
		/// <param name="sectionPropertyValues">The values to set in the sections specified.</param>
		public IniFileUpdateActivatorConfiguration(
			string path,
			IReadOnlyDictionary<string, IReadOnlyDictionary<string, string>> sectionPropertyValues)
		{
			// Matches FileLineReaderWriter, which also rejects an empty path.
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentNullException("path");
			}

			if (sectionPropertyValues == null)
			{
				throw new ArgumentNullException("sectionPropertyValues");
			}

			Path = path;
			// The dictionaries are stored by reference; section and key matching follows their own
			// comparers.
			SectionPropertyValues = sectionPropertyValues;
		}

		/// <inheritdoc />
		public string Path { get; }

		/// <inheritdoc />
		public IReadOnlyDictionary<string, IReadOnlyDictionary<string, string>> SectionPropertyValues { get; }
	}
}
