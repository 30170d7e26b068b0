using System;
using Epic.Release.Activation.Windows;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation.Knowledgebase.Windows
{
	/// <summary>
	/// Warning data indicating that no registry key configurations were specified.
	/// </summary>
	internal class NoRegistryKeyDefinitionsSpecifiedWarningData : KnowledgebaseErrorData
	{
		/// <summary>
		/// Raised as a warning rather than an error, and carries no inner exception because nothing
		/// failed.
		/// </summary>
		public NoRegistryKeyDefinitionsSpecifiedWarningData(RegistryEntryActivator target)
			: base(
				new ApplicationException("No registry key configurations were specified. No changes will be made."),
				"43201",
				"RegActNoKeysSpecified",
				ErrorDataType.Warning,
				target)
		{ }
	}
}
