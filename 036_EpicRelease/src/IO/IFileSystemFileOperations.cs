using System.Text;
using Epic.Release.Diagnostics;

namespace Epic.Release.IO
{
	/// <summary>
	/// File operations that report failures as errors to subscribers and by their result.
	/// </summary>
	public interface IFileSystemFileOperations : IAutomationObservable
	{
		bool CopyFile(string sourcePath, string destinationPath);
		bool DeleteFile(string path);
		bool DeleteFile(string path, ref string statusMessage);
		string ReadFileAsString(IFileInfo file, Encoding encoding);
	}
}
