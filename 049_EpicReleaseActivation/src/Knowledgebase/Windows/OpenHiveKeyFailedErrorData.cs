/*
 * Error data for when opening the root key of a registry hive throws.
 */
using System;
using Epic.Release.Activation.Windows;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation.Knowledgebase.Windows
{
	/// <summary>
	/// Error data for when opening a registry hive key fails.
	/// </summary>
	internal class OpenHiveKeyFailedErrorData : KnowledgebaseErrorData
	{
		/// <summary>
		/// Only the hive from the definition appears in the message, not the key path, followed by
		/// the inner exception's message.
		/// </summary>
		public OpenHiveKeyFailedErrorData(
			IRegistryKeyDefinition keyDefinition,
			Exception innerException,
			RegistryEntryActivator target)
			: base(
				new ApplicationException(
					"An error occurred when attempting to open registry hive " + RegistryDataHelper.FormatHiveName(keyDefinition) +
					": " + innerException.Message,
					innerException),
				"43233",
				"RegActOpenHiveFailed",
				ErrorDataType.Error,
				target)
		{ }
	}
}
