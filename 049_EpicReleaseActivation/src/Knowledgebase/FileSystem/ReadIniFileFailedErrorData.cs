/*
 * Error data that IniFileUpdateActivator reports when reading the INI file throws, before any line
 * is changed.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation.Knowledgebase.FileSystem
{
	/// <summary>
	/// Error data indicating that reading the INI file failed.
	/// </summary>
	[Serializable]
	internal class ReadIniFileFailedErrorData : KnowledgebaseErrorData
	{
		/// <summary>
		/// The inner exception's message is appended after the path, and the exception itself is
		/// kept as the cause.
		/// </summary>
		public ReadIniFileFailedErrorData(string iniFilePath, Exception innerException, ComponentActivatorBase target)
			: base(
				new ApplicationException(
					"An error occurred when attempting to read INI file " + iniFilePath + ": " + innerException.Message,
					innerException),
				"43443",
				"IniUpdateActReadFileFailed",
				ErrorDataType.Error,
				target)
		{}
	}
}
