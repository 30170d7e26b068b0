using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation.Knowledgebase.FileSystem
{
	/// <summary>
	/// Error data indicating that the INI file did not contain the settings to update.
	/// </summary>
	[Serializable]
	internal class IniValueNotFoundErrorData : KnowledgebaseErrorData
	{
		/// <summary>
		/// No inner exception: this reports that no line in the file matched a configured section
		/// and property.
		/// </summary>
		public IniValueNotFoundErrorData(string iniFilePath, ComponentActivatorBase target)
			: base(
				new ApplicationException("INI file " + iniFilePath + " did not contain the settings to update."),
				"43445",
				"IniUpdateValueNotFound",
				ErrorDataType.Error,
				target)
		{}
	}
}
