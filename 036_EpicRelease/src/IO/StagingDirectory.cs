using System;
using System.IO;

namespace Epic.Release.IO
{
	/// <summary>
	/// A uniquely named working directory, created on construction under the Kuiper temp path (or under the given root,
	/// to keep staged content on that drive), and deleted with its contents on dispose.
	/// </summary>
	public class StagingDirectory : IDisposable
	{
		private readonly bool _deleteOnDispose;

		public StagingDirectory(bool deleteOnDispose = true, string rootPath = null)
		{
			_deleteOnDispose = deleteOnDispose;
			string root = string.IsNullOrEmpty(rootPath) ? FileSystemOperations.GetKuiperTempPath() : FileSystemOperations.CombinePath(rootPath, "Kuiper");
			TempDirectory = new DirectoryInfo(FileSystemOperations.CombinePath(root, Path.GetRandomFileName()));
			TempDirectory.Create();
		}

		public DirectoryInfo TempDirectory { get; }

		public void Dispose()
		{
			if (_deleteOnDispose)
			{
				FileSystemOperations.ClearDirectory(TempDirectory.FullName, true);
			}
		}
	}
}
