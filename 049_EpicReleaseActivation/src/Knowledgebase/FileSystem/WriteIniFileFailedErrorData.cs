/*
 * Error data reported when writing the updated INI lines back throws; the write is attempted only
 * after some key changed.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation.Knowledgebase.FileSystem
{
	/// <summary>
	/// Error data indicating that writing the INI file failed.
	/// </summary>
	[Serializable]
	internal class WriteIniFileFailedErrorData : KnowledgebaseErrorData
	{
		/// <summary>
		/// Keeps the inner exception as the cause and repeats its message after the path.
		/// </summary>
		public WriteIniFileFailedErrorData(string iniFilePath, Exception innerException, ComponentActivatorBase target)
			: base(
				new ApplicationException(
					"An error occurred when attempting to write INI file " + iniFilePath + ": " +
					innerException.Message,
					innerException),
				"43444",
				"IniUpdateActWriteFileFailed",
				ErrorDataType.Error,
				target)
		{}
	}
}
