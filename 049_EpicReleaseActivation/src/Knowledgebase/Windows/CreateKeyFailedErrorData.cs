/*
 * Error data describing a failed registry key creation, tied to the RegistryEntryActivator that
 * raised it.
 */
using System;
using Epic.Release.Activation.Windows;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation.Knowledgebase.Windows
{
	/// <summary>
	/// Error data indicating that the creation of a registry key failed
	/// </summary>
	internal class CreateKeyFailedErrorData : KnowledgebaseErrorData
	{
		/// <summary>
		/// The message joins the key path, the hive as RegistryDataHelper formats it, and the inner
		/// message; the inner exception stays as the cause.
		/// </summary>
		public CreateKeyFailedErrorData(IRegistryKeyDefinition keyDefinition, Exception innerException, RegistryEntryActivator target)
			: base(
				new ApplicationException(
					"An error occurred when attempting to create registry key " + keyDefinition.Path + " in " +
					RegistryDataHelper.FormatHiveName(keyDefinition) + ": " + innerException.Message,
					innerException),
				"43213",
				"RegActCreateKeyFailed",
				ErrorDataType.Error,
				target)
		{ }
	}
}
