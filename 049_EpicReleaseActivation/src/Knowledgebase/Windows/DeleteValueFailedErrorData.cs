/*
 * Error data for a failed deletion of one named value inside a registry key.
 */
using System;
using Epic.Release.Activation.Windows;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation.Knowledgebase.Windows
{
	/// <summary>
	/// Error data indicating that the deletion of a registry value failed
	/// </summary>
	internal class DeleteValueFailedErrorData : KnowledgebaseErrorData
	{
		/// <summary>
		/// The key path comes as a separate string, not a key definition, so no hive is formatted;
		/// the value name is quoted.
		/// </summary>
		public DeleteValueFailedErrorData(
			string path,
			IRegistryValueDefinition valueDefinition,
			Exception innerException,
			RegistryEntryActivator target)
			: base(
				new ApplicationException(
					"An error occurred when attempting to delete registry value '" + valueDefinition.Name + "' from " +
					path + ": " + innerException.Message,
					innerException),
				"43221",
				"RegActDeleteValueFailed",
				ErrorDataType.Error,
				target)
		{ }
	}
}
