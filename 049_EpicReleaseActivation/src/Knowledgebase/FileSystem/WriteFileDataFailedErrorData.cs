using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation.Knowledgebase.FileSystem
{
	/// <summary>
	/// Error data indicating that writing the data to a file failed.
	/// </summary>
	[Serializable]
	internal class WriteFileDataFailedErrorData : KnowledgebaseErrorData
	{
		/// <summary>
		/// Used for any exception from the write worker, including directory, encoding and stream
		/// failures.
		/// </summary>
		public WriteFileDataFailedErrorData(string path, Exception innerException, ComponentActivatorBase target)
			: base(
				new ApplicationException(
					"An error occurred when attempting to write to file " + path + ": " + innerException.Message,
					innerException),
				"43446",
				"WriteDataFileActFailed",
				ErrorDataType.Error,
				target)
		{}
	}
}
