using System.IO;
using System.Security.AccessControl;

namespace Epic.Release.IO
{
	/// <summary>
	/// A file, as FileInfo gives it, behind an interface.
	/// </summary>
	public interface IFileInfo
	{
		string Name { get; }
		string FullName { get; }
		string DirectoryName { get; }
		IDirectoryInfo Directory { get; }
		bool Exists { get; }
		long Length { get; }
		FileAttributes Attributes { get; }

		void Delete();
		void Refresh();
		Stream Open(FileMode mode, FileAccess access, FileShare share);

		/// <summary>
		/// Opens the file for asynchronous reads and writes.
		/// </summary>
		Stream OpenAsync(FileMode mode, FileAccess access, FileShare share);

		FileSecurity GetAccessControl();
		void SetAccessControl(FileSecurity fileSecurity);
	}
}
