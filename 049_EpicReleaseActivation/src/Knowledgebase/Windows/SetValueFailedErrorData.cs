/*
 * Error data for a registry value that could not be written under a key.
 */
using System;
using Epic.Release.Activation.Windows;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation.Knowledgebase.Windows
{
	/// <summary>
	/// Error data indicating that setting a registry value failed
	/// </summary>
	internal class SetValueFailedErrorData : KnowledgebaseErrorData
	{
		/// <summary>
		/// Mirrors the value-deletion error: quoted value name, caller-supplied key path, inner
		/// message, and the inner exception kept as the cause.
		/// </summary>
		public SetValueFailedErrorData(
			string path,
			IRegistryValueDefinition valueDefinition,
			Exception innerException,
			RegistryEntryActivator target)
			: base(
				new ApplicationException(
					"An error occurred when attempting to set registry value '" + valueDefinition.Name + "' in " +
					path + ": " + innerException.Message,
					innerException),
				"43226",
				"RegActSetValueFailed",
				ErrorDataType.Error,
				target)
		{ }
	}
}
