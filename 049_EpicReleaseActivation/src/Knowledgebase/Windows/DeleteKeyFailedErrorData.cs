/*
 * Error data for a registry key deletion that threw, reported against the RegistryEntryActivator
 * doing the work.
 */
using System;
using Epic.Release.Activation.Windows;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation.Knowledgebase.Windows
{
	/// <summary>
	/// Error data indicating that the deletion of a registry key failed
	/// </summary>
	internal class DeleteKeyFailedErrorData : KnowledgebaseErrorData
	{
		/// <summary>
		/// Built like the creation error but with "from" before the hive, a different code and tag,
		/// and the inner exception kept as the cause.
		/// </summary>
		public DeleteKeyFailedErrorData(
			IRegistryKeyDefinition keyDefinition,
			Exception innerException,
			RegistryEntryActivator target)
			: base(
				new ApplicationException(
					"An error occurred when attempting to delete registry key " + keyDefinition.Path + " from " +
					RegistryDataHelper.FormatHiveName(keyDefinition) + ": " + innerException.Message,
					innerException),
				"43208",
				"RegActDeleteKeyFailed",
				ErrorDataType.Error,
				target)
		{ }
	}
}
